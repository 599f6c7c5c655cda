/*
 * Maps rows of the SeguimientoEstampillas table to SeguimientoEstampillas entities and back.
 * Inserts, updates, deletes and key lookups go through stored procedures named
 * sp_SeguimientoEstampillas*, while the alert and date-range queries use inline SQL text. Every
 * query that returns entities builds them through loadSeguimientoEstampillas, so each result set
 * it reads must expose all seventeen columns that method reads by name. Each method that talks to
 * the database gets its command from the DaoBase helpers, routes exceptions to setError, returns a
 * fallback (-1, null, false or the list built so far), and ends with closeConnection, closeCmd,
 * closeDataReader where a reader exists, then checkOK. insertUpdate differs: it copies tracking
 * fields into a SeguimientoEstampillasDatos record found by DESPACHO through SqlFactoryDA, and
 * logs failures through Logger instead.
 */
#region

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Privenex.Util.Crud;
using Privenex.Persistence.Connection;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.Util.Log;
using Privenex.DAO.Seguimiento.Factory;

#endregion 

namespace Privenex.DAO.Seguimiento.DA
{
	/// <summary>
	/// Summary description for SeguimientoEstampillasDA.
	///  Data Access
	/// </summary>
	public class SeguimientoEstampillasDA : DaoBase {

        /// <summary>
        /// Sends every entity property to sp_SeguimientoEstampillasInsert and reads the procedure's
        /// RETURN status through a ReturnValue parameter. A positive status counts as failure: it
        /// is logged and turned into -1. Zero or a negative status is returned unchanged, so a
        /// status of 0 gives 0 and a status of 3 gives -1. A null argument throws inside the try
        /// block, so it also ends in setError and -1.
        /// </summary>
        public int insert(SeguimientoEstampillas seguimientoestampillas)
		{
			SqlCommand command = null;
			try 
			{
				command = getSqlCommandSP("sp_SeguimientoEstampillasInsert");
				// A property that is null gives a parameter whose Value is null, which ADO.NET
				// sends as not supplied, so the procedure must declare a default for it or the
				// call throws into the catch block.
				command.Parameters.AddWithValue( "@Id",seguimientoestampillas.Id);
				command.Parameters.AddWithValue( "@Carpeta",seguimientoestampillas.Carpeta);
				command.Parameters.AddWithValue( "@Cliente",seguimientoestampillas.Cliente);
				command.Parameters.AddWithValue( "@VuestraReferencia",seguimientoestampillas.VuestraReferencia);
				command.Parameters.AddWithValue( "@DESPACHO",seguimientoestampillas.DESPACHO);
				command.Parameters.AddWithValue( "@FechaOficializacion",seguimientoestampillas.FechaOficializacion);
				command.Parameters.AddWithValue( "@COMPRADOR_VENDEDOR",seguimientoestampillas.COMPRADOR_VENDEDOR);
				command.Parameters.AddWithValue( "@LugarDeEstampillado",seguimientoestampillas.LugarDeEstampillado);
				command.Parameters.AddWithValue( "@FechaLiberacionPlaza",seguimientoestampillas.FechaLiberacionPlaza);
				command.Parameters.AddWithValue( "@FechaSolicitud",seguimientoestampillas.FechaSolicitud);
				command.Parameters.AddWithValue( "@FechaDeRetiro",seguimientoestampillas.FechaDeRetiro);
				command.Parameters.AddWithValue( "@FechaSolicitudFinalizacion",seguimientoestampillas.FechaSolicitudFinalizacion);
				command.Parameters.AddWithValue( "@Urgente",seguimientoestampillas.Urgente);
				command.Parameters.AddWithValue( "@FechaDeFinalizacion",seguimientoestampillas.FechaDeFinalizacion);
				command.Parameters.AddWithValue( "@SendMailAlertaNuevaGarantia",seguimientoestampillas.SendMailAlertaNuevaGarantia);
				command.Parameters.AddWithValue( "@SendMailAlertaSolicitudEstampilla",seguimientoestampillas.SendMailAlertaSolicitudEstampilla);
				command.Parameters.AddWithValue( "@SendMailAlertaFinalizacion",seguimientoestampillas.SendMailAlertaFinalizacion);
				// With ReturnValue direction the parameter carries the procedure's RETURN status
				// instead of an input. Its name is not matched against the procedure's parameters,
				// and its Value is only filled once the command has run.
				SqlParameter parameterReturn = command.Parameters.Add("@Return", System.Data.SqlDbType.Int);
		
				parameterReturn.Direction = System.Data.ParameterDirection.ReturnValue;
                command.ExecuteNonQuery();
                // Convert.ToInt32 turns a null Value into 0, which takes the success path below.
                if (Convert.ToInt32(parameterReturn.Value) > 0)
                {
                    Logger.Error("Error");
                    return -1;
                }
                // Reaching this line means the status is 0 or negative, and that same value goes
                // back to the caller; the finally block still runs after this return.
                return Convert.ToInt32(parameterReturn.Value);
			}
			catch (Exception exception) 
			{
					setError(exception, _message);
			}
			finally 
			{
				// These calls run whether the try block returned or the catch block finished, and
				// checkOK always comes after the closing calls.
				closeConnection();
				closeCmd(command);
				checkOK();
			}
			// Only reached after the catch block, because every path through the try block
			// returns.
			return -1;
		}
		
