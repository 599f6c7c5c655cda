/*
 * Stores four values in properties that pass straight to private fields: two integers starting at
 * 0 and two strings starting at null.
 */
namespace Privenex.DAO.Seguimiento
{
    public class SeguimientoPresuReferencias
    {
        private int _Id = 0;
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        private int _IdPresupuesto = 0;
        public int IdPresupuesto
        {
            get { return _IdPresupuesto; }
            set { _IdPresupuesto = value; }
        }

        private string _Referencia = null;
        public string Referencia
        {
            get { return _Referencia; }
            set { _Referencia = value;}
        }

        private string _Descripcion = null;

        public string Descripcion
        {
            get { return _Descripcion;  }
            set { _Descripcion = value; }
        }

        /// <summary>
        /// Does nothing, so a new instance keeps those field defaults until its properties are set.
        /// </summary>
        public SeguimientoPresuReferencias()
        {

        }
    }
}
