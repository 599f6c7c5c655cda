/*
 * Holds one row of dispatch data: folder, dispatch number, reference, two CUIT strings, a creation
 * time, a processed marker and a processing time. Each property is a direct get/set over its field
 * with no validation, so any string, null included, is accepted as given.
 */
using System;

namespace Privenex.DAO.Seguimiento.Entities
{
    public class SimupOficializacones
    {
        private int _ID = 0;
        private string _Carpeta = null;
        private string _NumeroDespacho = null;
        private string _VuestraReferencia =null;
        private string _CuitDespachante = null;
        private string _CuitImpoExpo = null;
        private DateTime _Creacion = DateTime.Now;
        /// <summary>
        /// Starts at 0 for a new object; no other value is assigned anywhere in this class.
        /// </summary>
        private int _Procesado = 0;
        /// <summary>
        /// Like Creacion, this defaults to the construction time, so an object that was never
        /// processed still has a FechaProceso that is filled in.
        /// </summary>
        private DateTime _FechaProceso = DateTime.Now;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string Carpeta
        {
            get { return _Carpeta; }
            set { _Carpeta = value; }
        }
        public string NumeroDespacho
        {
            get { return _NumeroDespacho; }
            set { _NumeroDespacho = value; }
        }
        public string VuestraReferencia
        {
            get { return _VuestraReferencia; }
            set { _VuestraReferencia = value; }
        }
        public string CuitDespachante
        {
            get { return _CuitDespachante; }
            set { _CuitDespachante = value; }
        }
        public string CuitImpoExpo
        {
            get { return _CuitImpoExpo; }
            set { _CuitImpoExpo = value; }
        }
        public DateTime Creacion
        {
            get { return _Creacion; }
            set { _Creacion = value; }
        }
        public int Procesado
        {
            get { return _Procesado; }
            set { _Procesado = value; }
        }
        public DateTime FechaProceso
        {
            get { return _FechaProceso; }
            set { _FechaProceso = value; }
        }

    }
}
