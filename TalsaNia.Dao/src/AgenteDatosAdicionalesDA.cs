/*
 * Reads and writes rows of the agent additional-data table through SQL Server stored procedures,
 * turning each result row into an AgenteDatosAdicionales object. Every public method takes a
 * connection from Configuracion.Connection, opens it, builds a stored procedure command with a 90
 * second timeout, runs it and disposes both before returning. The class keeps no state between
 * calls, so the methods can be called in any order. Most reads funnel rows through
 * loadAgenteDatosAdicionales, while SelectFirstBy repeats the same column mapping inline. Caught
 * failures are logged and shown in a message box, and most methods then return null for reads or
 * -1 for writes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Privenex.Persistence;
using Privenex.Util;
using Privenex.Util.Log;
using TalsaNia.Dao.Helper;

   
namespace TalsaNia.Dao
{
	
	/// <summary>
	/// Has no fields, so each method stands alone. A change to the table's columns has to be
	/// mirrored in the parameter lists of the insert and update methods, in the dynamic-load
	/// parameter lists, in loadAgenteDatosAdicionales and in the inline mapping of SelectFirstBy.
	/// </summary>
	public static class AgenteDatosAdicionalesDA
	{
        /// <summary> 
        /// Selecciona un solo elemento de la tabla AGENTES_DATOS_ADICIONALES mediante la llave idAgentes
        /// </summary>
        public static AgenteDatosAdicionales
		SelectByAgentes(decimal idagentes)
		{
			// Declared outside the try so the finally block can reach it. It stays null when the
			// failure happens before ExecuteReader assigns it, which is why the finally block
			// checks for null.
			SqlDataReader dr=null;
			
			 try {
			  	// The using block disposes the connection, and with it closes it, on every exit
			  	// path, including the early returns from inside the block.
			  	using (SqlConnection conn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						// The connection must be open before ExecuteReader runs. The command is
						// bound to it a few lines below, before any parameter is added.
						conn.Open();
						
						cmd.Connection = conn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_AgenteDatosAdicionalesLoadDynamically";
						cmd.CommandTimeout = 90;
						
						// The dynamic-load procedure is sent its full parameter list. Only
						// @IdAgentes carries a value here, and every other column parameter is
						// sent as DBNull.Value, so the agent id is the only value this call
						// supplies.
						cmd.Parameters.AddWithValue("@Generadorid",DBNull.Value);
						cmd.Parameters.AddWithValue("@IdAgentes",idagentes);

						 cmd.Parameters.AddWithValue("@EnviaMailFinTareas",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviaMailFinTareasGrupo",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviaMailDefinidos",DBNull.Value);
						 cmd.Parameters.AddWithValue("@ListaMail",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviarMailFinTareasAdministradores",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviarMailPresupuesto",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviarMailPresupuestoGrupoUsuarios",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnvairMailPresupuestoDefinidos",DBNull.Value);
						 cmd.Parameters.AddWithValue("@ListaMailPresupuestoDefinidos",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviaMailPresupuestoAdministradores",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviaMailVencimientoTareas",DBNull.Value);
						 dr = cmd.ExecuteReader();
						
						// Only the first row is mapped. Any further rows returned for the same
						// agent are left unread and are dropped when the reader closes.
						if(dr.Read())
						{							
							return loadAgenteDatosAdicionales(dr);
						}
						
						// An agent with no row gives null. That is the same value the catch block
						// returns after a failure, so callers cannot tell the two cases apart from
						// the result alone.
						return null;
					}
				}
			}
			 catch (Exception ex)
			{	MyLog.getLog().Error("Error:" + ex.Message);
				// The exception message is logged and then shown in a modal Windows Forms message
				// box, which holds the calling thread until it is dismissed. The exception is not
				// rethrown, so callers only see the returned value.
				System.Windows.Forms.MessageBox.Show(ex.Message,"SelectByIdAgentes->SelectBy");
				return null;
			}
			finally
			{
				// Runs after the return or after the catch block, so once the reader has been
				// created it is closed on every path.
				if(dr!=null)
					dr.Close();
			}
		}
        /// <summary> 
        /// UpDate AgenteDatosAdicionales by IdAgentes.
        /// </summary>
		public static int AgenteDatosAdicionalesUpDateByIdAgentes(AgenteDatosAdicionales agentedatosadicionales)
		{		
			try
			{
			
			 using (SqlConnection conn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						conn.Open();
						
						cmd.Connection = conn;
						cmd.CommandType = CommandType.StoredProcedure;
						// Takes the same parameter list as AgenteDatosAdicionalesUpDate but sends
						// it to a differently named procedure. Which rows change is therefore
						// decided by the rule inside that procedure.
						cmd.CommandText = "BO_AgenteDatosAdicionalesUpdate";
						cmd.CommandTimeout = 90;

						// Parameter names must match the procedure's parameters exactly, spelling
						// included. AddWithValue infers each SQL type from the .NET type of the
						// property it is given.
						cmd.Parameters.AddWithValue("@Generadorid", agentedatosadicionales.Generadorid);
						 cmd.Parameters.AddWithValue("@IdAgentes", agentedatosadicionales.IdAgentes);
						 cmd.Parameters.AddWithValue("@EnviaMailFinTareas", agentedatosadicionales.EnviaMailFinTareas);
						 cmd.Parameters.AddWithValue("@EnviaMailFinTareasGrupo", agentedatosadicionales.EnviaMailFinTareasGrupo);
						 cmd.Parameters.AddWithValue("@EnviaMailDefinidos", agentedatosadicionales.EnviaMailDefinidos);
						 cmd.Parameters.AddWithValue("@ListaMail", agentedatosadicionales.ListaMail);
						 cmd.Parameters.AddWithValue("@EnviarMailFinTareasAdministradores", agentedatosadicionales.EnviarMailFinTareasAdministradores);
						 cmd.Parameters.AddWithValue("@EnviarMailPresupuesto", agentedatosadicionales.EnviarMailPresupuesto);
						 cmd.Parameters.AddWithValue("@EnviarMailPresupuestoGrupoUsuarios", agentedatosadicionales.EnviarMailPresupuestoGrupoUsuarios);
						 cmd.Parameters.AddWithValue("@EnvairMailPresupuestoDefinidos", agentedatosadicionales.EnvairMailPresupuestoDefinidos);
						 cmd.Parameters.AddWithValue("@ListaMailPresupuestoDefinidos", agentedatosadicionales.ListaMailPresupuestoDefinidos);
						 cmd.Parameters.AddWithValue("@EnviaMailPresupuestoAdministradores", agentedatosadicionales.EnviaMailPresupuestoAdministradores);
						 cmd.Parameters.AddWithValue("@EnviaMailVencimientoTareas", agentedatosadicionales.EnviaMailVencimientoTareas);
						 // Passes on the count reported by ExecuteNonQuery. A caller checking for
						 // failure looks for the -1 returned by the catch block below.
						 return Convert.ToInt32(cmd.ExecuteNonQuery());
					}
				}
			}
			 catch (Exception ex)
			{	MyLog.getLog().Error("Error:" + ex.Message);
				System.Windows.Forms.MessageBox.Show(ex.Message,"AgenteDatosAdicionalesDA->AgenteDatosAdicionalesUpDate");
				return -1;
			}
		}

  
        /// <summary> 
        /// Permite Borrar by IdAgentes
        /// </summary>   
		public static int AgenteDatosAdicionalesDeleteByIdAgentes(decimal idAgentes)
		{	
		try{
			 using (SqlConnection conn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						//Abre la conecci贸n
						conn.Open();
						cmd.Connection = conn;
						cmd.CommandType = CommandType.StoredProcedure;
						// Removes the rows tied to one agent, because the procedure is keyed on
						// @IdAgentes rather than on the primary key used by
						// AgenteDatosAdicionalesDeleteById.
						cmd.CommandText =  "proc_AgenteDatosAdicionalesDeleteByIdAgente";
						cmd.CommandTimeout = 90;

						cmd.Parameters.AddWithValue("@IdAgentes",idAgentes);
						// Returns the affected row count as ExecuteNonQuery reports it, so when
						// counting is on, a result of 0 means no row matched the agent.
						return Convert.ToInt32(cmd.ExecuteNonQuery());
					}
				}
			}
			 catch (Exception ex)
			{	MyLog.getLog().Error("Error:" + ex.Message);
				System.Windows.Forms.MessageBox.Show(ex.Message,"AgenteDatosAdicionalesDA->AgenteDatosAdicionalesDeleteById");
				return -1;
			}
		}
        /// <summary> 
        /// Inserta en la tabla  AGENTES_DATOS_ADICIONALES
        /// </summary>
		public static decimal 
		AgenteDatosAdicionalesInsert(AgenteDatosAdicionales agentedatosadicionales)
		{
			try
			{
			 using (SqlConnection conn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						conn.Open();
						cmd.Connection = conn;
						cmd.CommandType = CommandType.StoredProcedure;
						// The caller's Generadorid is not sent. The new key is produced on the
						// database side and comes back through the output parameter declared next.
						cmd.CommandText = "proc_AgenteDatosAdicionalesInsert";
						cmd.CommandTimeout = 90;
						
						// Declared with Output direction, so its value is filled in by the
						// procedure and not by this code.
						SqlParameter pGeneradorid=cmd.Parameters.Add("@Generadorid",SqlDbType.Decimal, 18);
						pGeneradorid.Direction = ParameterDirection.Output;

						 cmd.Parameters.AddWithValue("@IdAgentes",agentedatosadicionales.IdAgentes);
						 cmd.Parameters.AddWithValue("@EnviaMailFinTareas",agentedatosadicionales.EnviaMailFinTareas);
						 cmd.Parameters.AddWithValue("@EnviaMailFinTareasGrupo",agentedatosadicionales.EnviaMailFinTareasGrupo);
						 cmd.Parameters.AddWithValue("@EnviaMailDefinidos",agentedatosadicionales.EnviaMailDefinidos);
						 cmd.Parameters.AddWithValue("@ListaMail",agentedatosadicionales.ListaMail);
						 cmd.Parameters.AddWithValue("@EnviarMailFinTareasAdministradores",agentedatosadicionales.EnviarMailFinTareasAdministradores);
						 cmd.Parameters.AddWithValue("@EnviarMailPresupuesto",agentedatosadicionales.EnviarMailPresupuesto);
						 cmd.Parameters.AddWithValue("@EnviarMailPresupuestoGrupoUsuarios",agentedatosadicionales.EnviarMailPresupuestoGrupoUsuarios);
						 cmd.Parameters.AddWithValue("@EnvairMailPresupuestoDefinidos",agentedatosadicionales.EnvairMailPresupuestoDefinidos);
						 cmd.Parameters.AddWithValue("@ListaMailPresupuestoDefinidos",agentedatosadicionales.ListaMailPresupuestoDefinidos);
						 cmd.Parameters.AddWithValue("@EnviaMailPresupuestoAdministradores",agentedatosadicionales.EnviaMailPresupuestoAdministradores);
						 cmd.Parameters.AddWithValue("@EnviaMailVencimientoTareas",agentedatosadicionales.EnviaMailVencimientoTareas);

					// The ReturnValue direction captures the procedure's RETURN status. The
					// parameter name does not bind to anything in the procedure.
					SqlParameter pReturn=cmd.Parameters.Add("@Return",SqlDbType.Int);
					pReturn.Direction = ParameterDirection.ReturnValue;
														
						// Output and return values are filled in only once the command has
						// completed, so both parameters are read after this call and never before
						// it.
						cmd.ExecuteNonQuery();
												
						// A positive status counts as failure. For example, a status of 2 logs the
						// message and yields -1 without touching the object, while a status of 0
						// goes on to read the generated key.
						if(Convert.ToInt32(pReturn.Value)>0)
						{
							MyLog.getLog().Error("Error");
							return -1;
						}
						
						// The generated key is written back into the passed object as well as
						// being returned. After a successful insert, the caller's instance
						// therefore already carries its new id.
						agentedatosadicionales.Generadorid=Convert.ToInt32(pGeneradorid.Value);
						
						return agentedatosadicionales.Generadorid;
						
						
					}
				}
			}
			 catch (Exception ex)
			{	MyLog.getLog().Error("AgenteDatosAdicionalesDA->AgenteDatosAdicionalesInsert Error:" + ex.Message);
				System.Windows.Forms.MessageBox.Show(ex.Message,"AgenteDatosAdicionalesDA->AgenteDatosAdicionalesInsert");
				return -1;
			}
		}

        /// <summary> 
        /// UpDate AgenteDatosAdicionales.
        /// </summary>
		public static int AgenteDatosAdicionalesUpDate(AgenteDatosAdicionales agentedatosadicionales)
		{
			try
			{
			 using (SqlConnection conn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						conn.Open();
						
						cmd.Connection = conn;
						cmd.CommandType = CommandType.StoredProcedure;
						// Every property of the object is sent, including Generadorid and
						// IdAgentes. Fields the caller did not set are sent with whatever value
						// the object currently holds, so load the whole row before changing part
						// of it.
						cmd.CommandText = "proc_AgenteDatosAdicionalesUpdate";
						cmd.CommandTimeout = 90;

						cmd.Parameters.AddWithValue("@Generadorid", agentedatosadicionales.Generadorid);
						 cmd.Parameters.AddWithValue("@IdAgentes", agentedatosadicionales.IdAgentes);
						 cmd.Parameters.AddWithValue("@EnviaMailFinTareas", agentedatosadicionales.EnviaMailFinTareas);
						 cmd.Parameters.AddWithValue("@EnviaMailFinTareasGrupo", agentedatosadicionales.EnviaMailFinTareasGrupo);
						 cmd.Parameters.AddWithValue("@EnviaMailDefinidos", agentedatosadicionales.EnviaMailDefinidos);
						 cmd.Parameters.AddWithValue("@ListaMail", agentedatosadicionales.ListaMail);
						 cmd.Parameters.AddWithValue("@EnviarMailFinTareasAdministradores", agentedatosadicionales.EnviarMailFinTareasAdministradores);
						 cmd.Parameters.AddWithValue("@EnviarMailPresupuesto", agentedatosadicionales.EnviarMailPresupuesto);
						 cmd.Parameters.AddWithValue("@EnviarMailPresupuestoGrupoUsuarios", agentedatosadicionales.EnviarMailPresupuestoGrupoUsuarios);
						 cmd.Parameters.AddWithValue("@EnvairMailPresupuestoDefinidos", agentedatosadicionales.EnvairMailPresupuestoDefinidos);
						 cmd.Parameters.AddWithValue("@ListaMailPresupuestoDefinidos", agentedatosadicionales.ListaMailPresupuestoDefinidos);
						 cmd.Parameters.AddWithValue("@EnviaMailPresupuestoAdministradores", agentedatosadicionales.EnviaMailPresupuestoAdministradores);
						 cmd.Parameters.AddWithValue("@EnviaMailVencimientoTareas", agentedatosadicionales.EnviaMailVencimientoTareas);
						 // Returns the affected row count from ExecuteNonQuery, or -1 when the
						 // catch block runs.
						 return Convert.ToInt32(cmd.ExecuteNonQuery());
					}
				}
			}
			 catch (Exception ex)
			{	MyLog.getLog().Error("AgenteDatosAdicionalesDA->AgenteDatosAdicionalesUpDate Error:" + ex.Message);
				System.Windows.Forms.MessageBox.Show(ex.Message,"AgenteDatosAdicionalesDA->AgenteDatosAdicionalesUpDate");
				return -1;
			}
		}

		
        /// <summary> 
        /// Selecciona un solo elemento de la tabla AGENTES_DATOS_ADICIONALES mediante la llave IdAgentes
        /// </summary>
        public static AgenteDatosAdicionales
		SelectFirstByIdAgentes(decimal idagentes)
		{
			// The outer try wraps the inner try/catch/finally. It only receives exceptions raised
			// by the inner catch or finally blocks, such as one thrown while closing the reader,
			// and it logs them without a message box and returns null.
			try {
			System.Data.SqlClient.SqlDataReader dr=null;
			// Stays null unless a row is read, so the single return statement below covers both
			// the found and the not-found case.
			AgenteDatosAdicionales obj=null;
			
			 try {
			 
			  	using (SqlConnection conn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{												
						conn.Open();
						cmd.Connection = conn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_AgenteDatosAdicionalesLoadDynamically";
						cmd.CommandTimeout = 90;
						
						cmd.Parameters.AddWithValue("@Generadorid",DBNull.Value);
						cmd.Parameters.AddWithValue("@IdAgentes",idagentes);

						 cmd.Parameters.AddWithValue("@EnviaMailFinTareas",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviaMailFinTareasGrupo",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviaMailDefinidos",DBNull.Value);
						 cmd.Parameters.AddWithValue("@ListaMail",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviarMailFinTareasAdministradores",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviarMailPresupuesto",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviarMailPresupuestoGrupoUsuarios",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnvairMailPresupuestoDefinidos",DBNull.Value);
						 cmd.Parameters.AddWithValue("@ListaMailPresupuestoDefinidos",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviaMailPresupuestoAdministradores",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviaMailVencimientoTareas",DBNull.Value);
						 dr = cmd.ExecuteReader();
						
						// As in SelectByAgentes, only the first row returned for the agent is
						// mapped.
						if(dr.Read())
						{	
							obj=loadAgenteDatosAdicionales(dr);
						}
						
						return obj;
					}
				}
			}
			 catch (Exception ex)
			{	MyLog.getLog().Error("Error:" + ex.Message);
				System.Windows.Forms.MessageBox.Show(ex.Message,"AgenteDatosAdicionalesDA->SelectFirstByAgenteDatosAdicionales");
				return null;
			}
			finally
			{
			 if(dr!=null)
			 	dr.Close();	
			}
			}
			 catch (Exception ex)
			{	MyLog.getLog().Error("Error:" + ex.Message);
				return null;
			}
		}
        /// <summary> 
        /// Selecciona todo* de la tabla AGENTES_DATOS_ADICIONALES mediante la llave IdAgentes
        /// </summary>
        public static List<AgenteDatosAdicionales>
		SelectByIdAgentes(decimal idagentes)
		{
			try {
			SqlDataReader dr=null;	
			try {
			 
			  	using (SqlConnection conn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						
						conn.Open();
						
						// Created after the connection opens and returned even when empty. An
						// agent with no rows therefore gives an empty list, while a caught failure
						// gives null.
						List<AgenteDatosAdicionales>list=new List<AgenteDatosAdicionales>();
						cmd.Connection = conn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_AgenteDatosAdicionalesLoadDynamically";
						cmd.CommandTimeout = 90;
						
						cmd.Parameters.AddWithValue("@Generadorid",DBNull.Value);
						cmd.Parameters.AddWithValue("@IdAgentes",idagentes);

						 cmd.Parameters.AddWithValue("@EnviaMailFinTareas",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviaMailFinTareasGrupo",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviaMailDefinidos",DBNull.Value);
						 cmd.Parameters.AddWithValue("@ListaMail",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviarMailFinTareasAdministradores",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviarMailPresupuesto",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviarMailPresupuestoGrupoUsuarios",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnvairMailPresupuestoDefinidos",DBNull.Value);
						 cmd.Parameters.AddWithValue("@ListaMailPresupuestoDefinidos",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviaMailPresupuestoAdministradores",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviaMailVencimientoTareas",DBNull.Value);
						 dr = cmd.ExecuteReader();
						
						// Each row becomes a new object, added in reader order. The list keeps
						// whatever order the procedure returns.
						while(dr.Read())
						{	
							
							AgenteDatosAdicionales obj = loadAgenteDatosAdicionales(dr);
							list.Add(obj);	
						}
						
						return list;
					}
				}
			}
			 catch (Exception ex)
			{	MyLog.getLog().Error("AgenteDatosAdicionalesDA->SelectByAgenteDatosAdicionales Error:" + ex.Message);
				System.Windows.Forms.MessageBox.Show(ex.Message,"AgenteDatosAdicionalesDA->SelectByAgenteDatosAdicionales");
				return null;
			}
			finally
			{
				if(dr!=null)
					dr.Close();
			}	
			}
			 catch (Exception ex)
			{	MyLog.getLog().Error("Error:" + ex.Message);
				return null;
			}
		}
        /// <summary> 
        /// Retorna true si existe por IdAgentes, caso contrario false.
        /// </summary>
		public static bool ExistByIdAgentes(decimal idagentes)
		{
			try {
			SqlDataReader dr=null;	
			try {
			 
			  	using (SqlConnection conn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						
						conn.Open();
						
						cmd.Connection = conn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_AgenteDatosAdicionalesLoadDynamically";
						cmd.CommandTimeout = 90;
						
						cmd.Parameters.AddWithValue("@Generadorid",DBNull.Value);
						cmd.Parameters.AddWithValue("@IdAgentes",idagentes);

						 cmd.Parameters.AddWithValue("@EnviaMailFinTareas",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviaMailFinTareasGrupo",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviaMailDefinidos",DBNull.Value);
						 cmd.Parameters.AddWithValue("@ListaMail",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviarMailFinTareasAdministradores",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviarMailPresupuesto",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviarMailPresupuestoGrupoUsuarios",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnvairMailPresupuestoDefinidos",DBNull.Value);
						 cmd.Parameters.AddWithValue("@ListaMailPresupuestoDefinidos",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviaMailPresupuestoAdministradores",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviaMailVencimientoTareas",DBNull.Value);
						 dr = cmd.ExecuteReader();
						
						// Existence is decided only by whether the reader yields a first row. None
						// of the row's columns are read.
						if(dr.Read())
						{							
							return true;	
						}
						
						return false;
					}
				}
			}
			 catch (Exception ex)
			{	MyLog.getLog().Error("AgenteDatosAdicionalesDA->ExistByAgenteDatosAdicionales Error:" + ex.Message);
				System.Windows.Forms.MessageBox.Show(ex.Message,"AgenteDatosAdicionalesDA->ExistByAgenteDatosAdicionales");
				return true;
			}
			finally
			{
				if(dr!=null)
					dr.Close();
			}
			}
			 catch (Exception ex)
			{	MyLog.getLog().Error("AgenteDatosAdicionalesDA->ExistByAgenteDatosAdicionales error:" + ex.Message);
				System.Windows.Forms.MessageBox.Show(ex.Message,"AgenteDatosAdicionalesDA->ExistByAgenteDatosAdicionales");
				return true;
			}
		
		}
        /// <summary> 
        /// Selecciona un solo elemento de la tabla AGENTES_DATOS_ADICIONALES mediante la llave IdAgentes
        /// </summary>
        public static AgenteDatosAdicionales SelectFirstBy(decimal idagentes)
		{
			SqlDataReader dr=null;
			AgenteDatosAdicionales obj=null;
			
			 try {
			 
			  	using (SqlConnection conn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
												
						conn.Open();
						cmd.Connection = conn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_AgenteDatosAdicionalesLoadDynamically";
						cmd.CommandTimeout = 90;
						
						cmd.Parameters.AddWithValue("@Generadorid",DBNull.Value);
						cmd.Parameters.AddWithValue("@IdAgentes",idagentes);
						 cmd.Parameters.AddWithValue("@EnviaMailFinTareas",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviaMailFinTareasGrupo",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviaMailDefinidos",DBNull.Value);
						 cmd.Parameters.AddWithValue("@ListaMail",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviarMailFinTareasAdministradores",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviarMailPresupuesto",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviarMailPresupuestoGrupoUsuarios",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnvairMailPresupuestoDefinidos",DBNull.Value);
						 cmd.Parameters.AddWithValue("@ListaMailPresupuestoDefinidos",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviaMailPresupuestoAdministradores",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviaMailVencimientoTareas",DBNull.Value);
						 dr = cmd.ExecuteReader();
						
						// Maps the row inline with the same column-by-column rules as
						// loadAgenteDatosAdicionales. The two mappings must be kept in step when
						// columns are added or renamed.
						if(dr.Read())
						{	  
							obj=new AgenteDatosAdicionales();
							// Each column is checked for DBNull before conversion because
							// Convert.ToDecimal and Convert.ToInt32 throw InvalidCastException on
							// DBNull. A null column leaves the property at its value from the new
							// instance.
							if (!Convert.IsDBNull(dr["Generadorid"])) 
								obj.Generadorid=Convert.ToDecimal(dr["Generadorid"]);

							if (!Convert.IsDBNull(dr["IdAgentes"])) 
								obj.IdAgentes=Convert.ToDecimal(dr["IdAgentes"]);

							if (!Convert.IsDBNull(dr["EnviaMailFinTareas"])) 
								obj.EnviaMailFinTareas=Convert.ToInt32(dr["EnviaMailFinTareas"]);

							if (!Convert.IsDBNull(dr["EnviaMailFinTareasGrupo"])) 
								obj.EnviaMailFinTareasGrupo=Convert.ToInt32(dr["EnviaMailFinTareasGrupo"]);

							if (!Convert.IsDBNull(dr["EnviaMailDefinidos"])) 
								obj.EnviaMailDefinidos=Convert.ToInt32(dr["EnviaMailDefinidos"]);

							// Text columns are copied with ToString rather than Convert, so any
							// non-null value keeps its stored text.
							if (!Convert.IsDBNull(dr["ListaMail"])) 
								obj.ListaMail=dr["ListaMail"].ToString();

							if (!Convert.IsDBNull(dr["EnviarMailFinTareasAdministradores"])) 
								obj.EnviarMailFinTareasAdministradores=Convert.ToInt32(dr["EnviarMailFinTareasAdministradores"]);

							if (!Convert.IsDBNull(dr["EnviarMailPresupuesto"])) 
								obj.EnviarMailPresupuesto=Convert.ToInt32(dr["EnviarMailPresupuesto"]);

							if (!Convert.IsDBNull(dr["EnviarMailPresupuestoGrupoUsuarios"])) 
								obj.EnviarMailPresupuestoGrupoUsuarios=Convert.ToInt32(dr["EnviarMailPresupuestoGrupoUsuarios"]);

							if (!Convert.IsDBNull(dr["EnvairMailPresupuestoDefinidos"])) 
								obj.EnvairMailPresupuestoDefinidos=Convert.ToInt32(dr["EnvairMailPresupuestoDefinidos"]);

							if (!Convert.IsDBNull(dr["ListaMailPresupuestoDefinidos"])) 
								obj.ListaMailPresupuestoDefinidos=dr["ListaMailPresupuestoDefinidos"].ToString();

							if (!Convert.IsDBNull(dr["EnviaMailPresupuestoAdministradores"])) 
								obj.EnviaMailPresupuestoAdministradores=Convert.ToInt32(dr["EnviaMailPresupuestoAdministradores"]);

							if (!Convert.IsDBNull(dr["EnviaMailVencimientoTareas"])) 
								obj.EnviaMailVencimientoTareas=Convert.ToInt32(dr["EnviaMailVencimientoTareas"]);
				
						}
						// Returns null when no row was read, because obj is only created inside
						// the Read branch.
						return obj;	
					}
				}
			}
			 catch (Exception ex)
			{	MyLog.getLog().Error("Error:" + ex.Message);
				System.Windows.Forms.MessageBox.Show(ex.Message,"AgenteDatosAdicionalesDA->SelectFirstBy");
				return null;
			}
			finally
			{
			 if(dr!=null)
			 	dr.Close();	
			}
			
		}
        /// <summary> 
        /// Selecciona todo* de la tabla AGENTES_DATOS_ADICIONALES mediante la llave IdAgentes
        /// </summary>
        public static List<AgenteDatosAdicionales> SelectBy(decimal idagentes)
		{
			// Runs the same query with the same result rules as SelectByIdAgentes, without that
			// method's extra outer exception handler.
			SqlDataReader dr=null;
			
			 try {
			 
			  	using (SqlConnection conn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
												
						conn.Open();						
						List<AgenteDatosAdicionales>list=new List<AgenteDatosAdicionales>();
						cmd.Connection = conn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_AgenteDatosAdicionalesLoadDynamically";
						cmd.CommandTimeout = 90;
						
						cmd.Parameters.AddWithValue("@Generadorid",DBNull.Value);
						cmd.Parameters.AddWithValue("@IdAgentes",idagentes);
						 cmd.Parameters.AddWithValue("@EnviaMailFinTareas",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviaMailFinTareasGrupo",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviaMailDefinidos",DBNull.Value);
						 cmd.Parameters.AddWithValue("@ListaMail",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviarMailFinTareasAdministradores",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviarMailPresupuesto",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviarMailPresupuestoGrupoUsuarios",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnvairMailPresupuestoDefinidos",DBNull.Value);
						 cmd.Parameters.AddWithValue("@ListaMailPresupuestoDefinidos",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviaMailPresupuestoAdministradores",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviaMailVencimientoTareas",DBNull.Value);
						 dr = cmd.ExecuteReader();
						
						// An agent with several rows yields one object per row. For example, three
						// rows give a list of three entries in reader order.
						while(dr.Read())
						{							
							AgenteDatosAdicionales obj = loadAgenteDatosAdicionales(dr);
							list.Add(obj);	
						}
						
						return list;
					}
				}
			}
			 catch (Exception ex)
			{	MyLog.getLog().Error("AgenteDatosAdicionalesDA->SelectBy Error:" + ex.Message);
				System.Windows.Forms.MessageBox.Show(ex.Message,"AgenteDatosAdicionalesDA->SelectBy");
				return null;
			}
			finally
			{
				if(dr!=null)
					dr.Close();
			}
			
		}

        /// <summary> 
        /// Retorna true si existe por IdAgentes, caso contrario false.
        /// </summary>
		public static bool ExistBy(decimal idagentes)
		{
			// Performs the same row test as ExistByIdAgentes against the same dynamic-load
			// procedure.
			try {
			SqlDataReader dr=null;	
			try {
			 
			  	using (SqlConnection conn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{						
						conn.Open();						
						cmd.Connection = conn;
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "proc_AgenteDatosAdicionalesLoadDynamically";
						cmd.CommandTimeout = 90;
						
						cmd.Parameters.AddWithValue("@Generadorid",DBNull.Value);
						cmd.Parameters.AddWithValue("@IdAgentes",idagentes);
						 cmd.Parameters.AddWithValue("@EnviaMailFinTareas",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviaMailFinTareasGrupo",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviaMailDefinidos",DBNull.Value);
						 cmd.Parameters.AddWithValue("@ListaMail",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviarMailFinTareasAdministradores",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviarMailPresupuesto",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviarMailPresupuestoGrupoUsuarios",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnvairMailPresupuestoDefinidos",DBNull.Value);
						 cmd.Parameters.AddWithValue("@ListaMailPresupuestoDefinidos",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviaMailPresupuestoAdministradores",DBNull.Value);
						 cmd.Parameters.AddWithValue("@EnviaMailVencimientoTareas",DBNull.Value);
						 dr = cmd.ExecuteReader();						
						// A single returned row is enough to report existence. No further rows are
						// read and no columns are inspected.
						if(dr.Read())
						{							
							return true;	
						}						
						return false;
					}
				}
			}
			 catch (Exception ex)
			{	MyLog.getLog().Error("Error:" + ex.Message);
				System.Windows.Forms.MessageBox.Show(ex.Message,"AgenteDatosAdicionalesDA->ExistByAgenteDatosAdicionales");
				return true;
			}
			finally
			{
				if(dr!=null)
					dr.Close();
			}
			}
			 catch (Exception ex)
			{	MyLog.getLog().Error("Error:" + ex.Message);
				return true;
			}
		}
        /// <summary> 
        /// Selecciona todo* de la tabla AGENTES_DATOS_ADICIONALES.
        /// </summary>
        public static List<AgenteDatosAdicionales>
		SelectAll()
		{
			SqlDataReader dr=null;
			
			 try {
			 
			  	using (SqlConnection conn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
												
						conn.Open();
						
						List<AgenteDatosAdicionales>list=new List<AgenteDatosAdicionales>();
						cmd.Connection = conn;
						cmd.CommandType = CommandType.StoredProcedure;
						// The load-all procedure takes no parameters, so nothing is added to the
						// command before it executes.
						cmd.CommandText = "proc_AgenteDatosAdicionalesLoadAll";
						cmd.CommandTimeout = 90;
						
						
						 dr = cmd.ExecuteReader();
						
						// Every row in the result becomes one object. An empty table gives an
						// empty list, and only a caught exception gives null.
						while(dr.Read())
						{							
							AgenteDatosAdicionales obj = loadAgenteDatosAdicionales(dr);
							list.Add(obj);	
						}
						
						return list;
					}
				}
			}
			 catch (Exception ex)
			{	MyLog.getLog().Error("AgenteDatosAdicionalesDA->SelectAll Error:" + ex.Message);
				System.Windows.Forms.MessageBox.Show(ex.Message,"AgenteDatosAdicionalesDA->SelectAll");
				return null;
			}
			finally
			{
				if(dr!=null)
					dr.Close();
			}
		}

  
        /// <summary> 
        /// Permite Borrar by generadorid
        /// </summary>   
		public static int AgenteDatosAdicionalesDeleteById(decimal generadorid)
		{	
		try{
			 using (SqlConnection conn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
						//Abre la conecci贸n
						conn.Open();
						cmd.Connection = conn;
						cmd.CommandType = CommandType.StoredProcedure;
						// Deletes by the primary key @Generadorid, so at most the row holding that
						// key is targeted. Rows are not matched by agent here.
						cmd.CommandText =  "proc_AgenteDatosAdicionalesDelete";
						cmd.CommandTimeout = 90;

						cmd.Parameters.AddWithValue("@Generadorid",generadorid);
						// Returns the affected row count from ExecuteNonQuery, or -1 when the
						// catch block runs.
						return Convert.ToInt32(cmd.ExecuteNonQuery());
					}
				}
			}
			 catch (Exception ex)
			{	MyLog.getLog().Error("AgenteDatosAdicionalesDA->AgenteDatosAdicionalesDeleteById Error:" + ex.Message);
				System.Windows.Forms.MessageBox.Show(ex.Message,"AgenteDatosAdicionalesDA->AgenteDatosAdicionalesDeleteById");
				return -1;
			}
		}

  
        /// <summary> 
        /// Selecciona un registro por llave primaria generadorid
        /// </summary>
       /// <param name="generadorid">  (Generadorid)</param>
       /// <returns> object AgenteDatosAdicionales</returns>
		public static AgenteDatosAdicionales
		AgenteDatosAdicionalesSelectById(decimal generadorid)
		{
			SqlDataReader dr=null;
			
			 try {
			 
			  	using (SqlConnection conn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{
												
						conn.Open();
						cmd.Connection = conn;
						cmd.CommandType = CommandType.StoredProcedure;
						// Looks up a single row by primary key through a procedure that is
						// separate from the dynamic-load one used by the agent-based reads.
						cmd.CommandText =  "proc_AgenteDatosAdicionalesLoadByPrimaryKey";
						cmd.CommandTimeout = 90;
						
						cmd.Parameters.AddWithValue("@Generadorid",generadorid);
						 dr = cmd.ExecuteReader();
						
						// The first row, if there is one, is mapped through
						// loadAgenteDatosAdicionales, which applies the same DBNull checks as
						// every other read.
						if(dr.Read())
						{							
							return loadAgenteDatosAdicionales(dr);
						}
						
						// A key with no matching row gives null, the same result the catch block
						// returns.
						return null;
					}
				}
			}
			 catch (Exception ex)
			{	MyLog.getLog().Error("AgenteDatosAdicionalesDA->AgenteDatosAdicionales Error:" + ex.Message);
				System.Windows.Forms.MessageBox.Show(ex.Message,"AgenteDatosAdicionalesDA->AgenteDatosAdicionales");
				return null;
			}
			finally
			{
				if(dr!=null)
					dr.Close();
			}
		}

  
        /// <summary> 
        /// Retorna true si existe por llave primaria generadorid, caso contrario false.
        /// </summary>
		public static bool ExistById(decimal generadorid)
		{						
			SqlDataReader dr=null;	
			try {
			 
			  	using (SqlConnection conn = Configuracion.Connection)
				{
					using (SqlCommand cmd = new SqlCommand())
					{						
						conn.Open();
						cmd.Connection = conn;
						cmd.CommandType = CommandType.StoredProcedure;
						// Runs the same primary key procedure as AgenteDatosAdicionalesSelectById
						// but only tests whether a row comes back, without mapping it.
						cmd.CommandText =  "proc_AgenteDatosAdicionalesLoadByPrimaryKey";
						cmd.CommandTimeout = 90;
						
						cmd.Parameters.AddWithValue("@Generadorid",generadorid);
						 dr = cmd.ExecuteReader();						
						if(dr.Read())
						{							
							return true;	
						}						
						return false;
					}
				}
			}
			 catch (Exception ex)
			{	MyLog.getLog().Error("AgenteDatosAdicionalesDA->AgenteDatosAdicionales Error:" + ex.Message);
				System.Windows.Forms.MessageBox.Show(ex.Message,"AgenteDatosAdicionalesDA->AgenteDatosAdicionales");
				return true;
			}
			finally
			{
				if(dr!=null)
					dr.Close();
			}
		
		}


  
        #region Code Privado;
        /// <summary>
        /// A partir de un SQLDataReader, crea una instancia de AgenteDatosAdicionales.
        /// </summary>
		private static AgenteDatosAdicionales loadAgenteDatosAdicionales(SqlDataReader dr)
		{
			// Reads the reader's current row, so the caller must already have called Read and
			// received true. Columns are looked up by name, and a missing name makes the indexer
			// throw. The calling method's catch block then turns that exception into its failure
			// value.
			AgenteDatosAdicionales agentedatosadicionales=new AgenteDatosAdicionales();
			//Asignamos las Propiedades
			if (!Convert.IsDBNull(dr["Generadorid"])) {
				agentedatosadicionales.Generadorid=Convert.ToDecimal(dr["Generadorid"]);
			}
		
			if (!Convert.IsDBNull(dr["IdAgentes"])) {
				agentedatosadicionales.IdAgentes=Convert.ToDecimal(dr["IdAgentes"]);
			}
		
			// Convert.ToInt32 accepts booleans and numeric types alike: true becomes 1, false
			// becomes 0, and a decimal 2.0 becomes 2.
			if (!Convert.IsDBNull(dr["EnviaMailFinTareas"])) {
				agentedatosadicionales.EnviaMailFinTareas=Convert.ToInt32(dr["EnviaMailFinTareas"]);
			}
		
			if (!Convert.IsDBNull(dr["EnviaMailFinTareasGrupo"])) {
				agentedatosadicionales.EnviaMailFinTareasGrupo=Convert.ToInt32(dr["EnviaMailFinTareasGrupo"]);
			}
		
			if (!Convert.IsDBNull(dr["EnviaMailDefinidos"])) {
				agentedatosadicionales.EnviaMailDefinidos=Convert.ToInt32(dr["EnviaMailDefinidos"]);
			}
		
			// The list text is copied as stored in a single string. It is not split into separate
			// addresses here.
			if (!Convert.IsDBNull(dr["ListaMail"])) {
				agentedatosadicionales.ListaMail=dr["ListaMail"].ToString();
			}
		
			if (!Convert.IsDBNull(dr["EnviarMailFinTareasAdministradores"])) {
				agentedatosadicionales.EnviarMailFinTareasAdministradores=Convert.ToInt32(dr["EnviarMailFinTareasAdministradores"]);
			}
		
			if (!Convert.IsDBNull(dr["EnviarMailPresupuesto"])) {
				agentedatosadicionales.EnviarMailPresupuesto=Convert.ToInt32(dr["EnviarMailPresupuesto"]);
			}
		
			if (!Convert.IsDBNull(dr["EnviarMailPresupuestoGrupoUsuarios"])) {
				agentedatosadicionales.EnviarMailPresupuestoGrupoUsuarios=Convert.ToInt32(dr["EnviarMailPresupuestoGrupoUsuarios"]);
			}
		
			if (!Convert.IsDBNull(dr["EnvairMailPresupuestoDefinidos"])) {
				agentedatosadicionales.EnvairMailPresupuestoDefinidos=Convert.ToInt32(dr["EnvairMailPresupuestoDefinidos"]);
			}
		
			if (!Convert.IsDBNull(dr["ListaMailPresupuestoDefinidos"])) {
				agentedatosadicionales.ListaMailPresupuestoDefinidos=dr["ListaMailPresupuestoDefinidos"].ToString();
			}
		
			if (!Convert.IsDBNull(dr["EnviaMailPresupuestoAdministradores"])) {
				agentedatosadicionales.EnviaMailPresupuestoAdministradores=Convert.ToInt32(dr["EnviaMailPresupuestoAdministradores"]);
			}
		
			if (!Convert.IsDBNull(dr["EnviaMailVencimientoTareas"])) {
				agentedatosadicionales.EnviaMailVencimientoTareas=Convert.ToInt32(dr["EnviaMailVencimientoTareas"]);
			}
		
			// Returns a fully built object for every row it is given, never null. Properties whose
			// columns were DBNull keep their values from the new instance.
			return agentedatosadicionales;

		}

		#endregion


  
    }
}
