/*
 * Carries one Operaciones record as settable properties, each backed by a private field with no
 * checks, and yields Nombre as its text form.
 */
namespace Privenex.DAO.Seguimiento.Entities
{
    public class Operaciones
    {
        private int _Id = 0;
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        private string _Nombre = null;
        public string Nombre
        {
            get { return _Nombre; }
            set { _Nombre = value; }
        }

        private string _Descripcion = null;
        public string Descripcion
        {
            get { return _Descripcion; }
            set { _Descripcion = value; }
        }

        /// <summary>
        /// Baja is a plain int starting at 0; nothing here limits it to particular values.
        /// </summary>
        private int _Baja = 0;
        public int Baja
        {
            get { return _Baja; }
            set { _Baja = value; }
        }

        private int _IdServicio = 0;
        public int IdServicio
        {
            get { return _IdServicio; }
            set { _IdServicio = value; }
        }

        private string _Prefijo = null;
        public string Prefijo
        {
            get { return _Prefijo; }
            set { _Prefijo = value; }
        }

        private string _Sufijo = null;

        public string Sufijo
        {
            get { return _Sufijo; }
            set { _Sufijo = value; }
        }

        /// <summary>
        /// ImpoExpo, Prefijo and Sufijo are free text that start null and are stored exactly as
        /// given.
        /// </summary>
        private string _ImpoExpo = null;

        public string ImpoExpo
        {
            get { return _ImpoExpo; }
            set { _ImpoExpo = value; }
        }

        /// <summary>
        /// Returns Nombre, so lists that show an object through ToString display the name; it
        /// returns null while Nombre is unset.
        /// </summary>
        public override string ToString()
        {
            return _Nombre;
        }
    }
}
