/*
 * Finds the service, operation and template configured for a subregimen with one inline joined
 * query, then maps the first row into a TemplateEngine. GetTemplateBySubregimen owns the command,
 * reader and cleanup. loadTareas only reads the current row and depends on the column aliases
 * chosen in the query.
 */
using Privenex.DAO.Seguimiento.Entities;
using Privenex.Persistence.Connection;
using System;
using System.Data.SqlClient;

namespace Privenex.DAO.Seguimiento.DA
{
    public class TemplateEngineDA : DaoBase
    {
        /// <summary>
        /// Obtiene el template configurado por Subregimen
        /// </summary>
        /// <param name="IdSubRegimen">subregimen del exptediente atado al seguimiento</param>
        public TemplateEngine GetTemplateBySubregimen(string IdSubRegimen)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            TemplateEngine ret_val = null;
            try
            {
                // Joins Servicios to Operaciones, TemplatesOperaciones, Templates and
                // TemplateSubRegimen, keeping only operations where Baja = 0. There is no ORDER
                // BY, so when several templates match one subregimen, the server decides which row
                // the single Read receives.
                string sql = @"SELECT        Servicios.ID as IdServicio, Servicios.Nombre as NombreServicio,
                                                Operaciones.Id as IdOperacion, Operaciones.Nombre as NombreOperacion,
                                                Templates.Id as IdTemplate, Templates.Nombre as NombreTemplate,
                                                TemplateSubRegimen.IdSubRegimen as Subregimen
                                FROM            Servicios INNER JOIN Operaciones ON Servicios.ID = Operaciones.IdServicio 
                                INNER JOIN TemplatesOperaciones ON Operaciones.Id = TemplatesOperaciones.IdOperacion
                                INNER JOIN Templates ON TemplatesOperaciones.IdTemplate = Templates.Id
                                INNER JOIN TemplateSubRegimen ON TemplateSubRegimen.IdTemplate = Templates.Id
        
                                where Operaciones.Baja = 0 and TemplateSubRegimen.IdSubRegimen = @IdSubRegimen"; ;

                cmd = this.getSqlCommandText(sql);
                cmd.Parameters.AddWithValue("@IdSubRegimen", IdSubRegimen);

                dr = cmd.ExecuteReader();
                // Only the first row is mapped. No match returns null.
                if (dr.Read())
                {
                    ret_val = loadTareas(dr);
                }
                return ret_val;
            }
            catch (Exception e)
            {
                this.setError(e, _message);
                // A caught exception also returns null, because ret_val is only set after
                // loadTareas has succeeded.
                return ret_val;
            }
            finally
            {
                this.closeConnection();
                this.closeCmd(cmd);
                this.closeDataReader(dr);
                this.checkOK();
            }
        }
        public TemplateEngine loadTareas(SqlDataReader dr)
        {
            // The aliases read here must match the aliases in the SELECT, and a missing alias
            // throws. A DBNull column leaves that property as the new object has it.
            TemplateEngine templateEngine = new TemplateEngine();
            if (!Convert.IsDBNull(dr["IdServicio"]))
            {
                templateEngine.IdServicio = Convert.ToInt32(dr["IdServicio"]);
            }
            if (!Convert.IsDBNull(dr["NombreServicio"]))
            {
                templateEngine.NombreServicio = dr["NombreServicio"].ToString();
            }
            if (!Convert.IsDBNull(dr["IdOperacion"]))
            {
                templateEngine.IdOperacion = Convert.ToInt32(dr["IdOperacion"]);
            }
            if (!Convert.IsDBNull(dr["NombreOperacion"]))
            {
                templateEngine.NombreOperacion = dr["NombreOperacion"].ToString();
            }
            if (!Convert.IsDBNull(dr["IdTemplate"]))
            {
                templateEngine.IdTemplate = Convert.ToInt32(dr["IdTemplate"]);
            }
            if (!Convert.IsDBNull(dr["NombreTemplate"]))
            {
                templateEngine.NombreTemplate = dr["NombreTemplate"].ToString();
            }
            if (!Convert.IsDBNull(dr["Subregimen"]))
            {
                templateEngine.Subregimen = dr["Subregimen"].ToString();
            }

            return templateEngine;
        }
    }

}
