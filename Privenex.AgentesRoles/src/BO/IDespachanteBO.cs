/*
 * Internal contract (no access modifier) with an int Id plus string Cuit and Nombre.
 */
namespace Privenex.AgentesRoles.BO
{
    interface IDespachanteBO
    {
        int Id { get; set; }
	    string Cuit { get; set; }
	    string Nombre{ get; set; }
    }
}
