/*
 * Holds one TareasAcciones record as six read/write properties, each one storing and returning its
 * private field with no checks.
 */
using Privenex.Util.Crud;
namespace Privenex.DAO.Seguimiento.Entities
{
    public class TareasAcciones
    {
        private int _ID = 0;
        /// <summary>
        /// IdTarea is the only nullable number, so an unset task id stays null instead of 0;
        /// IdSubRegimen also starts as null.
        /// </summary>
        private int? _IdTarea = null;
        private int _IdTipoAccion = 0;
        private int _IdAccion = 0;
        private int _IdEstado = 0;
        private string _IdSubRegimen = null;
        public int ID { get { return _ID; } set { _ID = value; } }
        public int? IdTarea { get { return _IdTarea; } set { _IdTarea = value; } }
        public int IdTipoAccion { get { return _IdTipoAccion; } set { _IdTipoAccion = value; } }
        public int IdAccion { get { return _IdAccion; } set { _IdAccion = value; } }
        public int IdEstado { get { return _IdEstado; } set { _IdEstado = value; } }
        public string IdSubRegimen { get { return _IdSubRegimen; } set { _IdSubRegimen = value; } }
    }
}