		/// <summary>
		/// Sends the same seventeen values to sp_SeguimientoEstampillasUpdate. Unlike insert, no
		/// ReturnValue parameter is read: the result is the count ExecuteNonQuery reports, or -1
		/// once an exception has gone to setError. A caller checking whether the Id matched a row
		/// must look at that count.
		/// </summary>
		public int update(SeguimientoEstampillas seguimientoestampillas)
		{
			SqlCommand command = null;
			try 
			{
				command = getSqlCommandSP("sp_SeguimientoEstampillasUpdate");	
				command.Parameters.AddWithValue( "@Id",seguimientoestampillas.Id);
				command.Parameters.AddWithValue( "@Carpeta",seguimientoestampillas.Carpeta);
				command.Parameters.AddWithValue( "@Cliente",seguimientoestampillas.Cliente);
				command.Parameters.AddWithValue( "@VuestraReferencia",seguimientoestampillas.VuestraReferencia);
				command.Parameters.AddWithValue( "@DESPACHO",seguimientoestampillas.DESPACHO);
				command.Parameters.AddWithValue( "@FechaOficializacion",seguimientoestampillas.FechaOficializacion);
				command.Parameters.AddWithValue( "@COMPRADOR_VENDEDOR",seguimientoestampillas.COMPRADOR_VENDEDOR);
				command.Parameters.AddWithValue( "@LugarDeEstampillado",seguimientoestampillas.LugarDeEstampillado);
				command.Parameters.AddWithValue( "@FechaLiberacionPlaza",seguimientoestampillas.FechaLiberacionPlaza);
				command.Parameters.AddWithValue( "@FechaSolicitud",seguimientoestampillas.FechaSolicitud);
				command.Parameters.AddWithValue( "@FechaDeRetiro",seguimientoestampillas.FechaDeRetiro);
				command.Parameters.AddWithValue( "@FechaSolicitudFinalizacion",seguimientoestampillas.FechaSolicitudFinalizacion);
				command.Parameters.AddWithValue( "@Urgente",seguimientoestampillas.Urgente);
				command.Parameters.AddWithValue( "@FechaDeFinalizacion",seguimientoestampillas.FechaDeFinalizacion);
				command.Parameters.AddWithValue( "@SendMailAlertaNuevaGarantia",seguimientoestampillas.SendMailAlertaNuevaGarantia);
				command.Parameters.AddWithValue( "@SendMailAlertaSolicitudEstampilla",seguimientoestampillas.SendMailAlertaSolicitudEstampilla);
				command.Parameters.AddWithValue( "@SendMailAlertaFinalizacion",seguimientoestampillas.SendMailAlertaFinalizacion);
				
				// Returning here still passes through the finally block, so the connection and
				// command are closed before the count reaches the caller.
				return command.ExecuteNonQuery();			 
			}
			catch (Exception exception) 
			{
					setError(exception, _message);
			}
			finally 
			{
				closeConnection();
				closeCmd(command);
				checkOK();
			}
			return -1;
		}

		
		public List<SeguimientoEstampillas> selectBy(ICRUD form)
		{
			if (form==null)
				return selectAll();

			if (form.getID()!= -1 || form.getID2()!= -1 )
				return selectAll();
			
			return  selectAll();

		}
				
		public static List<SeguimientoEstampillas> selectBy (int id1 , int id2 )
		{

			return null;
		}
		
