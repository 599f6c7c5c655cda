/*
 * Carries an integer id and two text values, Cuit and Nombre, as a mutable record whose text form
 * is Nombre.
 */
namespace Privenex.AgentesRoles.BO
{
    public class TransporteBO
    {
            private int _Id = 0;
            private string _Cuit = null;
            private string _Nombre = null;

            public int Id
            {
                get { return _Id; }
                set { _Id = value; }
            }
            public string Cuit
            {
                get { return _Cuit; }
                set { _Cuit = value; }
            }
            public string Nombre
            {
                get { return _Nombre; }
                set { _Nombre = value; }
            }

            /// <summary>
            /// Controls that display items through ToString show the name, and this returns null
            /// while Nombre is unset.
            /// </summary>
            public override string ToString()
            {
                return _Nombre;
            }
    }
}
