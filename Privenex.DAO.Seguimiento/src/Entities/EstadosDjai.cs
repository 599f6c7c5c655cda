/*
 * A mutable status record for Djai entries: an integer Id, Nombre, Descripcion, a PermiteNuevaDjai
 * int, a decimal IdEstadoProcesoRet and an Equivalencia string; ToString shows Nombre, not
 * Descripcion.
 */
using System.Xml.Serialization;

namespace Privenex.DAO.Seguimiento.Entities
{
    public class EstadosDjai
    {
        private int _Id = 0;
        [XmlElement("Id")]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        private string _Nombre = null;
        [XmlElement("Nombre")]
        public string Nombre
        {
            get { return _Nombre; }
            set { _Nombre = value; }
        }
        //Descripcion  nvarchar(50) 
        private string _Descripcion = null;
        [XmlElement("Descripcion")]
        public string Descripcion
        {
            get { return _Descripcion; }
            set { _Descripcion = value; }
        }

        /// <summary>
        /// Stored as an int, not a bool; nothing here limits it to 0 or 1, so callers decide how
        /// nonzero values count.
        /// </summary>
        private int _PermiteNuevaDjai = 0;
        /// <summary>
        /// Cuando el estado de la Djai permite crear una nueva Dja en la Oficializacion
        /// </summary>
        public int PermiteNuevaDjai
        {
            get { return _PermiteNuevaDjai; }
            set { _PermiteNuevaDjai = value; }
        }

        /// <summary>
        /// Typed decimal, unlike the int Id, and without an XmlElement attribute; XmlSerializer
        /// then uses the property name as the element name, as it also does for Equivalencia and
        /// PermiteNuevaDjai.
        /// </summary>
        private decimal _IdEstadoProcesoRet = 0;
        public decimal IdEstadoProcesoRet
        {
            get { return _IdEstadoProcesoRet; }
            set { _IdEstadoProcesoRet = value; }
        }


        private string _Equivalencia = null;

        public string Equivalencia
        {
            get { return _Equivalencia; }
            set { _Equivalencia = value; }
        }

        public override string ToString()
        {
            return _Nombre;
        }
    }
}