		/// <summary>
		/// Inserts a record through the same stored procedure as insert and returns an entity built
		/// from the arguments. The entity is null when the stored procedure's return value is
		/// positive or an exception was thrown.
		/// </summary>
		public SeguimientoEstampillas create(
     		int id,
     		String carpeta,
     		String cliente,
     		String vuestrareferencia,
     		String despacho,
     		 DateTime fechaoficializacion,
     		String comprador_vendedor,
     		String lugardeestampillado,
     		 DateTime fechaliberacionplaza,
     		 DateTime fechasolicitud,
     		 DateTime fechaderetiro,
     		 DateTime fechasolicitudfinalizacion,
     		int urgente,
     		 DateTime fechadefinalizacion,
     		int sendmailalertanuevagarantia,
     		int sendmailalertasolicitudestampilla,
     		int sendmailalertafinalizacion
		) 
		{
			// The arguments go to the procedure as given. A DateTime argument left at
			// DateTime.MinValue is below the range of the SQL datetime type that AddWithValue
			// infers for DateTime, so ExecuteNonQuery throws and the method returns null through
			// the catch block.
			SqlCommand command = null;
			try 
			{
				command = getSqlCommandSP("sp_SeguimientoEstampillasInsert");
				command.Parameters.AddWithValue("@Id",id);
				command.Parameters.AddWithValue("@Carpeta",carpeta);
				command.Parameters.AddWithValue("@Cliente",cliente);
				command.Parameters.AddWithValue("@VuestraReferencia",vuestrareferencia);
				command.Parameters.AddWithValue("@DESPACHO",despacho);
				command.Parameters.AddWithValue("@FechaOficializacion",fechaoficializacion);
				command.Parameters.AddWithValue("@COMPRADOR_VENDEDOR",comprador_vendedor);
				command.Parameters.AddWithValue("@LugarDeEstampillado",lugardeestampillado);
				command.Parameters.AddWithValue("@FechaLiberacionPlaza",fechaliberacionplaza);
				command.Parameters.AddWithValue("@FechaSolicitud",fechasolicitud);
				command.Parameters.AddWithValue("@FechaDeRetiro",fechaderetiro);
				command.Parameters.AddWithValue("@FechaSolicitudFinalizacion",fechasolicitudfinalizacion);
				command.Parameters.AddWithValue("@Urgente",urgente);
				command.Parameters.AddWithValue("@FechaDeFinalizacion",fechadefinalizacion);
				command.Parameters.AddWithValue("@SendMailAlertaNuevaGarantia",sendmailalertanuevagarantia);
				command.Parameters.AddWithValue("@SendMailAlertaSolicitudEstampilla",sendmailalertasolicitudestampilla);
				command.Parameters.AddWithValue("@SendMailAlertaFinalizacion",sendmailalertafinalizacion);
				SqlParameter parameterReturn = command.Parameters.Add("@Return", System.Data.SqlDbType.Int);
		
				parameterReturn.Direction = System.Data.ParameterDirection.ReturnValue;
				command.ExecuteNonQuery();
				// Same rule as insert: a positive RETURN status is logged and reported as null,
				// while zero or a negative status counts as success.
				if (Convert.ToInt32(parameterReturn.Value) > 0)
				{
					Logger.Error("Error");
					return null;
				}
                // The entity is filled from the arguments and not read back from the table, so it
                // holds exactly what the caller passed.
                SeguimientoEstampillas seguimientoestampillas = new SeguimientoEstampillas();
				seguimientoestampillas.Id=id;
				seguimientoestampillas.Carpeta=carpeta;
				seguimientoestampillas.Cliente=cliente;
				seguimientoestampillas.VuestraReferencia=vuestrareferencia;
				seguimientoestampillas.DESPACHO=despacho;
				seguimientoestampillas.FechaOficializacion=(fechaoficializacion);
				seguimientoestampillas.COMPRADOR_VENDEDOR=comprador_vendedor;
				seguimientoestampillas.LugarDeEstampillado=lugardeestampillado;
				seguimientoestampillas.FechaLiberacionPlaza=(fechaliberacionplaza);
				seguimientoestampillas.FechaSolicitud=(fechasolicitud);
				seguimientoestampillas.FechaDeRetiro=(fechaderetiro);
				seguimientoestampillas.FechaSolicitudFinalizacion=(fechasolicitudfinalizacion);
				seguimientoestampillas.Urgente=urgente;
				seguimientoestampillas.FechaDeFinalizacion=(fechadefinalizacion);
				seguimientoestampillas.SendMailAlertaNuevaGarantia=sendmailalertanuevagarantia;
				seguimientoestampillas.SendMailAlertaSolicitudEstampilla=sendmailalertasolicitudestampilla;
				seguimientoestampillas.SendMailAlertaFinalizacion=sendmailalertafinalizacion;
				return seguimientoestampillas;
			}
			catch (Exception exception) 
			{
				setError(exception, _message);
				return null;
			}
			finally 
			{
				closeConnection();
				closeCmd(command);
				checkOK();
			}
		}
			
