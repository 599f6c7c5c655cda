/*
 * Reads and writes Aduanas records, each an ID string and a Descripcion, by calling stored
 * procedures through commands obtained from getSqlCommandSP. Each method that runs a procedure has
 * the same shape: build the command, add parameters and execute. Its finally block then calls
 * closeConnection, closeCmd, closeDataReader where a reader exists, and checkOK. Exceptions are
 * passed to setError with the _message field, and the method then returns a fallback value: -1,
 * null, false, or the list as filled so far. Every row-returning method uses loadAduanas to turn
 * the current reader row into an Aduanas.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

///REGION NameSpace Referenced
using Privenex.DAO.Seguimiento.Entities;
using Privenex.Util.Crud;
using Privenex.Util.Log;
using Privenex.Persistence.Connection;
///ENDREGION NameSpace Referenced

namespace Privenex.DAO.Seguimiento.DA {
	///REGION CLASS
	public class AduanasDA : DaoBase {
			
		///REGION INSERT
		public int insert(Aduanas aduanas) {
            // Declared outside try so the finally block can hand it to closeCmd; it is still null
            // there if getSqlCommandSP throws.
            SqlCommand cmd = null;
            try {
		        //Obtenemos la cadena y nombre del proc
                cmd = getSqlCommandSP("sp_AduanasInsert");
				cmd.Parameters.AddWithValue("@ID", aduanas.ID);
				cmd.Parameters.AddWithValue("@Descripcion", aduanas.Descripcion);
                // The procedure's RETURN value arrives through this parameter marked ReturnValue
                // and can be read only after ExecuteNonQuery has completed.
                SqlParameter parameter = cmd.Parameters.Add("@Return", SqlDbType.Int);
                parameter.Direction = ParameterDirection.ReturnValue;
                cmd.ExecuteNonQuery();
                // A positive return code is logged and mapped to -1, while zero or a negative code
                // is returned unchanged, e.g. RETURN 0 gives 0 and RETURN 5 gives -1.
                if (Convert.ToInt32(parameter.Value) > 0) {
                    Logger.Error("Error");
                    return -1;
                }
                //Se devuelve el valor de retorno del procedimiento
                return Convert.ToInt32(parameter.Value);
            } catch(Exception e) {
                // Any exception, including one thrown by a null aduanas on the parameter lines,
                // goes to setError, and control falls through to the -1 below.
                setError(e, _message);
            } finally {
                // The finally block also runs after the return inside try, so cleanup and checkOK
                // happen on success and failure alike.
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
            return -1;
        }
		///ENDREGION

		///REGION UPDATE
		public int update(Aduanas aduanas) {
			SqlCommand cmd = null;
            try {
                cmd = getSqlCommandSP("sp_AduanasUpdate");
				cmd.Parameters.AddWithValue("@ID", aduanas.ID);
				cmd.Parameters.AddWithValue("@Descripcion", aduanas.Descripcion);
                // Returns the affected-row count that ExecuteNonQuery reports; the catch path
                // returns -1 instead.
                return cmd.ExecuteNonQuery();
            } catch(Exception e) {
                setError(e, _message);
            } finally {
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
            return -1;
        }
		///ENDREGION

		///REGION SELECT BY	
		public  List<Aduanas> selectBy(ICRUD form) {
            // Every branch ends in selectAll, so neither a null form nor the values of its two IDs
            // change the rows returned.
            if(form == null) {
				//Se devuelven todos los registros de la tabla
                return selectAll();
            } else if(form.getID() == -1 && form.getID2() == -1) {		
            	//Se devuelven todos los registros de la tabla
                return selectAll();
            }    
            return selectAll();
        }

        public static List<Aduanas> selectBy(int id1, int id2) {
            return null;
        }
		///ENDREGION
	
		///REGION SEARCH BY ID		
		public Aduanas searchFirstByID(string id) {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            Aduanas aduanas = null;
            try {
                // Both search parameters are always sent; here @Descripcion goes as database NULL
                // and only @ID carries a value.
                cmd = getSqlCommandSP("sp_AduanasLoadSearch");
				cmd.Parameters.AddWithValue("@ID", id);
				cmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                dr = cmd.ExecuteReader();
                // Only the first row is read, so further matches are ignored and null is returned
                // when no row comes back.
                if (dr.Read()) {
                    aduanas = loadAduanas(dr);
                }
                return aduanas;
            } catch(Exception e) {
                setError(e, _message);
            } finally {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
            // Reached only after an exception, and aduanas is still null at that point because it
            // is assigned only when loadAduanas succeeds.
            return aduanas;
        }
        
        public  List<Aduanas> searchByID(string id) {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            // Created before try so the catch path can return it too, holding whatever rows were
            // read before the failure.
            List<Aduanas> aduanasList = new List<Aduanas>();
            try {
                cmd = getSqlCommandSP("sp_AduanasLoadSearch");
				cmd.Parameters.AddWithValue("@ID", id);
				cmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                dr = cmd.ExecuteReader();
                // Reads every row, adding one Aduanas per row in the order the procedure returns
                // them.
                while (dr.Read()) {
                    Aduanas aduanas = loadAduanas(dr);
                    aduanasList.Add(aduanas);
                }
                return aduanasList;
            } catch(Exception e) {
                setError(e, _message);
            } finally {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
            return aduanasList;
        }
		///ENDREGION

		///REGION SEARCH BY DESCRIPCION		
		public Aduanas searchFirstByDescripcion(string descripcion) {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            Aduanas aduanas = null;
            try {
                cmd = getSqlCommandSP("sp_AduanasLoadSearch");
				// The roles are reversed from the ID search: @ID goes as database NULL and only
				// the description carries a value.
				cmd.Parameters.AddWithValue("@ID", DBNull.Value);
				cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                dr = cmd.ExecuteReader();
                // Only the first match is kept; when there is none, null is returned.
                if (dr.Read()) {
                    aduanas = loadAduanas(dr);
                }
                return aduanas;
            } catch(Exception e) {
                setError(e, _message);
            } finally {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
            return aduanas;
        }
        
        public  List<Aduanas> searchByDescripcion(string descripcion) {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            // As in searchByID, the list exists before try so that a failure returns the rows
            // collected so far rather than null.
            List<Aduanas> aduanasList = new List<Aduanas>();
            try {
                cmd = getSqlCommandSP("sp_AduanasLoadSearch");
				cmd.Parameters.AddWithValue("@ID", DBNull.Value);
				cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                dr = cmd.ExecuteReader();
                while (dr.Read()) {
                    Aduanas aduanas = loadAduanas(dr);
                    aduanasList.Add(aduanas);
                }
                return aduanasList;
            } catch(Exception e) {
                setError(e, _message);
            } finally {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
            return aduanasList;
        }
		///ENDREGION

		///REGION SEARCH BY ID DESCRIPCION		
		public Aduanas searchFirstBy(string id, string descripcion) {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            Aduanas aduanas = null;
            try {
                cmd = getSqlCommandSP("sp_AduanasLoadSearch");
				// Both arguments are passed as given, so this combines the ID and description
				// searches in a single call.
				cmd.Parameters.AddWithValue("@ID", id);
				cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                dr = cmd.ExecuteReader();
                if (dr.Read()) {
                    aduanas = loadAduanas(dr);
                }
                return aduanas;
            } catch(Exception e) {
                setError(e, _message);
            } finally {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
            return aduanas;
        }
        
        /// <summary>
        /// Collects every row matching both arguments, where searchFirstBy keeps only the first.
        /// </summary>
        public List<Aduanas> searchBy(string id, string descripcion) {
            SqlCommand cmd = null;
            SqlDataReader dr = null;
            List<Aduanas> aduanasList = new List<Aduanas>();
            try {
                cmd = getSqlCommandSP("sp_AduanasLoadSearch");
				cmd.Parameters.AddWithValue("@ID", id);
				cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                dr = cmd.ExecuteReader();
                while (dr.Read()) {
                    Aduanas aduanas = loadAduanas(dr);
                    aduanasList.Add(aduanas);
                }
                return aduanasList;
            } catch(Exception e) {
                setError(e, _message);
            } finally {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
            return aduanasList;
        }
		///ENDREGION

		///REGION CREATE AND RETURN		
		public Aduanas create(string id, string descripcion) {
			SqlCommand cmd = null;
            try {
				// Uses the same procedure and return-code check as insert, but gives the caller an
				// entity or null instead of a number.
				cmd = getSqlCommandSP("sp_AduanasInsert");
				cmd.Parameters.AddWithValue("@ID", id);
				cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                SqlParameter parameter = cmd.Parameters.Add("@Return", SqlDbType.Int);
                parameter.Direction = ParameterDirection.ReturnValue;
                // A positive return value from the procedure is treated as failure, as in insert,
                // and yields null.
                cmd.ExecuteNonQuery();
                if (Convert.ToInt32(parameter.Value) > 0) {
                    Logger.Error("Error");
                    return null;
                }
                // The result is built from the arguments rather than read back from the database,
                // so it holds exactly the values that were sent.
                Aduanas aduanas = new Aduanas();
                aduanas.ID= id;
                aduanas.Descripcion= descripcion;
                return aduanas;
            } catch(Exception e) {
                setError(e, _message);
            } finally {
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
            // Reached only after an exception, so together with the positive-code branch null is
            // the failure signal.
            return null;
        }
		///ENDREGION

   		///REGION SELECT DYNAMICALLY
        public List<Aduanas> selectBy(string id, string descripcion) {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<Aduanas> aduanasList = new List<Aduanas>();
            try {
                // Calls sp_AduanasLoadDynamically instead of the search procedure; both arguments
                // go through unchanged.
                cmd = getSqlCommandSP("sp_AduanasLoadDynamically");
				cmd.Parameters.AddWithValue("@ID", id);
				cmd.Parameters.AddWithValue("@Descripcion", descripcion);
                dr = cmd.ExecuteReader();
                while (dr.Read()) {
                    Aduanas aduanas = loadAduanas(dr);
                    aduanasList.Add(aduanas);
                }
                return aduanasList;
            } catch(Exception e) {
                setError(e, _message);
            } finally {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
            return aduanasList;
        }
        ///ENDREGION

        ///REGION SELECT ALL
        public List<Aduanas> selectAll() {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            List<Aduanas> aduanasList = new List<Aduanas>();
            try {
                // Sends no parameters, and every row the procedure returns becomes an entry in the
                // list.
                cmd = getSqlCommandSP("sp_AduanasLoadAll");
                dr = cmd.ExecuteReader();
                while (dr.Read()) {
                    Aduanas aduanas = loadAduanas(dr);
                    aduanasList.Add(aduanas);
                }
                return aduanasList;
            } catch(Exception e) {
                setError(e, _message);
            } finally {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
            return aduanasList;
        }
        ///ENDREGION

        ///REGION DELETE BY PK
        public int deleteById(string id) {
            SqlCommand cmd = null;
            try {
                cmd = getSqlCommandSP("sp_AduanasDelete");
                cmd.Parameters.AddWithValue("@ID", id);
                // Returns the affected-row count from ExecuteNonQuery; -1 also comes back from the
                // catch path.
                return cmd.ExecuteNonQuery();
            } catch(Exception e) {
                setError(e, _message);
            } finally {
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
            return -1;
        }
        ///ENDREGION

        ///REGION DELETE
        public int delete(Aduanas aduanas) {
            SqlCommand cmd = null;
            try {
                cmd = getSqlCommandSP("sp_AduanasDelete");
                // Only the entity's ID is sent; a null aduanas throws here, is handled by the
                // catch, and gives -1.
                cmd.Parameters.AddWithValue("@ID", aduanas.ID);
                return cmd.ExecuteNonQuery();
            } catch(Exception e) {
                setError(e, _message);
            } finally {
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
            return -1;
        }
        ///ENDREGION

        ///REGION SELECT BY PK
        public Aduanas selectById(string id) {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try {
                // Maps the first row returned for the key into an entity, or returns null when no
                // row comes back.
                cmd = getSqlCommandSP("sp_AduanasLoadByPrimaryKey");
                cmd.Parameters.AddWithValue("@ID", id);
                dr = cmd.ExecuteReader();
                if (dr.Read()) {
                    return loadAduanas(dr);
                }
                return null;
            } catch(Exception e) {
                setError(e, _message);
            } finally {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
            return null;
        }
        ///ENDREGION
        
        ///REGION EXIST BY PK
        public bool existById(string id) {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try {
                // Uses the same procedure as selectById but only checks whether a row came back,
                // reading no columns.
                cmd = getSqlCommandSP("sp_AduanasLoadByPrimaryKey");
                cmd.Parameters.AddWithValue("@ID", id);
                dr = cmd.ExecuteReader();
                if (dr.Read()) {
                    return true;
                }
                return false;
            } catch(Exception e) {
                setError(e, _message);
            } finally {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
            // Reached only after an exception, so a failed lookup reads the same as a missing
            // record.
            return false;
        }
        ///ENDREGION

        ///REGION LOAD AND RELOAD OBJECT
        public Aduanas loadAduanas(SqlDataReader dr) {
            // Columns are looked up by name, so every procedure whose reader is passed here must
            // return ID and Descripcion; a missing column makes the indexer throw
            // IndexOutOfRangeException, which the calling method's catch handles.
            Aduanas aduanas = new Aduanas();
			// A database NULL is skipped, leaving the property as new Aduanas() set it; any other
			// value is converted with ToString.
			if(!Convert.IsDBNull(dr["ID"])) 
				aduanas.ID = dr["ID"].ToString();
					
					
			if(!Convert.IsDBNull(dr["Descripcion"])) 
				aduanas.Descripcion = dr["Descripcion"].ToString();
            
			return aduanas;
        }
		///ENDREGION
    }
    ///ENDREGION

}
