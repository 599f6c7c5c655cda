/*
 * Plain data holder with no behaviour: six get/set properties over private fields, two ints, three
 * strings and a decimal, where IdPresupuestoMail links a row to a parent record by its id.
 */
namespace Privenex.DAO.Seguimiento
{
    public class MailPresupuestoLiquidacion
    {
        #region private props
        private int _Id = 0;
        private int _IdPresupuestoMail = 0;
        private string _Codigo = null;
        private string _Descripcion = null;
        /// <summary>
        /// Value is a decimal, so amounts keep exact base-10 digits with no binary rounding; it
        /// starts at 0, and the string fields start null until assigned.
        /// </summary>
        private decimal _Value = 0;
        private string _TipoLiquidacion = null;

        #endregion
        #region public props
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public int IdPresupuestoMail
        {
            get { return _IdPresupuestoMail; }
            set { _IdPresupuestoMail = value; }
        }
        public string Codigo
        {
            get { return _Codigo; }
            set { _Codigo = value; }
        }
        public string Descripcion
        {
            get { return _Descripcion; }
            set { _Descripcion = value; }
        }
        public decimal Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
        public string TipoLiquidacion
        {
            get { return _TipoLiquidacion; }
            set { _TipoLiquidacion = value; }
        }
        #endregion
    }
}
