/*
 * Carries one Servicios record (ID, Nombre, TipoReporte and code prefix and suffix texts) as
 * settable properties with no checks, shown as its Nombre.
 */
namespace Privenex.DAO.Seguimiento.Entities
{
    public class Servicios
    {
        private int _ID = 0;
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private string _Nombre = null;
        public string Nombre
        {
            get { return _Nombre; }
            set { _Nombre = value; }
        }

        private int _TipoReporte = 0;
        public int TipoReporte
        {
            get { return _TipoReporte; }
            set { _TipoReporte = value; }
        }

        private string _PrefijoCodigo = null;
        public string PrefijoCodigo
        {
            get { return _PrefijoCodigo; }
            set { _PrefijoCodigo = value; }
        }

        private string _SufijoCodigo = null;
        public string SufijoCodigo
        {
            get { return _SufijoCodigo; }
            set { _SufijoCodigo = value; }
        }

        /// <summary>
        /// Returns Nombre for display through ToString; the result is null until Nombre is set,
        /// because its field starts null.
        /// </summary>
        public override string ToString()
        {
            return _Nombre;
        }
    }
}
