/*
 * Internal lookup contract: one DespachanteBO by int id, or every record as a List.
 */
using System.Collections.Generic;
using Privenex.AgentesRoles.BO;

namespace Privenex.AgentesRoles.BO
{
    interface IDespachanteDABO
    {
        DespachanteBO selectById(int id);	
	    List<DespachanteBO> selectAll();
    }
}
