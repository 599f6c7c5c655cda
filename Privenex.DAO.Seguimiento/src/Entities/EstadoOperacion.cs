/*
 * A mutable status record with integer Id, Estado and Enable values plus a Nombre that ToString
 * returns; the XmlElement attributes set the element names XmlSerializer uses, and Enable, having
 * none, is written under its property name.
 */
using System.Xml.Serialization;

namespace Privenex.DAO.Seguimiento.Entities
{
    public class EstadoOperacion
    {
        private int _Id = 0;
        /// <summary>
        /// Serialized as element ID, not Id, so the XML name differs in case from the property
        /// name.
        /// </summary>
        [XmlElement("ID")]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        //Estado  int 
        private int _Estado = 0;
        [XmlElement("Estado")]
        public int Estado
        {
            get { return _Estado; }
            set { _Estado = value; }
        }
        //Nombre  nvarchar(50) 
        private string _Nombre = null;
        [XmlElement("Nombre")]
        public string Nombre
        {
            get { return _Nombre; }
            set { _Nombre = value; }
        }

        private int _Enable = 0;
        public int Enable
        {
            get { return _Enable; }
            set { _Enable = value; }
        }

        public override string ToString()
        {
            return _Nombre;
        }
    }
}