		/// <summary>
		/// Passes all seventeen values to sp_SeguimientoEstampillasLoadDynamically and maps each
		/// returned row through loadSeguimientoEstampillas; how those values filter the rows is
		/// decided by the procedure. The returned list is never null: if reading fails part-way,
		/// the rows already added stay in it. An empty or short list can therefore follow either
		/// few matches or an error recorded by setError.
		/// </summary>
		public List<SeguimientoEstampillas> selectBy(

			int id,
			String carpeta,
			String cliente,
			String vuestrareferencia,
			String despacho,
			 DateTime fechaoficializacion,
			String comprador_vendedor,
			String lugardeestampillado,
			 DateTime fechaliberacionplaza,
			 DateTime fechasolicitud,
			 DateTime fechaderetiro,
			 DateTime fechasolicitudfinalizacion,
			int urgente,
			 DateTime fechadefinalizacion,
			int sendmailalertanuevagarantia,
			int sendmailalertasolicitudestampilla,
			int sendmailalertafinalizacion		)
		{
			// dr and command start as null so they are definitely assigned when the finally block
			// passes them on, even if getSqlCommandSP or ExecuteReader throws first.
			SqlDataReader dr = null;
			SqlCommand command = null;
			List<SeguimientoEstampillas> listaseguimientoestampillas = new List<SeguimientoEstampillas>();
			try 
			{
				command = getSqlCommandSP("sp_SeguimientoEstampillasLoadDynamically");
				command.Parameters.AddWithValue("@Id", id);
				command.Parameters.AddWithValue("@Carpeta", carpeta);
				command.Parameters.AddWithValue("@Cliente", cliente);
				command.Parameters.AddWithValue("@VuestraReferencia", vuestrareferencia);
				command.Parameters.AddWithValue("@DESPACHO", despacho);
				command.Parameters.AddWithValue("@FechaOficializacion", fechaoficializacion);
				command.Parameters.AddWithValue("@COMPRADOR_VENDEDOR", comprador_vendedor);
				command.Parameters.AddWithValue("@LugarDeEstampillado", lugardeestampillado);
				command.Parameters.AddWithValue("@FechaLiberacionPlaza", fechaliberacionplaza);
				command.Parameters.AddWithValue("@FechaSolicitud", fechasolicitud);
				command.Parameters.AddWithValue("@FechaDeRetiro", fechaderetiro);
				command.Parameters.AddWithValue("@FechaSolicitudFinalizacion", fechasolicitudfinalizacion);
				command.Parameters.AddWithValue("@Urgente", urgente);
				command.Parameters.AddWithValue("@FechaDeFinalizacion", fechadefinalizacion);
				command.Parameters.AddWithValue("@SendMailAlertaNuevaGarantia", sendmailalertanuevagarantia);
				command.Parameters.AddWithValue("@SendMailAlertaSolicitudEstampilla", sendmailalertasolicitudestampilla);
				command.Parameters.AddWithValue("@SendMailAlertaFinalizacion", sendmailalertafinalizacion);		  
				dr = command.ExecuteReader();
				while (dr.Read()) 
				{
					SeguimientoEstampillas seguimientoestampillas = loadSeguimientoEstampillas(dr);
					listaseguimientoestampillas.Add(seguimientoestampillas);
				}
				return listaseguimientoestampillas;
			}
			catch (Exception exception) 
			{
				setError(exception, _message);
				return listaseguimientoestampillas;
			}
			finally 
			{
				closeConnection();
				closeCmd(command);
				closeDataReader(dr);
				checkOK();
			}
		}

        /// <summary>
        /// Reads every row sp_SeguimientoEstampillasLoadAll returns and keeps them in the order
        /// received. Like the filtered selectBy, a failure returns the list built so far instead of
        /// null, so callers need no null check on this result.
        /// </summary>
        public List<SeguimientoEstampillas> selectAll()
		{
			SqlDataReader dr = null;
			SqlCommand command = null;
			List<SeguimientoEstampillas> listaseguimientoestampillas = new List<SeguimientoEstampillas>();
			try 
			{
				command = getSqlCommandSP("sp_SeguimientoEstampillasLoadAll");
				dr = command.ExecuteReader();
				while (dr.Read()) 
				{
					SeguimientoEstampillas seguimientoestampillas = loadSeguimientoEstampillas(dr);
					listaseguimientoestampillas.Add(seguimientoestampillas);
				}
                return listaseguimientoestampillas;
			}
			catch (Exception exception) 
			{
				setError(exception, _message);
				return listaseguimientoestampillas;
			}
			finally 
			{
				closeConnection();
				closeCmd(command);
				closeDataReader(dr);
				checkOK();
			}
		}
		
