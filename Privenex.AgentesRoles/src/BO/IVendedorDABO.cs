/*
 * Internal lookup contract returning the concrete VendedorBO for an int id.
 */
using Privenex.AgentesRoles.BO;

namespace Privenex.AgentesRoles.BO
{
    interface IVendedorDABO
    {
        VendedorBO selectById(int id);
    }
}
