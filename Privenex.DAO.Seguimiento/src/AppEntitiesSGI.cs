/*
 * Holds two plain data classes whose public properties read and write private backing fields with
 * no checks, so any int or string, including null, is stored as given. Neither class has logic
 * beyond its accessors; ReporteColoresExcel also overrides ToString to return its Color value.
 */
using Privenex.DAO.Seguimiento.Entities;

namespace Privenex.DAO.Seguimiento
{
    /// <summary>
    /// Every id starts at 0 and CampoNombre at null, so a new instance cannot be told apart from
    /// one whose ids were explicitly set to 0 unless callers track that themselves.
    /// </summary>
    public class ReportesFormulas
    {
        #region Atributos
        private int _Id = 0;
        private int _IdTipoFormula = 0;
        private int _IdColumnaCampo1 = 0;
        private int _IdTipoColumnaCampo1 = 0;
        private int _IdColumnaCampo2 = 0;
        private int _IdTipoColumanCampo2 = 0;
        private string _CampoNombre = null;
        #endregion

        #region Propiedades
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public int IdTipoFormula
        {
            get { return _IdTipoFormula; }
            set { _IdTipoFormula = value; }
        }
        public int IdColumnaCampo1
        {
            get { return _IdColumnaCampo1; }
            set { _IdColumnaCampo1 = value; }
        }
        public int IdTipoColumnaCampo1
        {
            get { return _IdTipoColumnaCampo1; }
            set { _IdTipoColumnaCampo1 = value; }
        }
        public int IdColumnaCampo2
        {
            get { return _IdColumnaCampo2; }
            set { _IdColumnaCampo2 = value; }
        }
        public int IdTipoColumanCampo2
        {
            get { return _IdTipoColumanCampo2; }
            set { _IdTipoColumanCampo2 = value; }
        }
        public string CampoNombre
        {
            get { return _CampoNombre; }
            set { _CampoNombre = value; }
        }
        #endregion
    }

    public class ReporteColoresExcel
        {
            #region Atributos
            private int _Id = 0;
            private string _Color = null;
            #endregion

            #region Propiedades
            public int Id
            {
                get { return _Id; }
                set { _Id = value; }
            }
            public string Color
            {
                get { return _Color; }
                set { _Color = value; }
            }
            #endregion

            #region ToString
            /// <summary>
            /// Returns the stored Color as is, so an instance whose Color was never set yields null
            /// from ToString; string interpolation of such an object gives an empty string.
            /// </summary>
            public override string ToString()
            {
                return _Color;
            }
            #endregion

        }
}
