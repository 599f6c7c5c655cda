/*
 * Turns despachante records read through DespaduDA into DespachanteBO objects by copying Cuit, Id
 * and Nombre one field at a time. selectById returns null when no record is found, and selectAll
 * keeps the order of the source list.
 */
using System.Collections.Generic;
using TalsaNia.Dao;

namespace Privenex.AgentesRoles.BO
{
    public class DespachanteDABO : IDespachanteDABO
    {
        public DespachanteBO selectById(int id)
        {
            Despadu _Despadu = DespaduDA.DespaduSelectById(id);
            DespachanteBO despachanteBO = null;
            if (_Despadu != null)
            {
                despachanteBO = new DespachanteBO();
                despachanteBO.Cuit = _Despadu.Cuit;
                despachanteBO.Id = _Despadu.Id;
                despachanteBO.Nombre = _Despadu.Nombre;
            }
            return despachanteBO;
        }

        public List<DespachanteBO> selectAll()
        {
            // Each record gets a new DespachanteBO. An empty source list therefore yields an empty
            // list rather than null.
            List<Despadu> despadus=DespaduDA.SelectAll();
            DespachanteBO despachanteBO = null;
            List<DespachanteBO> despachanteBOs = new List<DespachanteBO>();
            foreach (Despadu _Despadu in despadus)
            {
                despachanteBO = new DespachanteBO();
                despachanteBO.Cuit = _Despadu.Cuit;
                despachanteBO.Id = _Despadu.Id;
                despachanteBO.Nombre = _Despadu.Nombre;
                despachanteBOs.Add(despachanteBO);
            }
            return despachanteBOs;
        }
    }
}