		/// <summary>
		/// Runs sp_SeguimientoEstampillasDelete for the given key and returns the count
		/// ExecuteNonQuery reports. retorno starts at -1 so that an exception, which skips the
		/// assignment, still yields -1 after the finally block.
		/// </summary>
		public int deleteById(
     		int id) 
		{
			SqlCommand command = null;
			int retorno = -1;
			try 
			{
				command = getSqlCommandSP("sp_SeguimientoEstampillasDelete");
				command.Parameters.AddWithValue("@Id",id);

				retorno = command.ExecuteNonQuery();
			}
			catch (Exception exception) 
			{
				setError(exception, _message);
			}
			finally 
			{
				closeConnection();
				closeCmd(command);
				checkOK();
			}
			return retorno;
		}
		
		
		
		/// <summary>
		/// Deletes through the same procedure as deleteById and sends only the entity's Id, never
		/// its other properties. A null entity throws inside the try block, so setError records it
		/// and the method returns -1.
		/// </summary>
		public int delete(SeguimientoEstampillas seguimientoestampillas) 
		{
			SqlCommand command = null;
			int retorno = -1;
			try 
			{
				command = getSqlCommandSP("sp_SeguimientoEstampillasDelete");
				command.Parameters.AddWithValue("@Id",seguimientoestampillas.Id);
				retorno = command.ExecuteNonQuery();
			}
			catch (Exception exception) 
			{
				setError(exception, _message);
			}
			finally 
			{
				closeConnection();
				closeCmd(command);
				checkOK();
			}
			return retorno;
		}
		
		/// <summary>
		/// Maps at most one row from sp_SeguimientoEstampillasLoadByPrimaryKey: only the first row
		/// is read and any further rows are ignored. Null comes back both when no row matches and
		/// when an exception was recorded, so the return value alone cannot tell those cases apart.
		/// </summary>
		public SeguimientoEstampillas selectById(int id) 
		{
			SqlDataReader dr = null;
			SqlCommand command = null;
			try 
			{
				command = getSqlCommandSP("sp_SeguimientoEstampillasLoadByPrimaryKey");
				command.Parameters.AddWithValue("@Id", id);
				dr = command.ExecuteReader();				
				if (dr.Read()) 
				{
					// The entity is built completely before the return hands control to the
					// finally block that closes the reader.
					return loadSeguimientoEstampillas(dr);
				}
                return null;
			}
			catch (Exception exception) 
			{
				setError(exception, _message);
				return null;
			}
			finally 
			{
				closeConnection();
				closeCmd(command);
				closeDataReader(dr);
				checkOK();
			}
			
		}
				
        /// <summary>
        /// Runs the same lookup procedure as selectById but only checks whether a first row exists,
        /// without mapping any columns. An exception also yields false, so false means either no
        /// matching row or a failed query.
        /// </summary>
        public bool existById(int id)
        {
            SqlDataReader dr = null;
            SqlCommand command = null;
            try
            {
                command = getSqlCommandSP("sp_SeguimientoEstampillasLoadByPrimaryKey");
                command.Parameters.AddWithValue("@Id", id);
                dr = command.ExecuteReader();
                if (dr.Read())
                {
                    return  true;
                }
                return false;
            }
            catch (Exception exception)
            {
                setError(exception, _message);
                return false;
            }
            finally
            {
                closeConnection();
                closeCmd(command);
                closeDataReader(dr);
                checkOK();
            }

        }
				
