/*
 * Holds five of the fields that loadSolapasNombres maps for SolapasNombres: Id, SolapaSeguimiento,
 * SolapaTemplate, Label and Estado. It has no Visible, Orden, IdServicio or SolapaDefault. The
 * properties are plain getters and setters.
 */
using Privenex.Persistence.Connection;
using System.Data.SqlClient;
using Privenex.Util.Log;
using System.Windows.Forms;

namespace Privenex.DAO.Seguimiento.Entities
{
    public class SolapasNombresV2
    {
        /// <summary>
        /// The numeric fields start at 0 and the string fields at null until they are set.
        /// </summary>
        private int _Id = 0;
        private string _SolapaSeguimiento = null;
        private string _SolapaTemplate = null;
        private string _Label = null;
        private int _Estado = 0;

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public string SolapaSeguimiento
        {
            get { return _SolapaSeguimiento; }
            set { _SolapaSeguimiento = value; }
        }

        public string SolapaTemplate
        {
            get { return _SolapaTemplate; }
            set { _SolapaTemplate = value; }
        }

        public string Label
        {
            get { return _Label; }
            set { _Label = value; }
        }

        public int Estado
        {
            get { return _Estado; }
            set { _Estado = value; }
        }
    }
}
