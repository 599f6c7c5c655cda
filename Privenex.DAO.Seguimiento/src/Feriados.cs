
/*
 * Holds one date as separate year, month and day integers plus an integer ID. All four start at
 * zero, so a new instance is not a valid calendar date until each part is set.
 */
namespace Privenex.DAO.Seguimiento
{
    public class Feriados 
    {
        private int _ID = 0;
        public int ID { get { return _ID; } set { _ID = value; } }

        private int _Anio = 0;
        public int Anio { get { return _Anio; } set { _Anio = value; } }

        private int _Mes = 0;
        public int Mes { get { return _Mes; } set { _Mes = value; } }

        private int _Dia = 0;
        public int Dia { get { return _Dia; } set { _Dia = value; } }  


    }
}
