/*
 * Internal contract of five read-write properties: an int Id and four strings.
 */
namespace Privenex.AgentesRoles.BO
{
    interface IVendedorBO
    {
        int Id { get; set; }
	    string Codigo { get; set; }
	    string Nombre { get; set; }
	    string Domicilio { get; set; }
	    string Nivel { get; set; }
    }
}
