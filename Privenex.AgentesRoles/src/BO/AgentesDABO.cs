/*
 * Looks up one agent through AgentesDA.AgentesSelectById and moves its data into a new AgenteBO,
 * so callers work with the business object and not the data-access entity. The whole result comes
 * from that one lookup. Nothing is cached between calls, so each call makes a fresh query.
 */
using TalsaNia.Dao;

namespace Privenex.AgentesRoles.BO
{
    /// <summary>
    /// clase que accede a la capa de datos retornando el business object del agente
    /// </summary>
    public class AgentesDABO : IAgentesDABO
    {
        /// <summary>
        /// Returns null when no agent has this id.
        /// </summary>
        public AgenteBO selectById(decimal id)
        {
            // The decimal id is passed to the data layer unchanged; this class does no range check
            // of its own.
            Agentes _Agentes = AgentesDA.AgentesSelectById(id);
            AgenteBO agenteBO = null;
            // The business object is built only when the lookup found a record; otherwise agenteBO
            // keeps its null initial value and is returned as is.
            if (_Agentes != null)
            {
                // Each property is assigned by hand, with no automatic mapping. A column added to
                // Agentes reaches AgenteBO only if a matching assignment is added in this block.
                agenteBO = new AgenteBO();
                agenteBO.Generadorid = _Agentes.Generadorid;
                agenteBO.Creadopor = _Agentes.Creadopor;
                agenteBO.Creadoel = _Agentes.Creadoel;
                agenteBO.Modificadopor = _Agentes.Modificadopor;
                agenteBO.Modificadoel = _Agentes.Modificadoel;
                agenteBO.Codigo = _Agentes.Codigo;
                agenteBO.Nombre = _Agentes.Nombre;
                agenteBO.Tipo = _Agentes.Tipo;
                agenteBO.Direccion = _Agentes.Direccion;
                agenteBO.Ciudad = _Agentes.Ciudad;
                agenteBO.Id_Provincia = _Agentes.Id_Provincia;
                agenteBO.Codigo_Postal = _Agentes.Codigo_Postal;
                agenteBO.Id_Pais = _Agentes.Id_Pais;
                agenteBO.Telefonos = _Agentes.Telefonos;
                agenteBO.Faxes = _Agentes.Faxes;
                agenteBO.Celulares = _Agentes.Celulares;
                agenteBO.Mails = _Agentes.Mails;
                agenteBO.WebPage = _Agentes.WebPage;
                agenteBO.Otros_Datos = _Agentes.Otros_Datos;
                agenteBO.Id_Documento = _Agentes.Id_Documento;
                agenteBO.Documento_Numero = _Agentes.Documento_Numero;
                agenteBO.Id_CondIVA = _Agentes.Id_CondIVA;
                agenteBO.Id_Cond_Vta = _Agentes.Id_Cond_Vta;
                agenteBO.Id_Cond_Comercial = _Agentes.Id_Cond_Comercial;
                // The registry codes from here to Cod_CABIA pass through unchanged, with no format
                // or presence check.
                agenteBO.Cod_Centro_TE_SRA = _Agentes.Cod_Centro_TE_SRA;
                agenteBO.Cod_IETS = _Agentes.Cod_IETS;
                agenteBO.Cod_Centro_TE_SENASA = _Agentes.Cod_Centro_TE_SENASA;
                agenteBO.Cod_Banco_Semen_SRA = _Agentes.Cod_Banco_Semen_SRA;
                agenteBO.Cod_Banco_Semen_SENASA = _Agentes.Cod_Banco_Semen_SENASA;
                agenteBO.Cod_Centro_IA = _Agentes.Cod_Centro_IA;
                agenteBO.Cod_CABIA = _Agentes.Cod_CABIA;
                agenteBO.IB_Situacion = _Agentes.IB_Situacion;
                agenteBO.Jurisdiccion = _Agentes.Jurisdiccion;
                agenteBO.InsRg830 = _Agentes.InsRg830;
                agenteBO.Id_Regimen_IG = _Agentes.Id_Regimen_IG;
                agenteBO.Id_Servicio_Fijo = _Agentes.Id_Servicio_Fijo;
                // The prices and percentages for the fixed and calculated services are passed on
                // as stored; no calculation is done here.
                agenteBO.Precio_Servicio_Fijo = _Agentes.Precio_Servicio_Fijo;
                agenteBO.Id_Servicio_Calculado = _Agentes.Id_Servicio_Calculado;
                agenteBO.Porcentaje_Servicio_Calculado = _Agentes.Porcentaje_Servicio_Calculado;
                agenteBO.Tipo_Calculo_Servicio_Calculado = _Agentes.Tipo_Calculo_Servicio_Calculado;
                agenteBO.Modo_Rendicion_Terceros = _Agentes.Modo_Rendicion_Terceros;
                agenteBO.Id_Servicio_Fijo_B = _Agentes.Id_Servicio_Fijo_B;
                agenteBO.Precio_Servicio_Fijo_B = _Agentes.Precio_Servicio_Fijo_B;
                agenteBO.Id_Moneda_Precio_Minimo = _Agentes.Id_Moneda_Precio_Minimo;
            }
            // The caller must check for null before reading any property.
            return agenteBO;
        }
    }
}
