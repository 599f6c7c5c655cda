/*
 * Holds one record as three read-write properties: a string ID, an int IDTablaExterna and a string
 * IDExterno. Each property is backed by a private field that starts as null or zero, and the class
 * does no data access of its own.
 */
using System.Data.SqlClient;
using Privenex.DAO.Seguimiento.Entities;


namespace Privenex.DAO.Seguimiento {
    public class CodigosExternos
    {
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public int IDTablaExterna
        {
            get { return _IDTablaExterna; }
            set { _IDTablaExterna = value; }
        }
        public string IDExterno
        {
            get { return _IDExterno; }
            set { _IDExterno = value; }
        }

        private string _ID = null;
        private int _IDTablaExterna = 0;
        private string _IDExterno = null;
    }//end of calss

}
