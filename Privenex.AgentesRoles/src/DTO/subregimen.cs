/*
 * Pairs a string id with a descripcion, both null until set. ToString returns the id rather than
 * the description, so text displays show the id.
 */
namespace Privenex.AgentesRoles.DTO
{
    public class subregimen
    {
        string _id = null;
        public string id
        {
            get { return _id;}
            set { _id = value;}
        }
        string _descripcion = null;
        public string descripcion
        {
            get { return _descripcion;}
            set { _descripcion = value;}
        }

        public override string ToString()
        {
            return _id;
        }

    }//fin clase
}//fin nsp
