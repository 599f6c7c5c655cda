using System.Data.SqlClient;
using System.Windows.Forms;
using Privenex.Util.Log;

namespace Privenex.DAO.Seguimiento
{
    /// <summary>
    /// Objeto de dominio que se le asigna a los sub regimenes de las planillas de registracion.
    /// Que Constituyen la retencion que esta obligado a efectuar  los agentes de recaudacion 
    /// cuando una gestion de comercio exterior (Necesita condifurar el RG. 2.526)
    /// Ejemplo RG 2.526 - Sub Regimen : 30-a Retencion Centros Comerciales
    /// </summary>
    public class TemplateSubRegimenEx
    {
        #region Propiedades

                /// <summary>
                /// All ids start at 0 and the strings start at null, so an unset instance can be
                /// told apart from a loaded one.
                /// </summary>
                private int _Id = 0;
                /// <summary>
                /// asigna o consulta el Id
                /// </summary>
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        private int _IdTemplate = 0;
                /// <summary>
                /// asigna o consulta el IdTemplate
                /// </summary>
        public int IdTemplate
        {
            get { return _IdTemplate; }
            set { _IdTemplate = value; }
        }

        private string _IdSubRegimen = null;
                /// <summary>
                /// asigna o consulta el IdSubRegimen
                /// </summary>
        public string IdSubRegimen
        {
            get { return _IdSubRegimen; }
            set { _IdSubRegimen = value; }
        }

        private string _SubRegimen = null;
        /// <summary>
        /// asigna o consulta el SubRegimen
        /// </summary>
        public string SubRegimen
        {
            get { return _SubRegimen; }
            set { _SubRegimen = value; }
        }
        #endregion

        /// <summary>
        /// The displayed text is IdSubRegimen, not SubRegimen. The code is shown while the
        /// description stays hidden, and the result is null until IdSubRegimen is set.
        /// </summary>
        public override string ToString()
        {
            return IdSubRegimen;
        }
    } //Fin clase TemplateSubRegimenEx
}  //Namespace
