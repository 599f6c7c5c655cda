/*
 * Reads, inserts, updates and deletes rows of the TareasAcciones table. The table's columns are
 * ID, IdTarea, IdTipoAccion, IdAccion, IdEstado and IdSubRegimen, and IdTarea and IdSubRegimen may
 * be null. Queries keyed on IdTipoAccion, IdTarea and IdSubRegimen are built as SQL text, with a
 * separate "is null" branch for each nullable value. The generic loads, inserts, updates and
 * deletes call the sp_TareasAcciones stored procedures with named parameters. Each method gets its
 * own command from the DaoBase helpers, runs it once, and in a finally block calls
 * closeConnection, closeCmd, closeDataReader when a reader was opened, and checkOK. Exceptions do
 * not leave a method: they go to setError with _message, and the caller gets a sentinel such as
 * -1, null, false or the rows read so far.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

using System.Windows.Forms;


using Privenex.Util.Log;
using Privenex.Util;
using Privenex.Persistence.Connection;

using Privenex.DAO.Seguimiento.Entities;
using Privenex.Util.Crud;
using TalsaNia.Dao;


namespace Privenex.DAO.Seguimiento.DA
{
    /// <summary>
    /// Inherits from DaoBase the command factories getSqlCommandText and getSqlCommandSP, the
    /// cleanup calls, setError and the _message field that every catch block passes on. The class
    /// declares no fields of its own, and each method builds and cleans up its own command. Because
    /// exceptions are swallowed, a caller learns of a failure only through the sentinel return
    /// value or whatever setError records.
    /// </summary>
    public class TareasAccionesDA: DaoBase
    {
         public int deleteAcciones(int IdTipoAccion, string IdSubRegimen)
         {
            SqlCommand c = null;
            string mess = "";
            try
            {
                // Two texts are needed because in SQL a comparison "= NULL" is not true for null
                // columns, so a null IdSubRegimen has to become an "is null" condition instead of
                // a parameter.
                if (IdSubRegimen != null)
                {
                    // IdTipoAccion is an int and goes into the text as its digits; only the string
                    // IdSubRegimen travels as a parameter.
                    mess = "DELETE FROM [TareasAcciones] WHERE " +
                              "  IdTipoAccion = " + IdTipoAccion.ToString() +
                              "         AND IdSubRegimen  = @IdSubRegimen";
                }
                else
                {
                    mess = "DELETE FROM [TareasAcciones] WHERE " +
                             "  IdTipoAccion = " + IdTipoAccion.ToString() +
                             "         AND IdSubRegimen is null";
                }
              
                c = getSqlCommandText(mess);
                // This test must stay in step with the one above: the parameter is added exactly
                // when the chosen text contains the @IdSubRegimen placeholder.
                if (IdSubRegimen != null)
                {
                    c.Parameters.AddWithValue("@IdSubRegimen", IdSubRegimen);
                }
                // ExecuteNonQuery returns the affected row count, so a result of 0 means nothing
                // matched and is distinct from the -1 error value.
                return c.ExecuteNonQuery();
            }
            catch (Exception em)
            {
                // The exception and _message go to setError and the method returns -1 instead of
                // throwing, so callers must check for a negative result.
                setError(em, _message);
                return -1;
            }
            finally
            {
                // The finally block runs after the return value has been computed and also after a
                // caught exception, so cleanup happens on every path; here closeConnection is
                // called before closeCmd.
                closeConnection();
                closeCmd(c);
                checkOK();
            }
         }

         /// <summary>
         /// Same delete as the two-argument overload, also narrowed by IdTarea. A null IdTarea
         /// becomes "IdTarea is null" rather than being left out, so it targets only rows whose
         /// IdTarea is null. Example: deleteAcciones(12, 3, null) deletes the rows where IdTarea =
         /// 12, IdTipoAccion = 3 and IdSubRegimen is null, and returns their count, or -1 on error.
         /// </summary>
         public int deleteAcciones(int? IdTarea, int IdTipoAccion, string IdSubRegimen)
         {
             SqlCommand c = null;
             string mess = "";
             try
             {
                 // The outer branch picks the IdSubRegimen condition and the IdTarea condition is
                 // chosen inline, so the two nullable arguments give four possible WHERE clauses.
                 if (IdSubRegimen == null)
                 {
                     mess = "DELETE FROM [TareasAcciones] WHERE " +
                               (IdTarea.HasValue ? "IdTarea = " + IdTarea.Value.ToString() : "IdTarea is null") +
                               "         AND IdTipoAccion = " + IdTipoAccion.ToString() +
                               "         AND IdSubRegimen is null";
                 }
                 else {
                     mess = "DELETE FROM [TareasAcciones] WHERE " +
                               (IdTarea.HasValue ? "IdTarea = " + IdTarea.Value.ToString() : "IdTarea is null") +
                               "         AND IdTipoAccion = " + IdTipoAccion.ToString() +
                               "         AND IdSubRegimen  = @IdSubRegimen";
                 }

                 c = getSqlCommandText(mess);
                 // As in the other overload, the parameter is added exactly when the chosen text
                 // contains the @IdSubRegimen placeholder.
                 if (IdSubRegimen != null)
                 {
                     c.Parameters.AddWithValue("@IdSubRegimen", IdSubRegimen);
                 }
                 return c.ExecuteNonQuery();
             }
             catch (Exception em)
             {
                 setError(em, _message);
                 return -1;
             }
             finally
             {
                 closeConnection();
                 closeCmd(c);
                 checkOK();
             }
         }

         /// <summary>
         /// Returns the rows whose IdTarea is null and that match the given IdTipoAccion and
         /// IdSubRegimen; a null IdSubRegimen matches only null column values. The result is an
         /// empty list when nothing matches and null after an error. The stored-procedure loaders
         /// further down differ: they return a list even on failure.
         /// </summary>
         public List<TareasAcciones> selectAccion(int IdTipoAccion, string IdSubRegimen)
         {

             SqlDataReader dr = null;
             SqlCommand c = null;
             List<Privenex.DAO.Seguimiento.Entities.TareasAcciones> list = new List<Privenex.DAO.Seguimiento.Entities.TareasAcciones>();
             try
             {
                 string consulta = "";

                 // Same two-branch pattern as deleteAcciones. The text with the placeholder is
                 // used only when IdSubRegimen is not null, and the parameter below is added under
                 // the same condition.
                 if (IdSubRegimen != null)
                 {
                     consulta = "SELECT * FROM [TareasAcciones] WHERE " + "IdTarea is null          AND IdTipoAccion = " + IdTipoAccion.ToString() + "         AND IdSubRegimen  = @IdSubRegimen";
                 }
                 else{
                     consulta = "SELECT * FROM [TareasAcciones] WHERE " + "IdTarea is null          AND IdTipoAccion = " + IdTipoAccion.ToString() + "         AND IdSubRegimen is null";
                 }

                 c = getSqlCommandText(consulta);
                 if (IdSubRegimen != null)
                 {
                     c.Parameters.AddWithValue("@IdSubRegimen", IdSubRegimen);
                 }
                 // Each row is mapped with loadTareasAcciones, which reads six named columns, so
                 // the SELECT * here has to keep returning all of them.
                 dr = c.ExecuteReader();
                 while (dr.Read())
                 {
                     TareasAcciones m = loadTareasAcciones(dr);
                     list.Add(m);
                 }
                 return list;
             }
             catch (Exception em)
             {
                 setError(em, _message);
                 // On error the method returns null rather than the partly filled list, so callers
                 // have to check for null before iterating.
                 return null;
             }
             finally
             {
                 // Cleanup runs whether the loop finished, returned or threw; closeDataReader is
                 // called after closeConnection and closeCmd.
                 closeConnection();
                 closeCmd(c);
                 closeDataReader(dr);
                 checkOK();
             }
        
         }


         public List<TareasAcciones> selectAccion(int IdTarea, int IdTipoAccion, string IdSubRegimen)
         {

             SqlDataReader dr = null;
             SqlCommand c = null;
             List<Privenex.DAO.Seguimiento.Entities.TareasAcciones> list = new List<Privenex.DAO.Seguimiento.Entities.TareasAcciones>();
             try
             {
                 string consulta = "";

                 if (IdSubRegimen != null)
                 {
                     consulta = "SELECT * FROM [TareasAcciones] WHERE "
                     + "IdTarea = " + IdTarea.ToString()
                     + "         AND IdTipoAccion = " + IdTipoAccion.ToString()
                     + "         AND IdSubRegimen  = @IdSubRegimen";
                 }
                 else {

                     consulta = "SELECT * FROM [TareasAcciones] WHERE "
                     + "IdTarea = " + IdTarea.ToString()
                     + "         AND IdTipoAccion = " + IdTipoAccion.ToString()
                     + "         AND IdSubRegimen is null";
                 }

                 c = getSqlCommandText(consulta);
                 // The parameter is added under the same null test that chose the text, so it is
                 // present exactly when the placeholder is.
                 if (IdSubRegimen != null)
                 {
                     c.Parameters.AddWithValue("@IdSubRegimen", IdSubRegimen);
                 }
                 dr = c.ExecuteReader();
                 while (dr.Read())
                 {
                     TareasAcciones m = loadTareasAcciones(dr);
                     list.Add(m);
                 }
                 // An empty list here means the query ran and found nothing, which callers can
                 // tell apart from the null returned after an error.
                 return list;
             }
             catch (Exception em)
             {
                 setError(em, _message);
                 return null;
             }
             finally
             {
                 closeConnection();
                 closeCmd(c);
                 closeDataReader(dr);
                 checkOK();
             }

         }

         public List<subregimen> selectSubregimentesAcciones(int idTipoAccion)
         {

             SqlDataReader dr = null;
             SqlCommand c = null;
             List<subregimen> list = new List<subregimen>();
             try
             {
                 // GROUP BY returns each distinct IdSubRegimen once, so several rows sharing a
                 // subregimen lead to a single lookup. All null values form one group of their
                 // own.
                 string consulta = " SELECT TareasAcciones.IdSubRegimen FROM TareasAcciones WHERE TareasAcciones.IdTipoAccion = " + idTipoAccion.ToString() + " GROUP BY TareasAcciones.IdSubRegimen ";
                 
                 c = getSqlCommandText(consulta);
                 dr = c.ExecuteReader();
                 while (dr.Read())
                 {
                     // Each id is resolved with a separate call to
                     // subregimenDA.subregimenSelectById while the reader is still open. Ids for
                     // which that call returns null are skipped, so the list can be shorter than
                     // the number of groups.
                     subregimen m = subregimenDA.subregimenSelectById(dr["IdSubRegimen"].ToString());
                     if (m != null)
                     {
                         list.Add(m);
                     }
                 }
                 subregimen t = new subregimen();
                 t.id = "TODOS";
                 t.descripcion = "Incluye todos los subregimen.";
                 list.Add(t);

                 return list;
             }
             catch (Exception em)
             {
                 setError(em, _message);
                 return null;
             }
             finally
             {
                 closeConnection();
                 closeCmd(c);
                 closeDataReader(dr);
                 checkOK();
             }
         }


         public bool existeTareaDisparoOficializacion(int idAccion,int idEstado, string idSubRegimen)
         {

             SqlDataReader dr = null;
             SqlCommand c = null;
             List<Privenex.DAO.Seguimiento.Entities.TareasAcciones> list = new List<Privenex.DAO.Seguimiento.Entities.TareasAcciones>();
             try
             {
                 string consulta = "";

                 if(idSubRegimen != "TODOS"){


                     // IdTarea null and idTipoAccion = 2 are fixed in the text, and idAccion and
                     // idEstado are ints concatenated as digits. Example: idAccion 5, idEstado 1
                     // and "X1" give "... AND IdAccion = 5 and idEstado = 1 and idsubregimen =
                     // @IdSubRegimen".
                     consulta = "SELECT IdTarea, IdTipoAccion, IdSubRegimen "
                    + "FROM         TareasAcciones "
                    + "WHERE IdTarea is null and "
                    + "   idTipoAccion = 2 "
                    + "AND    IdAccion = " + idAccion
                    + "  and    idEstado = " + idEstado
                    + " and    idsubregimen = @IdSubRegimen ";
                 }
                 else {

                     consulta = "SELECT IdTarea, IdTipoAccion, IdSubRegimen "
                    + "FROM         TareasAcciones "
                    + "WHERE IdTarea is null "
                    + "AND    idTipoAccion = 2 "
                    + "AND    IdAccion = " + idAccion
                    + " and   idEstado = " + idEstado
                    + " and   idsubregimen is null  ";
                 }
                 c = getSqlCommandText(consulta);
                 if (idSubRegimen != "TODOS")
                 {
                     c.Parameters.AddWithValue("@IdSubRegimen", idSubRegimen ?? "");
                 }
                 dr = c.ExecuteReader();
                 // A single Read is enough: only the existence of a first row is checked, and the
                 // selected columns are never read.
                 if (dr.Read())
                 {
                     return true;
                 }
                 return false;
             }
             catch (Exception em)
             {
                 setError(em, _message);
                 // The false returned after an error looks the same as "no matching row", so a
                 // caller cannot tell the two apart from the result alone.
                 return false;
             }
             finally
             {
                 closeConnection();
                 closeCmd(c);
                 closeDataReader(dr);
                 checkOK();
             }
         }

         public bool existeTareaDisparo(int idTarea, int idTipoAccion, string idSubRegimen)
         {

             SqlDataReader dr = null;
             SqlCommand c = null;
             List<Privenex.DAO.Seguimiento.Entities.TareasAcciones> list = new List<Privenex.DAO.Seguimiento.Entities.TareasAcciones>();
             try
             {
                 string consulta = "";

                 if (idSubRegimen != null) {


                     // idTarea and idTipoAccion are ints appended as digits, and the trailing
                     // condition fixes both IdAccion and idEstado to 0, so rows with any other
                     // value there are not counted. Example: (12, 3, null) produces "... WHERE
                     // IdTarea = 12 AND idTipoAccion = 3 AND idsubregimen is null and IdAccion = 0
                     // and idEstado = 0".
                     consulta = "SELECT IdTarea, IdTipoAccion, IdSubRegimen "
                    + "FROM         TareasAcciones "
                    + "WHERE IdTarea = " + idTarea
                    + " AND    idTipoAccion = " + idTipoAccion
                    + " AND    idsubregimen = @IdSubRegimen "
                    + " and    IdAccion = 0 and idEstado = 0";
                 }
                 else{

                     consulta = "SELECT IdTarea, IdTipoAccion, IdSubRegimen "
                    + "FROM         TareasAcciones "
                    + "WHERE IdTarea = " + idTarea
                    + " AND    idTipoAccion = " + idTipoAccion
                    + " AND    idsubregimen is null "
                    + " and    IdAccion = 0 and idEstado = 0";
                 }
                 c = getSqlCommandText(consulta);
                 // The parameter is added exactly when the text above contains @IdSubRegimen, that
                 // is, when idSubRegimen is not null.
                 if (idSubRegimen != null)
                 {
                     c.Parameters.AddWithValue("@IdSubRegimen", idSubRegimen);
                 }
                 dr = c.ExecuteReader();
                 if (dr.Read())
                 {
                     return true;
                 }
                 return false;
             }
             catch (Exception em)
             {
                 setError(em, _message);
                 return false;
             }
             finally
             {
                 closeConnection();
                 closeCmd(c);
                 closeDataReader(dr);
                 checkOK();
             }
         }


         /// <summary>
         /// Returns one entry per distinct combination of IdTarea, IdTipoAccion and IdSubRegimen
         /// for the given IdTipoAccion. tag supplies the IdSubRegimen value, and a null tag selects
         /// rows with a null IdSubRegimen. Each entry carries the smallest ID of its group. The
         /// result is an empty list when nothing matches and null after an error.
         /// </summary>
         public List<TareasAcciones> selectAccionesAperturaCarpeta(string tag, int idTipoAccion)
         {

             SqlDataReader dr = null;
             SqlCommand c = null;
             List<Privenex.DAO.Seguimiento.Entities.TareasAcciones> list = new List<Privenex.DAO.Seguimiento.Entities.TareasAcciones>();
             try
             {
                 string consulta = "";

                 if (tag != null) { 
                    // GROUP BY collapses duplicate combinations, and MIN(ID) picks one ID per
                    // group. Example: rows with ID 7 and ID 4 that both have IdTarea 10,
                    // IdTipoAccion 3 and IdSubRegimen "X1" come back as a single row with id 4.
                    // Rows whose IdTarea is null form a group of their own.
                    consulta = "SELECT     MIN(ID) AS id, IdTarea, IdTipoAccion, IdSubRegimen "  
                    + "FROM         TareasAcciones "
                    + "WHERE IdSubRegimen = @IdSubRegimen and IdTipoAccion = "+ idTipoAccion.ToString() + " " 
                    + "GROUP BY IdTarea, IdTipoAccion,  IdSubRegimen ";
                 }else{
                     consulta = "SELECT     MIN(ID) AS id, IdTarea, IdTipoAccion, IdSubRegimen "  
                    + "FROM         TareasAcciones "
                    + "WHERE IdSubRegimen is null and IdTipoAccion = " + idTipoAccion.ToString() + " "
                    + "GROUP BY IdTarea, IdTipoAccion,  IdSubRegimen ";
                 
                 }
                 c = getSqlCommandText(consulta);
                 if (tag != null)
                 {
                     c.Parameters.AddWithValue("@IdSubRegimen", tag);
                 }
                 dr = c.ExecuteReader();
                 
                 // Rows are mapped by hand because this result set has only id, IdTarea,
                 // IdTipoAccion and IdSubRegimen. loadTareasAcciones also reads IdAccion and
                 // IdEstado, and the SqlDataReader indexer throws IndexOutOfRangeException for a
                 // column name it cannot find. IdAccion and IdEstado keep whatever value a new
                 // TareasAcciones has.
                 while (dr.Read()) {

                     TareasAcciones k = new TareasAcciones();
                     // The column is aliased "id" in the query but read as "ID"; the SqlDataReader
                     // name lookup falls back to a case-insensitive match, so this spelling still
                     // finds it.
                     if (!Convert.IsDBNull(dr["ID"])) {
                         k.ID = Convert.ToInt32(dr["ID"]);
                     }

                     if(!Convert.IsDBNull(dr["IdTarea"])){
                           k.IdTarea = Convert.ToInt32(dr["IdTarea"]);
                     }else{
                       // IdTarea is set to null explicitly for a null column, while the other
                       // fields are simply left unassigned when their column is null.
                       k.IdTarea = null;
                     }

                     if (!Convert.IsDBNull(dr["IdTipoAccion"]))
                     {
                         k.IdTipoAccion = Convert.ToInt32(dr["IdTipoAccion"]);
                     }

                     if (!Convert.IsDBNull(dr["IdSubRegimen"]))
                     {
                         k.IdSubRegimen = dr["IdSubRegimen"].ToString();
                     }

                     list.Add(k);
                 }
                 return list;
             }
             catch (Exception em)
             {
                 setError(em, _message);
                 return null;
             }
             finally
             {
                 closeConnection();
                 closeCmd(c);
                 closeDataReader(dr);
                 checkOK();
             }
         }
     
        
        /// <summary>
        /// Inserts the object through sp_TareasAccionesInsert and returns the new ID, which is also
        /// written back into tareasacciones.ID. Returns -1 when the procedure's return code is
        /// positive or when an exception occurs; in both cases the object's ID is left unchanged.
        /// </summary>
        public int insert(TareasAcciones tareasacciones)
        {
            SqlCommand c = null;
            try
            {
                c = getSqlCommandSP("sp_TareasAccionesInsert");

                // @ID is an output parameter: no value is sent, and after ExecuteNonQuery its
                // Value holds what the procedure assigns.
                SqlParameter p_ID = c.Parameters.Add("@ID", SqlDbType.Int);
                p_ID.Direction = ParameterDirection.Output;
                
                // Casting to object boxes a nullable IdTarea with no value as null, so ?? replaces
                // it with DBNull.Value and the procedure receives SQL NULL; IdSubRegimen gets the
                // same treatment.
                c.Parameters.AddWithValue("@IdTarea", (object)tareasacciones.IdTarea ?? System.DBNull.Value);
                c.Parameters.AddWithValue("@IdTipoAccion", tareasacciones.IdTipoAccion);
                c.Parameters.AddWithValue("@IdAccion", tareasacciones.IdAccion);
                c.Parameters.AddWithValue("@IdEstado", tareasacciones.IdEstado);
                c.Parameters.AddWithValue("@IdSubRegimen", (object)tareasacciones.IdSubRegimen ?? System.DBNull.Value);

                // The ReturnValue parameter captures the procedure's RETURN code; its name does
                // not have to match anything declared in the procedure.
                SqlParameter ret = c.Parameters.Add("@Return", SqlDbType.Int);
                ret.Direction = ParameterDirection.ReturnValue;
                // Output and return-value parameters are filled only once the command has
                // executed, which is why ret and p_ID are read after this call.
                c.ExecuteNonQuery();

                // A positive return code counts as failure: "Error" is logged and -1 is returned
                // without reading @ID. Zero or a negative code counts as success.
                if (Convert.ToInt32(ret.Value) > 0)
                {
                    Privenex.Util.Log.Logger.Error("Error");
                    return -1;
                }
                // The generated key is stored on the caller's object before being returned, so the
                // same instance can then be passed to update or delete.
                tareasacciones.ID = Convert.ToInt32(p_ID.Value);
                return tareasacciones.ID;
            }
            catch (Exception em)
            {
                // After setError the catch falls through, the finally block runs, and execution
                // reaches the return -1 at the end of the method.
                setError(em, _message);
            }
            finally
            {
                closeConnection();
                closeCmd(c);
                checkOK();
            }
            return -1;
        }    
        /// <summary>
        /// Updates the row whose ID equals tareasacciones.ID with the other five fields, sending
        /// DBNull for a null IdTarea or IdSubRegimen. Returns what ExecuteNonQuery reports for the
        /// procedure, or -1 after an exception.
        /// </summary>
        public int update(TareasAcciones tareasacciones)
        {
            SqlCommand c = null;
            try
            {
                c = getSqlCommandSP("sp_TareasAccionesUpdate");
                c.Parameters.AddWithValue("@ID", tareasacciones.ID);
                c.Parameters.AddWithValue("@IdTarea", (object)tareasacciones.IdTarea ?? System.DBNull.Value);
                c.Parameters.AddWithValue("@IdTipoAccion", tareasacciones.IdTipoAccion);
                c.Parameters.AddWithValue("@IdAccion", tareasacciones.IdAccion);
                c.Parameters.AddWithValue("@IdEstado", tareasacciones.IdEstado);
                c.Parameters.AddWithValue("@IdSubRegimen", (object)tareasacciones.IdSubRegimen ?? System.DBNull.Value);
                return c.ExecuteNonQuery();
            }
            catch (Exception em)
            {
                setError(em, _message);
            }
            finally
            {
                closeConnection();
                closeCmd(c);
                checkOK();
            }
            return -1;
        }    
        public List<TareasAcciones> selectBy(ICRUD form)
        {
            if (form == null)
            {
                return selectAll();
            }
            else if ((form.getID() == -1) && (form.getID2() == -1))
            {
                return selectAll();
            }
            else
            {
                return selectAll();
            }
        }
    
        public TareasAcciones selectFirstByIdTarea(int idtarea)
        {
            SqlDataReader dr = null;
            SqlCommand c = null;
            TareasAcciones item = null;
            try
            {
                c = getSqlCommandSP("sp_TareasAccionesLoadDynamically");
                // All six parameters are added on every call, with DBNull for the unused ones, so
                // every LoadDynamically caller hands the procedure the same parameter set.
                c.Parameters.AddWithValue("@ID", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdTarea", idtarea);
                c.Parameters.AddWithValue("@IdTipoAccion", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdAccion", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdEstado", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdSubRegimen", System.DBNull.Value);
                dr = c.ExecuteReader();

                // Only the first row is read; any further rows are dropped when the reader is
                // closed in finally.
                if (dr.Read())
                {
                    item = loadTareasAcciones(dr);
                }
                return item;
            }
            catch (Exception em)
            {
                setError(em, _message);
                return item;
            }
            finally
            {
                closeConnection();
                closeCmd(c);
                closeDataReader(dr);
                checkOK();
            }
        }
    
        /// <summary>
        /// Returns every row that sp_TareasAccionesLoadDynamically gives for this IdTarea. On error
        /// it returns the list as filled so far, so a failure part way through the read gives a
        /// shorter list rather than null.
        /// </summary>
        public List<TareasAcciones> selectByIdTarea(int idtarea)
        {
            SqlDataReader dr = null;
            SqlCommand c = null;
            List<TareasAcciones> list = new List<TareasAcciones>();
            try
            {
                c = getSqlCommandSP("sp_TareasAccionesLoadDynamically");
                c.Parameters.AddWithValue("@ID", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdTarea", idtarea);
                c.Parameters.AddWithValue("@IdTipoAccion", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdAccion", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdEstado", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdSubRegimen", System.DBNull.Value);
                dr = c.ExecuteReader();

                while (dr.Read())
                {
                    TareasAcciones item = loadTareasAcciones(dr);
                    list.Add(item);
                }
                return list;
            }
            catch (Exception em)
            {
                setError(em, _message);
                return list;
            }
            finally
            {
                closeConnection();
                closeCmd(c);
                closeDataReader(dr);
                checkOK();
            }
        }
    
        /// <summary>
        /// Reports whether sp_TareasAccionesLoadDynamically yields at least one row for this
        /// IdTarea; false covers both "no row" and an error.
        /// </summary>
        public bool existByIdTarea(int idtarea)
        {
            SqlDataReader dr = null;
            SqlCommand c = null;
            try
            {
                c = getSqlCommandSP("sp_TareasAccionesLoadDynamically");
                c.Parameters.AddWithValue("@ID", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdTarea", idtarea);
                c.Parameters.AddWithValue("@IdTipoAccion", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdAccion", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdEstado", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdSubRegimen", System.DBNull.Value);
                dr = c.ExecuteReader();

                if (dr.Read())
                {
                    return true;
                }
                return false;
            }
            catch (Exception em)
            {
                setError(em, _message);
                return false;
            }
            finally
            {
                closeConnection();
                closeCmd(c);
                closeDataReader(dr);
                checkOK();
            }
        }
    
        public TareasAcciones selectFirstByIdTipoAccion(int idtipoaccion)
        {
            SqlDataReader dr = null;
            SqlCommand c = null;
            TareasAcciones item = null;
            try
            {
                c = getSqlCommandSP("sp_TareasAccionesLoadDynamically");
                c.Parameters.AddWithValue("@ID", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdTarea", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdTipoAccion", idtipoaccion);
                c.Parameters.AddWithValue("@IdAccion", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdEstado", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdSubRegimen", System.DBNull.Value);
                dr = c.ExecuteReader();

                if (dr.Read())
                {
                    item = loadTareasAcciones(dr);
                }
                return item;
            }
            catch (Exception em)
            {
                setError(em, _message);
                return item;
            }
            finally
            {
                closeConnection();
                closeCmd(c);
                closeDataReader(dr);
                checkOK();
            }
        }
    
        /// <summary>
        /// All rows for this IdTipoAccion; after an error the catch returns whatever had been read
        /// before the failure.
        /// </summary>
        public List<TareasAcciones> selectByIdTipoAccion(int idtipoaccion)
        {
            SqlDataReader dr = null;
            SqlCommand c = null;
            List<TareasAcciones> list = new List<TareasAcciones>();
            try
            {
                c = getSqlCommandSP("sp_TareasAccionesLoadDynamically");
                c.Parameters.AddWithValue("@ID", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdTarea", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdTipoAccion", idtipoaccion);
                c.Parameters.AddWithValue("@IdAccion", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdEstado", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdSubRegimen", System.DBNull.Value);
                dr = c.ExecuteReader();

                while (dr.Read())
                {
                    TareasAcciones item = loadTareasAcciones(dr);
                    list.Add(item);
                }
                return list;
            }
            catch (Exception em)
            {
                setError(em, _message);
                return list;
            }
            finally
            {
                closeConnection();
                closeCmd(c);
                closeDataReader(dr);
                checkOK();
            }
        }
    
        /// <summary>
        /// True when at least one row comes back for this IdTipoAccion, false for none and after an
        /// error.
        /// </summary>
        public bool existByIdTipoAccion(int idtipoaccion)
        {
            SqlDataReader dr = null;
            SqlCommand c = null;
            try
            {
                c = getSqlCommandSP("sp_TareasAccionesLoadDynamically");
                c.Parameters.AddWithValue("@ID", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdTarea", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdTipoAccion", idtipoaccion);
                c.Parameters.AddWithValue("@IdAccion", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdEstado", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdSubRegimen", System.DBNull.Value);
                dr = c.ExecuteReader();

                if (dr.Read())
                {
                    return true;
                }
                return false;
            }
            catch (Exception em)
            {
                setError(em, _message);
                return false;
            }
            finally
            {
                closeConnection();
                closeCmd(c);
                closeDataReader(dr);
                checkOK();
            }
        }
    
        public TareasAcciones selectFirstByIdAccion(int idaccion)
        {
            SqlDataReader dr = null;
            SqlCommand c = null;
            TareasAcciones item = null;
            try
            {
                c = getSqlCommandSP("sp_TareasAccionesLoadDynamically");
                c.Parameters.AddWithValue("@ID", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdTarea", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdTipoAccion", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdAccion", idaccion);
                c.Parameters.AddWithValue("@IdEstado", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdSubRegimen", System.DBNull.Value);
                dr = c.ExecuteReader();

                if (dr.Read())
                {
                    item = loadTareasAcciones(dr);
                }
                return item;
            }
            catch (Exception em)
            {
                setError(em, _message);
                return item;
            }
            finally
            {
                closeConnection();
                closeCmd(c);
                closeDataReader(dr);
                checkOK();
            }
        }
    
        /// <summary>
        /// All rows for this IdAccion, or the rows read so far after an error.
        /// </summary>
        public List<TareasAcciones> selectByIdAccion(int idaccion)
        {
            SqlDataReader dr = null;
            SqlCommand c = null;
            List<TareasAcciones> list = new List<TareasAcciones>();
            try
            {
                c = getSqlCommandSP("sp_TareasAccionesLoadDynamically");
                c.Parameters.AddWithValue("@ID", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdTarea", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdTipoAccion", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdAccion", idaccion);
                c.Parameters.AddWithValue("@IdEstado", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdSubRegimen", System.DBNull.Value);
                dr = c.ExecuteReader();

                while (dr.Read())
                {
                    TareasAcciones item = loadTareasAcciones(dr);
                    list.Add(item);
                }
                return list;
            }
            catch (Exception em)
            {
                setError(em, _message);
                return list;
            }
            finally
            {
                closeConnection();
                closeCmd(c);
                closeDataReader(dr);
                checkOK();
            }
        }
    
        /// <summary>
        /// Existence check on IdAccion alone; the first Read decides the result.
        /// </summary>
        public bool existByIdAccion(int idaccion)
        {
            SqlDataReader dr = null;
            SqlCommand c = null;
            try
            {
                c = getSqlCommandSP("sp_TareasAccionesLoadDynamically");
                c.Parameters.AddWithValue("@ID", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdTarea", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdTipoAccion", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdAccion", idaccion);
                c.Parameters.AddWithValue("@IdEstado", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdSubRegimen", System.DBNull.Value);
                dr = c.ExecuteReader();

                if (dr.Read())
                {
                    return true;
                }
                return false;
            }
            catch (Exception em)
            {
                setError(em, _message);
                return false;
            }
            finally
            {
                closeConnection();
                closeCmd(c);
                closeDataReader(dr);
                checkOK();
            }
        }
    
        /// <summary>
        /// First row for this IdSubRegimen, passed to the procedure as the given string, with the
        /// other five parameters set to DBNull.
        /// </summary>
        public TareasAcciones selectFirstByIdSubRegimen(string idsubregimen)
        {
            SqlDataReader dr = null;
            SqlCommand c = null;
            TareasAcciones item = null;
            try
            {
                c = getSqlCommandSP("sp_TareasAccionesLoadDynamically");
                c.Parameters.AddWithValue("@ID", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdTarea", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdTipoAccion", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdAccion", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdEstado", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdSubRegimen", idsubregimen);
                dr = c.ExecuteReader();

                if (dr.Read())
                {
                    item = loadTareasAcciones(dr);
                }
                return item;
            }
            catch (Exception em)
            {
                setError(em, _message);
                return item;
            }
            finally
            {
                closeConnection();
                closeCmd(c);
                closeDataReader(dr);
                checkOK();
            }
        }
    
        /// <summary>
        /// All rows for this IdSubRegimen, or the rows read so far after an error.
        /// </summary>
        public List<TareasAcciones> selectByIdSubRegimen(string idsubregimen)
        {
            SqlDataReader dr = null;
            SqlCommand c = null;
            List<TareasAcciones> list = new List<TareasAcciones>();
            try
            {
                c = getSqlCommandSP("sp_TareasAccionesLoadDynamically");
                c.Parameters.AddWithValue("@ID", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdTarea", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdTipoAccion", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdAccion", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdEstado", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdSubRegimen", idsubregimen);
                dr = c.ExecuteReader();

                while (dr.Read())
                {
                    TareasAcciones item = loadTareasAcciones(dr);
                    list.Add(item);
                }
                return list;
            }
            catch (Exception em)
            {
                setError(em, _message);
                return list;
            }
            finally
            {
                closeConnection();
                closeCmd(c);
                closeDataReader(dr);
                checkOK();
            }
        }
    
        /// <summary>
        /// Existence check on IdSubRegimen alone; false covers both no row and an error.
        /// </summary>
        public bool existByIdSubRegimen(string idsubregimen)
        {
            SqlDataReader dr = null;
            SqlCommand c = null;
            try
            {
                c = getSqlCommandSP("sp_TareasAccionesLoadDynamically");
                c.Parameters.AddWithValue("@ID", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdTarea", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdTipoAccion", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdAccion", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdEstado", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdSubRegimen", idsubregimen);
                dr = c.ExecuteReader();

                if (dr.Read())
                {
                    return true;
                }
                return false;
            }
            catch (Exception em)
            {
                setError(em, _message);
                return false;
            }
            finally
            {
                closeConnection();
                closeCmd(c);
                closeDataReader(dr);
                checkOK();
            }
        }
    
        public TareasAcciones selectFirstBy(int? idtarea, int? idtipoaccion, int? idaccion, string idsubregimen)
        {
            SqlDataReader dr = null;
            SqlCommand c = null;
            TareasAcciones item = null;
            try
            {
                c = getSqlCommandSP("sp_TareasAccionesLoadDynamically");
                c.Parameters.AddWithValue("@ID", System.DBNull.Value);
                // A nullable int without a value boxes to null, so DBNull.Value is supplied
                // explicitly in that branch. With a value, AddWithValue receives the boxed int and
                // types the parameter from it.
                if (!idtarea.HasValue)
                {
                    c.Parameters.AddWithValue("@IdTarea", System.DBNull.Value);
                }
                else
                {
                    c.Parameters.AddWithValue("@IdTarea", idtarea);
                }

                if (!idtipoaccion.HasValue)
                {
                    c.Parameters.AddWithValue("@IdTipoAccion", System.DBNull.Value);
                }
                else
                {
                    c.Parameters.AddWithValue("@IdTipoAccion", idtipoaccion);
                }

                if (!idaccion.HasValue)
                {
                    c.Parameters.AddWithValue("@IdAccion", System.DBNull.Value);
                }
                else
                {
                    c.Parameters.AddWithValue("@IdAccion", idaccion);
                }
                c.Parameters.AddWithValue("@IdEstado", System.DBNull.Value);

                // The string argument gets the same handling: null becomes DBNull.Value rather
                // than a parameter whose value is null.
                if (idsubregimen == null)
                {
                    c.Parameters.AddWithValue("@IdSubRegimen", System.DBNull.Value);
                }
                else
                {
                    c.Parameters.AddWithValue("@IdSubRegimen", idsubregimen);
                }
                dr = c.ExecuteReader();

                if (dr.Read())
                {
                    item = loadTareasAcciones(dr);
                }
                return item;
            }
            catch (Exception em)
            {
                setError(em, _message);
                return item;
            }
            finally
            {
                closeConnection();
                closeCmd(c);
                closeDataReader(dr);
                checkOK();
            }
        }
    
        public List<TareasAcciones> selectBy(int? idtarea, int? idtipoaccion, int? idaccion, string idsubregimen)
        {
            SqlCommand c = null;
            SqlDataReader dr = null;
            List<TareasAcciones> list = new List<TareasAcciones>();
            try
            {
                c = getSqlCommandSP("sp_TareasAccionesLoadDynamically");
                c.Parameters.AddWithValue("@ID", System.DBNull.Value);
                if (!idtarea.HasValue)
                {
                    c.Parameters.AddWithValue("@IdTarea", System.DBNull.Value);
                }
                else
                {
                    c.Parameters.AddWithValue("@IdTarea", idtarea);
                }

                if (!idtipoaccion.HasValue)
                {
                    c.Parameters.AddWithValue("@IdTipoAccion", System.DBNull.Value);
                }
                else
                {
                    c.Parameters.AddWithValue("@IdTipoAccion", idtipoaccion);
                }

                if (!idaccion.HasValue)
                {
                    c.Parameters.AddWithValue("@IdAccion", System.DBNull.Value);
                }
                else
                {
                    c.Parameters.AddWithValue("@IdAccion", idaccion);
                }
                c.Parameters.AddWithValue("@IdEstado", System.DBNull.Value);

                if (idsubregimen == null)
                {
                    c.Parameters.AddWithValue("@IdSubRegimen", System.DBNull.Value);
                }
                else
                {
                    c.Parameters.AddWithValue("@IdSubRegimen", idsubregimen);
                }
                dr = c.ExecuteReader();

                while (dr.Read())
                {
                    TareasAcciones item = loadTareasAcciones(dr);
                    list.Add(item);
                }
                return list;
            }
            catch(Exception em)
            {
                setError(em, _message);
                return list;
            }
            finally
            {
                closeConnection();
                closeCmd(c);
                closeDataReader(dr);
                checkOK();
            }
        }
    
        /// <summary>
        /// Existence version of the same four-filter query. It returns true as soon as the first
        /// row is read, and false for no rows or an error.
        /// </summary>
        public bool existBy(int? idtarea, int? idtipoaccion, int? idaccion, string idsubregimen)
        {
            SqlCommand c = null;
            SqlDataReader dr = null;
            try
            {
                List<TareasAcciones> list = new List<TareasAcciones>();
                c = getSqlCommandSP("sp_TareasAccionesLoadDynamically");
                c.Parameters.AddWithValue("@ID", System.DBNull.Value);
                if (!idtarea.HasValue)
                {
                    c.Parameters.AddWithValue("@IdTarea", System.DBNull.Value);
                }
                else
                {
                    c.Parameters.AddWithValue("@IdTarea", idtarea);
                }

                if (!idtipoaccion.HasValue)
                {
                    c.Parameters.AddWithValue("@IdTipoAccion", System.DBNull.Value);
                }
                else
                {
                    c.Parameters.AddWithValue("@IdTipoAccion", idtipoaccion);
                }

                if (!idaccion.HasValue)
                {
                    c.Parameters.AddWithValue("@IdAccion", System.DBNull.Value);
                }
                else
                {
                    c.Parameters.AddWithValue("@IdAccion", idaccion);
                }
                c.Parameters.AddWithValue("@IdEstado", System.DBNull.Value);

                if (idsubregimen == null)
                {
                    c.Parameters.AddWithValue("@IdSubRegimen", System.DBNull.Value);
                }
                else
                {
                    c.Parameters.AddWithValue("@IdSubRegimen", idsubregimen);
                }
                dr = c.ExecuteReader();

                if (dr.Read())
                {
                    return true;
                }
                return false;
            }
            catch (Exception em)
            {
                setError(em, _message);
                return false;
            }
            finally
            {
                closeConnection();
                closeCmd(c);
                closeDataReader(dr);
                checkOK();
            }
        }
    
        /// <summary>
        /// Uses sp_TareasAccionesLoadSearch, a separate procedure that takes the same six
        /// parameters as sp_TareasAccionesLoadDynamically; how its matching differs is decided
        /// inside the procedure. Returns the first row for this IdTarea, or null.
        /// </summary>
        public TareasAcciones searchFirstByIdTarea(int idtarea)
        {
            SqlDataReader dr = null;
            SqlCommand c = null;
            TareasAcciones item = null;
            try
            {
                c = getSqlCommandSP("sp_TareasAccionesLoadSearch");
                c.Parameters.AddWithValue("@ID", System.DBNull.Value);
                    c.Parameters.AddWithValue("@IdTarea", idtarea);
                c.Parameters.AddWithValue("@IdTipoAccion", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdAccion", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdEstado", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdSubRegimen", System.DBNull.Value);
                dr = c.ExecuteReader();

                if (dr.Read())
                {
                    item = loadTareasAcciones(dr);
                }
                return item;
            }
            catch (Exception em)
            {
                setError(em, _message);
                return item;
            }
            finally
            {
                closeConnection();
                closeCmd(c);
                closeDataReader(dr);
                checkOK();
            }
        }
    
        /// <summary>
        /// All rows that sp_TareasAccionesLoadSearch gives for this IdTarea, or the partial list
        /// after an error.
        /// </summary>
        public List<TareasAcciones> searchByIdTarea(int idtarea)
        {
            SqlDataReader dr = null;
            SqlCommand c = null;
            List<TareasAcciones> list = new List<TareasAcciones>();
            try
            {
                c = getSqlCommandSP("sp_TareasAccionesLoadSearch");
                c.Parameters.AddWithValue("@ID", System.DBNull.Value);
                    c.Parameters.AddWithValue("@IdTarea", idtarea);
                c.Parameters.AddWithValue("@IdTipoAccion", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdAccion", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdEstado", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdSubRegimen", System.DBNull.Value);
                dr = c.ExecuteReader();

                while (dr.Read())
                {
                    TareasAcciones item = loadTareasAcciones(dr);
                    list.Add(item);
                }
                return list;
            }
            catch (Exception em)
            {
                setError(em, _message);
                return list;
            }
            finally
            {
                closeConnection();
                closeCmd(c);
                closeDataReader(dr);
                checkOK();
            }
        }
    
        public TareasAcciones searchFirstByIdTipoAccion(int idtipoaccion)
        {
            SqlDataReader dr = null;
            SqlCommand c = null;
            TareasAcciones item = null;
            try
            {
                c = getSqlCommandSP("sp_TareasAccionesLoadSearch");
                c.Parameters.AddWithValue("@ID", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdTarea", System.DBNull.Value);
                    c.Parameters.AddWithValue("@IdTipoAccion", idtipoaccion);
                c.Parameters.AddWithValue("@IdAccion", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdEstado", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdSubRegimen", System.DBNull.Value);
                dr = c.ExecuteReader();

                if (dr.Read())
                {
                    item = loadTareasAcciones(dr);
                }
                return item;
            }
            catch (Exception em)
            {
                setError(em, _message);
                return item;
            }
            finally
            {
                closeConnection();
                closeCmd(c);
                closeDataReader(dr);
                checkOK();
            }
        }
    
        /// <summary>
        /// All rows from sp_TareasAccionesLoadSearch for this IdTipoAccion, or the partial list
        /// after an error.
        /// </summary>
        public List<TareasAcciones> searchByIdTipoAccion(int idtipoaccion)
        {
            SqlDataReader dr = null;
            SqlCommand c = null;
            List<TareasAcciones> list = new List<TareasAcciones>();
            try
            {
                c = getSqlCommandSP("sp_TareasAccionesLoadSearch");
                c.Parameters.AddWithValue("@ID", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdTarea", System.DBNull.Value);
                    c.Parameters.AddWithValue("@IdTipoAccion", idtipoaccion);
                c.Parameters.AddWithValue("@IdAccion", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdEstado", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdSubRegimen", System.DBNull.Value);
                dr = c.ExecuteReader();

                while (dr.Read())
                {
                    TareasAcciones item = loadTareasAcciones(dr);
                    list.Add(item);
                }
                return list;
            }
            catch (Exception em)
            {
                setError(em, _message);
                return list;
            }
            finally
            {
                closeConnection();
                closeCmd(c);
                closeDataReader(dr);
                checkOK();
            }
        }
    
        /// <summary>
        /// Search with optional IdTarea and IdTipoAccion, each null argument sent as DBNull; the
        /// remaining four parameters are always DBNull. Returns the first row or null.
        /// </summary>
        public TareasAcciones searchFirstBy(int? idtarea, int? idtipoaccion)
        {
            SqlDataReader dr = null;
            SqlCommand c = null;
            TareasAcciones item = null;
            try
            {
                c = getSqlCommandSP("sp_TareasAccionesLoadSearch");
                c.Parameters.AddWithValue("@ID", System.DBNull.Value);
                if (!idtarea.HasValue)
                {
                    c.Parameters.AddWithValue("@IdTarea", System.DBNull.Value);
                }
                else
                {
                    c.Parameters.AddWithValue("@IdTarea", idtarea);
                }

                if (!idtipoaccion.HasValue)
                {
                    c.Parameters.AddWithValue("@IdTipoAccion", System.DBNull.Value);
                }
                else
                {
                    c.Parameters.AddWithValue("@IdTipoAccion", idtipoaccion);
                }
                c.Parameters.AddWithValue("@IdAccion", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdEstado", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdSubRegimen", System.DBNull.Value);
                dr = c.ExecuteReader();

                if (dr.Read())
                {
                    item = loadTareasAcciones(dr);
                }
                return item;
            }
            catch (Exception em)
            {
                setError(em, _message);
                return item;
            }
            finally
            {
                closeConnection();
                closeCmd(c);
                closeDataReader(dr);
                checkOK();
            }
        }
    
        /// <summary>
        /// List version of searchFirstBy with the same parameters; after an error it returns the
        /// rows read so far.
        /// </summary>
        public List<TareasAcciones> searchBy(int? idtarea, int? idtipoaccion)
        {
            SqlCommand c = null;
            SqlDataReader dr = null;
            List<TareasAcciones> list = new List<TareasAcciones>();
            try
            {
                c = getSqlCommandSP("sp_TareasAccionesLoadSearch");
                c.Parameters.AddWithValue("@ID", System.DBNull.Value);
                if (!idtarea.HasValue)
                {
                    c.Parameters.AddWithValue("@IdTarea", System.DBNull.Value);
                }
                else
                {
                    c.Parameters.AddWithValue("@IdTarea", idtarea);
                }

                if (!idtipoaccion.HasValue)
                {
                    c.Parameters.AddWithValue("@IdTipoAccion", System.DBNull.Value);
                }
                else
                {
                    c.Parameters.AddWithValue("@IdTipoAccion", idtipoaccion);
                }
                c.Parameters.AddWithValue("@IdAccion", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdEstado", System.DBNull.Value);
                c.Parameters.AddWithValue("@IdSubRegimen", System.DBNull.Value);
                dr = c.ExecuteReader();

                while (dr.Read())
                {
                    TareasAcciones item = loadTareasAcciones(dr);
                    list.Add(item);
                }
                return list;
            }
            catch(Exception em)
            {
                setError(em, _message);
                return list;
            }
            finally
            {
                closeConnection();
                closeCmd(c);
                closeDataReader(dr);
                checkOK();
            }
        }
    
        /// <summary>
        /// Inserts a row from separate values and returns it reloaded with selectById, so the
        /// caller gets what is stored under the new key. IdTarea is a plain int here and is always
        /// sent as a number. Returns null when the return code is positive, when an exception
        /// occurs, or when selectById finds nothing.
        /// </summary>
        public TareasAcciones create(int id, int idtarea, int idtipoaccion, int idaccion, int idestado, string idsubregimen)
        {
            SqlCommand c = null;
            try
            {
                c = getSqlCommandSP("sp_TareasAccionesInsert");
                SqlParameter p_ID = c.Parameters.Add("@ID", SqlDbType.Int);
                p_ID.Direction = ParameterDirection.Output;
                c.Parameters.AddWithValue("@IdTarea", idtarea);
                c.Parameters.AddWithValue("@IdTipoAccion", idtipoaccion);
                c.Parameters.AddWithValue("@IdAccion", idaccion);
                c.Parameters.AddWithValue("@IdEstado", idestado);
                // Only IdSubRegimen can be null among these arguments, so it is the only one
                // mapped to DBNull through the boxing cast.
                c.Parameters.AddWithValue("@IdSubRegimen", (object)idsubregimen ?? System.DBNull.Value);
                SqlParameter ret = c.Parameters.Add("@Return", SqlDbType.Int);
                ret.Direction = ParameterDirection.ReturnValue;
                // The output @ID and the return code become readable only after this call
                // completes.
                c.ExecuteNonQuery();
                if (Convert.ToInt32(ret.Value) > 0)
                {
                    Privenex.Util.Log.Logger.Error("Error");
                    return null;
                }
                // The return expression is evaluated inside try, so selectById runs to completion,
                // including its own finally block, before this method's finally block runs. An
                // exception inside selectById is handled there and arrives here as null.
                return selectById(Convert.ToInt32(p_ID.Value));
            }
            catch (Exception em)
            {
                setError(em, _message);
                return null;
            }
            finally
            {
                closeConnection();
                closeCmd(c);
                checkOK();
            }
        }
    
        public List<TareasAcciones> selectBy(int id, int idtarea, int idtipoaccion, int idaccion, int idestado, string idsubregimen)
        {
            SqlDataReader dr = null;
            SqlCommand c = null;
            List<TareasAcciones> list = new List<TareasAcciones>();
            try
            {
                c = getSqlCommandSP("sp_TareasAccionesLoadDynamically");
                c.Parameters.AddWithValue("@ID", id);
                c.Parameters.AddWithValue("@IdTarea", idtarea);
                c.Parameters.AddWithValue("@IdTipoAccion", idtipoaccion);
                c.Parameters.AddWithValue("@IdAccion", idaccion);
                c.Parameters.AddWithValue("@IdEstado", idestado);
                c.Parameters.AddWithValue("@IdSubRegimen", idsubregimen);
                dr = c.ExecuteReader();

                while (dr.Read())
                {
                    TareasAcciones item = loadTareasAcciones(dr);
                    list.Add(item);
                }
                return list;
            }
            catch(Exception em)
            {
                setError(em, _message);
                return list;
            }
            finally
            {
                closeConnection();
                closeCmd(c);
                closeDataReader(dr);
                checkOK();
            }
        }
    
        /// <summary>
        /// Loads every row through sp_TareasAccionesLoadAll with no parameters. After an error it
        /// returns the rows read so far, which is an empty list if the failure came before the
        /// first row.
        /// </summary>
        public List<TareasAcciones> selectAll()
        {
            SqlDataReader dr = null;
            SqlCommand c = null;
            List<TareasAcciones> list = new List<TareasAcciones>();
            try
            {
                c = getSqlCommandSP("sp_TareasAccionesLoadAll");
                dr = c.ExecuteReader();

                while (dr.Read())
                {
                    TareasAcciones item = loadTareasAcciones(dr);
                    list.Add(item);
                }
                return list;
            }
            catch (Exception em)
            {
                setError(em, _message);
                return list;
            }
            finally
            {
                closeConnection();
                closeCmd(c);
                closeDataReader(dr);
                checkOK();
            }
        }
    
        /// <summary>
        /// Deletes by primary key through sp_TareasAccionesDelete and returns what ExecuteNonQuery
        /// reports, or -1 after an exception.
        /// </summary>
        public int deleteById(int id)
        {
            SqlCommand c = null;
            try
            {
                c = getSqlCommandSP("sp_TareasAccionesDelete");
                c.Parameters.AddWithValue("@ID", id);
                return c.ExecuteNonQuery();
            }
            catch (Exception em)
            {
                setError(em, _message);
                return -1;
            }
            finally
            {
                closeConnection();
                closeCmd(c);
                checkOK();
            }
        }
    
        /// <summary>
        /// Same procedure as deleteById, keyed on the object's ID; the other fields of
        /// tareasacciones are not sent.
        /// </summary>
        public int delete(TareasAcciones tareasacciones)
        {
            SqlCommand c = null;
            try
            {
                c = getSqlCommandSP("sp_TareasAccionesDelete");
                c.Parameters.AddWithValue("@ID", tareasacciones.ID);
                return c.ExecuteNonQuery();
            }
            catch (Exception em)
            {
                setError(em, _message);
                return -1;
            }
            finally
            {
                closeConnection();
                closeCmd(c);
                checkOK();
            }
        }
    
        /// <summary>
        /// Loads the row with this primary key through sp_TareasAccionesLoadByPrimaryKey, or
        /// returns null when it is missing or an error occurs; create relies on it to hand back the
        /// newly inserted row.
        /// </summary>
        public TareasAcciones selectById(int id)
        {
            SqlDataReader dr = null;
            SqlCommand c = null;
            try
            {
                c = getSqlCommandSP("sp_TareasAccionesLoadByPrimaryKey");
                c.Parameters.AddWithValue("@ID", id);
                dr = c.ExecuteReader();

                if (dr.Read())
                {
                    // Returning from inside try still runs the finally block, so the reader and
                    // command are cleaned up after the object has been built.
                    return loadTareasAcciones(dr);
                }
                return null;
            }
            catch (Exception em)
            {
                setError(em, _message);
                return null;
            }
            finally
            {
                closeConnection();
                closeCmd(c);
                closeDataReader(dr);
                checkOK();
            }
        }
    
        /// <summary>
        /// Uses the same primary-key procedure as selectById but only checks whether a first row
        /// exists; false covers both a missing key and an error.
        /// </summary>
        public bool existById(int id)
        {
            SqlDataReader dr = null;
            SqlCommand c = null;
            try
            {
                c = getSqlCommandSP("sp_TareasAccionesLoadByPrimaryKey");
                c.Parameters.AddWithValue("@ID", id);
                dr = c.ExecuteReader();

                if (dr.Read())
                {
                    return true;
                }
                return false;
            }
            catch (Exception em)
            {
                setError(em, _message);
                return false;
            }
            finally
            {
                closeConnection();
                closeCmd(c);
                closeDataReader(dr);
                checkOK();
            }
        }
        
    
        /// <summary>
        /// Maps the current row of dr to a new TareasAcciones. The caller must already have called
        /// Read and got true, and the reader must contain all six named columns or the indexer
        /// throws. A column holding DBNull leaves its property unassigned on the new object.
        /// </summary>
        public TareasAcciones loadTareasAcciones(SqlDataReader dr)
        {
            TareasAcciones item = new TareasAcciones();
            if (!Convert.IsDBNull(dr["ID"]))
            {
                item.ID = Convert.ToInt32(dr["ID"]);
            }
            if (!Convert.IsDBNull(dr["IdTarea"]))
            {
                item.IdTarea = Convert.ToInt32(dr["IdTarea"]);
            }
            if (!Convert.IsDBNull(dr["IdTipoAccion"]))
            {
                item.IdTipoAccion = Convert.ToInt32(dr["IdTipoAccion"]);
            }
            if (!Convert.IsDBNull(dr["IdAccion"]))
            {
                item.IdAccion = Convert.ToInt32(dr["IdAccion"]);
            }
            if (!Convert.IsDBNull(dr["IdEstado"]))
            {
                item.IdEstado = Convert.ToInt32(dr["IdEstado"]);
            }
            if (!Convert.IsDBNull(dr["IdSubRegimen"]))
            {
                // IdSubRegimen is read through ToString, so whatever type the column has comes
                // back as its string form.
                item.IdSubRegimen = dr["IdSubRegimen"].ToString();
            }

            return item;
        }    }
}