		/// <summary>
		/// Builds an entity from the reader's current row, so the caller must already have called
		/// Read and got true. Each column is looked up by name, and a name missing from the result
		/// set makes the indexer throw IndexOutOfRangeException, which ends in the calling method's
		/// catch block. A DBNull column is skipped, leaving that property at whatever a new
		/// SeguimientoEstampillas holds.
		/// </summary>
		public SeguimientoEstampillas loadSeguimientoEstampillas(SqlDataReader dr) 
		{
			SeguimientoEstampillas seguimientoestampillas = new SeguimientoEstampillas();
			// Integer columns go through Convert.ToInt32, date columns through Convert.ToDateTime
			// and text columns through ToString. A stored value that does not convert throws,
			// which stops the whole calling query, not just this row.
			if (!Convert.IsDBNull(dr["Id"]))
			seguimientoestampillas.Id = Convert.ToInt32(dr["Id"]);	
			if (!Convert.IsDBNull(dr["Carpeta"]))
			seguimientoestampillas.Carpeta = dr["Carpeta"].ToString();	
			if (!Convert.IsDBNull(dr["Cliente"]))
			seguimientoestampillas.Cliente = dr["Cliente"].ToString();	
			if (!Convert.IsDBNull(dr["VuestraReferencia"]))
			seguimientoestampillas.VuestraReferencia = dr["VuestraReferencia"].ToString();	
			if (!Convert.IsDBNull(dr["DESPACHO"]))
			seguimientoestampillas.DESPACHO = dr["DESPACHO"].ToString();	
			if (!Convert.IsDBNull(dr["FechaOficializacion"]))
			seguimientoestampillas.FechaOficializacion = Convert.ToDateTime(dr["FechaOficializacion"]);	
			if (!Convert.IsDBNull(dr["COMPRADOR_VENDEDOR"]))
			seguimientoestampillas.COMPRADOR_VENDEDOR = dr["COMPRADOR_VENDEDOR"].ToString();	
			if (!Convert.IsDBNull(dr["LugarDeEstampillado"]))
			seguimientoestampillas.LugarDeEstampillado = dr["LugarDeEstampillado"].ToString();	
			if (!Convert.IsDBNull(dr["FechaLiberacionPlaza"]))
			seguimientoestampillas.FechaLiberacionPlaza = Convert.ToDateTime(dr["FechaLiberacionPlaza"]);	
			if (!Convert.IsDBNull(dr["FechaSolicitud"]))
			seguimientoestampillas.FechaSolicitud = Convert.ToDateTime(dr["FechaSolicitud"]);	
			if (!Convert.IsDBNull(dr["FechaDeRetiro"]))
			seguimientoestampillas.FechaDeRetiro = Convert.ToDateTime(dr["FechaDeRetiro"]);	
			if (!Convert.IsDBNull(dr["FechaSolicitudFinalizacion"]))
			seguimientoestampillas.FechaSolicitudFinalizacion = Convert.ToDateTime(dr["FechaSolicitudFinalizacion"]);	
			if (!Convert.IsDBNull(dr["Urgente"]))
			seguimientoestampillas.Urgente = Convert.ToInt32(dr["Urgente"]);	
			if (!Convert.IsDBNull(dr["FechaDeFinalizacion"]))
			seguimientoestampillas.FechaDeFinalizacion = Convert.ToDateTime(dr["FechaDeFinalizacion"]);	
			if (!Convert.IsDBNull(dr["SendMailAlertaNuevaGarantia"]))
			seguimientoestampillas.SendMailAlertaNuevaGarantia = Convert.ToInt32(dr["SendMailAlertaNuevaGarantia"]);	
			if (!Convert.IsDBNull(dr["SendMailAlertaSolicitudEstampilla"]))
			seguimientoestampillas.SendMailAlertaSolicitudEstampilla = Convert.ToInt32(dr["SendMailAlertaSolicitudEstampilla"]);	
			if (!Convert.IsDBNull(dr["SendMailAlertaFinalizacion"]))
			seguimientoestampillas.SendMailAlertaFinalizacion = Convert.ToInt32(dr["SendMailAlertaFinalizacion"]);	
			return seguimientoestampillas;
		}

