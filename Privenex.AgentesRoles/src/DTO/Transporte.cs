/*
 * Carries one transport record: an integer Id starting at 0, plus Cuit and Nombre strings starting
 * as null. ToString returns only Nombre, so any text display shows the name and never the Cuit.
 */
namespace Privenex.AgentesRoles.DTO
{
    public class Transporte
    {
        int _Id = 0;///default 
        public int Id
        {
            get { return _Id;}
            set { _Id = value;}
        }
        string _Cuit = null;
        public string Cuit
        {
            get { return _Cuit;}
            set { _Cuit = value;}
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
