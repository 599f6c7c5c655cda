/*
 * Lookup contract that fetches one agent by its decimal key and returns the AgenteBO class.
 */
using Privenex.AgentesRoles.BO;

namespace Privenex.AgentesRoles.BO
{
    public interface IAgentesDABO
    {
        AgenteBO selectById(decimal id);
    }
}