        /// <summary>
        /// Copies an entity's tracking fields into the SeguimientoEstampillasDatos record that
        /// shares its DESPACHO value. It inserts a new record when the lookup returns null and
        /// updates the found one otherwise. Only DESPACHO, FechaLiberacionPlaza, FechaSolicitud,
        /// FechaDeRetiro, FechaSolicitudFinalizacion, Urgente, FechaDeFinalizacion and the three
        /// mail flags are copied. Exceptions are written with Logger.Error and go no further, and
        /// the method returns nothing.
        /// </summary>
        public void insertUpdate(SeguimientoEstampillas seguimientoEstampillas)
        {
            try
            {
                // DESPACHO is the only lookup key, so two entities with the same DESPACHO write to
                // one record, and the later call replaces the fields set by the earlier one.
                SeguimientoEstampillasDatos seguimientoEstampillasDatos = SqlFactoryDA.getSeguimientoEstampillasDatosDA().selectByDespacho(seguimientoEstampillas.DESPACHO);
                // The flag is set before the fields are copied, because afterwards the object is
                // never null and the insert case could no longer be recognised.
                bool insert = false;
                if (seguimientoEstampillasDatos == null)
                {
                    seguimientoEstampillasDatos =  new SeguimientoEstampillasDatos();
                    insert = true;
                }

                seguimientoEstampillasDatos.Despacho = seguimientoEstampillas.DESPACHO;
                seguimientoEstampillasDatos.Despacho = seguimientoEstampillas.DESPACHO;
                seguimientoEstampillasDatos.FechaLiberacionPlaza = seguimientoEstampillas.FechaLiberacionPlaza;
                seguimientoEstampillasDatos.FechaSolicitud = seguimientoEstampillas.FechaSolicitud;
                seguimientoEstampillasDatos.FechaDeRetiro = seguimientoEstampillas.FechaDeRetiro;
                seguimientoEstampillasDatos.FechaSolicitudFinalizacion = seguimientoEstampillas.FechaSolicitudFinalizacion;
                seguimientoEstampillasDatos.Urgente = seguimientoEstampillas.Urgente;
                seguimientoEstampillasDatos.FechaDeFinalizacion = seguimientoEstampillas.FechaDeFinalizacion;
                seguimientoEstampillasDatos.SendMailAlertaNuevaGarantia = seguimientoEstampillas.SendMailAlertaNuevaGarantia;
                seguimientoEstampillasDatos.SendMailAlertaSolicitudEstampilla = seguimientoEstampillas.SendMailAlertaSolicitudEstampilla;
                seguimientoEstampillasDatos.SendMailAlertaFinalizacion = seguimientoEstampillas.SendMailAlertaFinalizacion;
                // Which write runs depends only on the lookup result, and the value returned by
                // insert or update is not inspected.
                if (insert) SqlFactoryDA.getSeguimientoEstampillasDatosDA().insert(seguimientoEstampillasDatos);
                else SqlFactoryDA.getSeguimientoEstampillasDatosDA().update(seguimientoEstampillasDatos);

            }
            catch (Exception exception)
            {
                Logger.Error(exception.ToString());
            }
            finally
            {
            }
        }

        /// <summary>
        /// Selects through inline SQL the rows whose SendMailAlertaNuevaGarantia is 0. A row
        /// holding NULL in that column is left out, because NULL = 0 is never true in SQL. Unlike
        /// selectAll, an exception returns null instead of the partial list, so callers need a null
        /// check.
        /// </summary>
        public List<SeguimientoEstampillas> selectByOficializados()
        {
            SqlDataReader dr = null;
            SqlCommand command = null;
            List<SeguimientoEstampillas> lstSeguimientoEstampillas = new List<SeguimientoEstampillas>();
            try
            {
                // SeguimientoEstampillas.* returns every column of the table, which
                // loadSeguimientoEstampillas needs because it reads all seventeen by name.
                string query = "SELECT SeguimientoEstampillas.* FROM SeguimientoEstampillas " +
                                " WHERE (SendMailAlertaNuevaGarantia = 0 )";
                command = getSqlCommandText(query);
                dr = command.ExecuteReader();
                while (dr.Read())
                {
                    SeguimientoEstampillas seguimientoestampillas = loadSeguimientoEstampillas(dr);
                    lstSeguimientoEstampillas.Add(seguimientoestampillas);
                }
                return lstSeguimientoEstampillas;
            }
            catch (Exception exception)
            {
                setError(exception, _message);
                return null;
            }
            finally
            {
                closeConnection();
                closeCmd(command);
                closeDataReader(dr);
                checkOK();
            }
        }

        /// <summary>
        /// Returns rows whose SendMailAlertaSolicitudEstampilla is 0 and whose FechaSolicitud is
        /// filled in. A row with the flag at 0 but no FechaSolicitud stays out until that date is
        /// set. Errors return null, as in selectByOficializados.
        /// </summary>
        public List<SeguimientoEstampillas> selectByCargaFechaSolicitudEstampilla()
        {
            SqlDataReader dr = null;
            SqlCommand command = null;
            List<SeguimientoEstampillas> lstSeguimientoEstampillas = new List<SeguimientoEstampillas>();
            try
            {
                string query = "SELECT * FROM SeguimientoEstampillas " + 
                                " WHERE  SendMailAlertaSolicitudEstampilla = 0 and FechaSolicitud is not null ";
                command = getSqlCommandText(query);
                dr = command.ExecuteReader();
                while (dr.Read())
                {
                    SeguimientoEstampillas seguimientoestampillas = loadSeguimientoEstampillas(dr);
                    lstSeguimientoEstampillas.Add(seguimientoestampillas);
                }
                return lstSeguimientoEstampillas;
            }
            catch (Exception exception)
            {
                setError(exception, _message);
                return null;
            }
            finally
            {
                closeConnection();
                closeCmd(command);
                closeDataReader(dr);
                checkOK();
            }
        }

