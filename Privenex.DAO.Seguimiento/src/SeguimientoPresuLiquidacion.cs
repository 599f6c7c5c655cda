/*
 * Stores six values in properties whose get and set pass straight to private fields, with no
 * checks, so any value, even null or negative, is kept as given.
 */
namespace Privenex.DAO.Seguimiento
{
    public class SeguimientoPresuLiquidacion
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

        /// <summary>
        /// Codigo starts as null, not empty, so reading it before it is set yields null.
        /// </summary>
        private string _Codigo = null;
        public string Codigo
        {
            get { return _Codigo; }
            set { _Codigo = value; }
        }

        private string _Descripcion = null;
        public string Descripcion
        {
            get { return _Descripcion; }
            set { _Descripcion = value; }
        }

        /// <summary>
        /// Value starts at 0, so an unset instance reads the same as one set to zero.
        /// </summary>
        private decimal _Value = 0;
        public decimal Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        private string _TipoLiquidacion = null;
        public string TipoLiquidacion
        {
            get { return _TipoLiquidacion; }
            set { _TipoLiquidacion = value; }
        }

    }
}
