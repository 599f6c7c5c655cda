/*
 * Plain holder for a state record with ID, Nombre, Descripcion and EstadoAfip, each a property
 * over its own field with no validation. ToString returns Nombre, so formatting the object shows
 * that name, or null until Nombre is set.
 */
using Privenex.Util.Crud;

namespace Privenex.DAO.Seguimiento.Entities
{
    public class EstadoReintegro
    {
        private int _ID = 0;
        private string _Nombre = null;
        private string _Descripcion = null;
        private string _EstadoAfip = null;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string Nombre
        {
            get { return _Nombre; }
            set { _Nombre = value; }
        }
        public string Descripcion
        {
            get { return _Descripcion; }
            set { _Descripcion = value; }
        }
        public string EstadoAfip
        {
            get { return _EstadoAfip; }
            set { _EstadoAfip = value; }
        }

        public override string ToString()
        {
            return _Nombre;
        }
    }
}