        /// <summary>
        /// Returns rows whose SendMailAlertaFinalizacion is still 0 and that have a
        /// FechaDeFinalizacion. dbo.getCantidadDiasHabiles, counted from the server's current time
        /// to FechaDeFinalizacion, must also be above 0 and at most the configured threshold.
        /// Errors return null.
        /// </summary>
        public List<SeguimientoEstampillas> selectBySendMails()
        {
            SqlDataReader dr = null;
            SqlCommand command = null;
            List<SeguimientoEstampillas> lstSeguimientoEstampillas = new List<SeguimientoEstampillas>();
            try
            {

                // The threshold is read with getStringValue from the configuration entry
                // txtDiasAlertaVencimientoEstampillas, with "5" as the second argument, and stays
                // a string.
                string diasAlertaVencimientoEstampilla = SqlFactoryDA.getParametrosConfiguracionDA().getStringValue("txtDiasAlertaVencimientoEstampillas", "5");
                // With a threshold of 5, a row whose count is 1 through 5 qualifies, while a count
                // of 0 or less, or of 6, leaves it out. The function is called once for each
                // bound.
                string query = "SELECT * FROM SeguimientoEstampillas" +
                                " WHERE SendMailAlertaFinalizacion = 0 AND" +
                                "        FechaDeFinalizacion IS NOT NULL AND" +
                                "        dbo.getCantidadDiasHabiles( getdate(), FechaDeFinalizacion) <= @diasAlerta AND" +
                                "        dbo.getCantidadDiasHabiles( getdate(), FechaDeFinalizacion) > 0 ";
                                
                command = getSqlCommandText(query);
                // The threshold travels as a parameter instead of being joined into the text. A
                // null value becomes DBNull.Value, and since a comparison with NULL is never true,
                // the query would then return no rows.
                command.Parameters.AddWithValue("@diasAlerta", (object)diasAlertaVencimientoEstampilla ?? DBNull.Value);
                dr = command.ExecuteReader();
                while (dr.Read())
                {
                    SeguimientoEstampillas seguimientoestampillas = loadSeguimientoEstampillas(dr);
                    lstSeguimientoEstampillas.Add(seguimientoestampillas);
                }
                return lstSeguimientoEstampillas;
            }
            catch (Exception exception)
            {
                setError(exception, _message);
                return null;
            }
            finally
            {
                closeConnection();
                closeCmd(command);
                closeDataReader(dr);
                checkOK();
            }
        }

        /// <summary>
        /// Returns rows whose FechaOficializacion lies between finicio and ffin, with both ends
        /// included, as BETWEEN does. If finicio is later than ffin, no row matches. If the column
        /// stores times of day, an ffin at midnight leaves out later rows on that last day. On
        /// error the rows read so far come back instead of null.
        /// </summary>
        public List<SeguimientoEstampillas> selectPendientes(DateTime finicio, DateTime ffin, int finalizado, int Urgente)
        {
            SqlDataReader dr = null;
            SqlCommand command = null;
            List<SeguimientoEstampillas> lstSeguimientoEstampillas = new List<SeguimientoEstampillas>();
            try
            {
                                    
                string query = "SELECT * FROM SeguimientoEstampillas" +
                                " WHERE " +
                                " (  FechaOficializacion  between @finicio and @ffin)";

                command = getSqlCommandText(query);
                command.Parameters.AddWithValue("@finicio", finicio);
                command.Parameters.AddWithValue("@ffin", ffin);

                dr = command.ExecuteReader();
                while (dr.Read())
                {
                    SeguimientoEstampillas seguimientoestampillas = loadSeguimientoEstampillas(dr);
                    lstSeguimientoEstampillas.Add(seguimientoestampillas);
                }
                return lstSeguimientoEstampillas;
            }
            catch (Exception exception)
            {
                setError(exception, _message);
                return lstSeguimientoEstampillas;
            }
            finally
            {
                closeConnection();
                closeCmd(command);
                closeDataReader(dr);
                checkOK();
            }
        }

	} // class
} // namespace
