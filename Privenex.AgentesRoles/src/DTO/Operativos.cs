/*
 * Holds one operativo as an integer Id, default 0, and a Nombre, default null. ToString returns
 * the name, so it gives null until Nombre is set.
 */
namespace Privenex.AgentesRoles.DTO
{
    public class Operativos
    {
        int _Id = 0;///default 
        public int Id
        {
            get { return _Id;}
            set { _Id = value;}
        }
        string _Nombre = null;
        public string Nombre
        {
            get { return _Nombre;}
            set { _Nombre = value;}
        }

        public override string ToString()
        {
            return _Nombre;
        }

    }//fin clase
}//fin nsp
