/*
 * Reads and writes person records in SQL Server through stored procedures, with one static method
 * per operation and no state kept between calls. Write methods copy every property of a Personas
 * object into named parameters and run the procedure. Read methods run a procedure, walk the rows
 * of a SqlDataReader and build a new Personas per row by column name, skipping NULL columns. Each
 * method gets its connection from Configuracion.Connection, opens it and disposes it before
 * returning, so calls can come in any order. Database exceptions are caught inside each method,
 * logged and usually shown in a message box, and the method returns -1 or null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Privenex.Util;
using Privenex.Util.Crud;
 

namespace Privenex.DAO.Seguimiento
{
    /// <summary>
    /// Static class with no fields. Any state shared between calls lives outside it, in what
    /// Configuracion.Connection returns or in the logger. Five read methods map rows with the same
    /// column-by-column block, and the two write methods send the same fifteen entity values.
    /// </summary>
    public static class PersonasDA
    {
        #region Insert Function

        /// <summary>
        /// Inserts one person through proc_PersonasInsert. Returns the new Id on success and -1 on
        /// any failure, whether the procedure reported an error or an exception was thrown, so
        /// callers cannot tell the two apart by the result alone.
        /// </summary>
        public static int PersonasInsert(Personas personas)
        {
            // Everything from opening the connection to reading the output parameters sits inside
            // this one try. A failed Open, a timeout and a server error therefore all end in the
            // same catch and return -1.
            try
            {
                // The connection is disposed when this block ends, whether the method returns
                // normally or leaves through an exception. Disposal happens after the nested
                // command block has disposed the command.
                using (var oConn = Configuracion.Connection)
                {
                    // The command's using block is nested inside the connection's, so the command
                    // is disposed first and the connection right after it.
                    using (var oComm = new System.Data.SqlClient.SqlCommand())
                    {
                        // Open is called here, not by the caller. SqlConnection.Open throws if the
                        // connection is already open, so Configuracion.Connection has to return
                        // one that is still closed.
                        oConn.Open();
                        // Assigning the connection after Open is fine, because the command only
                        // needs an open connection by the time ExecuteNonQuery runs.
                        oComm.Connection = oConn;
                        oComm.CommandType = System.Data.CommandType.StoredProcedure;
                        // With CommandType.StoredProcedure, CommandText is only the procedure
                        // name. The parameters below are bound by their names, so the order they
                        // are added in does not have to follow the procedure's declaration.
                        oComm.CommandText = "proc_PersonasInsert";
                        // CommandTimeout is in seconds. A procedure still running after 90 seconds
                        // makes SqlClient throw, which the catch turns into -1.
                        oComm.CommandTimeout = 90;
                        // @Id is output-only; whatever personas.Id holds before the call is
                        // ignored and replaced by the value the procedure assigns.
                        System.Data.SqlClient.SqlParameter sqlPId = oComm.Parameters.Add("@Id", System.Data.SqlDbType.Int);
                        // The parameter has an explicit SqlDbType.Int and needs no size. After
                        // execution its Value holds either a boxed int or DBNull.
                        sqlPId.Direction = System.Data.ParameterDirection.Output;
                        // AddWithValue infers each SQL type from the runtime type of the value.
                        // String properties go as nvarchar, int properties as int and DateTime
                        // properties as datetime, so the procedure converts them to its declared
                        // types where those differ.
                        oComm.Parameters.AddWithValue("@Nombre", personas.Nombre);
                        oComm.Parameters.AddWithValue("@Apellido", personas.Apellido);
                        oComm.Parameters.AddWithValue("@Domicilio", personas.Domicilio);
                        oComm.Parameters.AddWithValue("@Localidad", personas.Localidad);
                        oComm.Parameters.AddWithValue("@CodigoPostal", personas.CodigoPostal);
                        oComm.Parameters.AddWithValue("@Email", personas.Email);
                        // IdCondicionIva and IdTipoPersona are plain ints, so a value of 0 is sent
                        // as the number 0, never as NULL. The procedure receives exactly what the
                        // object holds.
                        oComm.Parameters.AddWithValue("@IdCondicionIva", personas.IdCondicionIva);
                        oComm.Parameters.AddWithValue("@Contacto", personas.Contacto);
                        oComm.Parameters.AddWithValue("@EmailContacto", personas.EmailContacto);
                        oComm.Parameters.AddWithValue("@Cuit", personas.Cuit);
                        oComm.Parameters.AddWithValue("@Telefonos", personas.Telefonos);
                        // Both dates are sent as SQL datetime, whose range starts in 1753. An
                        // object whose date still holds default(DateTime), year 1, makes the call
                        // fail with a SqlDateTime overflow before the procedure runs, and the
                        // method returns -1.
                        oComm.Parameters.AddWithValue("@InicioActividades", personas.InicioActividades);
                        // FechaCreacion is taken from the object, not generated here, so the
                        // caller supplies the creation timestamp that is sent to the procedure.
                        oComm.Parameters.AddWithValue("@FechaCreacion", personas.FechaCreacion);
                        oComm.Parameters.AddWithValue("@IdTipoPersona", personas.IdTipoPersona);
                        oComm.Parameters.AddWithValue("@Baja", personas.Baja);
                        // The return-value parameter must be added before execution so ADO.NET can
                        // fill it; its value is only available after ExecuteNonQuery completes.
                        System.Data.SqlClient.SqlParameter sqlPRetVal = oComm.Parameters.Add("@Return", System.Data.SqlDbType.Int);
                        // A ReturnValue parameter receives the integer passed to RETURN. A
                        // procedure that finishes without an explicit RETURN yields 0, which the
                        // check below treats as success.
                        sqlPRetVal.Direction = System.Data.ParameterDirection.ReturnValue;
                        // The row count from ExecuteNonQuery is discarded here. Only the return
                        // value and @Id decide what the method returns.
                        oComm.ExecuteNonQuery();
                        // The stored procedure's return value signals failure when positive; zero
                        // or negative is treated as success and the output @Id is trusted.
                        // Example: a return of 1 yields -1 here, a return of 0 yields the new key.
                        if (Convert.ToInt32(sqlPRetVal.Value) > 0)
                        {
                            // This path writes only the literal text to the log and shows no
                            // message box, unlike the catch below. A failure reported by the
                            // procedure is therefore silent to the user.
                            Privenex.Util.Log.MyLog.getLog().Error("Error");
                            return -1;
                        }
                        else
                        {
                            // The generated key is written back into the passed object, so the
                            // caller's instance carries its database Id after a successful insert;
                            // on failure the object's Id is left unchanged.
                            personas.Id =Convert.ToInt32(sqlPId.Value);
                            // If the procedure left @Id unset, sqlPId.Value is DBNull and the
                            // conversion just above throws InvalidCastException. Control then goes
                            // to the catch and -1 is returned instead of reaching this line.
                            return personas.Id;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                // Only the exception message is logged, not its type, stack trace or inner
                // exception. The message box below shows the same text.
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + Ex.Message);
                // Errors are shown in a modal message box from inside the data layer, so this call
                // blocks until the user dismisses it and must run where a UI thread is available.
                MessageBox.Show(Ex.Message, "PersonasDA->PersonasInsert");
                return -1;
            }
        }

        #endregion

        #region Update Function

        /// <summary>
        /// Updates the row matching personas.Id with every field of the object, so fields left
        /// unset on the object overwrite stored values. Returns the row count from ExecuteNonQuery,
        /// which is 0 when no row matches the Id, or -1 after an exception.
        /// </summary>
        public static int PersonasUpDate(Personas personas)
        {
            // Same layout as the insert: Open, binding and execution all sit inside the try, so
            // any of them failing returns -1.
            try
            {
                using (var oConn = Configuracion.Connection)
                {
                    using (var oComm = new System.Data.SqlClient.SqlCommand())
                    {
                        oConn.Open();
                        oComm.Connection = oConn;
                        oComm.CommandType = System.Data.CommandType.StoredProcedure;
                        // proc_PersonasUpdate receives sixteen named values: the fifteen the
                        // insert sends plus @Id, which here is an input that selects the row.
                        oComm.CommandText = "proc_PersonasUpdate";
                        oComm.CommandTimeout = 90;
                        // Unlike the insert, @Id is an input here. The object must have come from
                        // a load or a successful insert for its Id to name an existing row.
                        oComm.Parameters.AddWithValue("@Id", personas.Id);
                        oComm.Parameters.AddWithValue("@Nombre", personas.Nombre);
                        oComm.Parameters.AddWithValue("@Apellido", personas.Apellido);
                        oComm.Parameters.AddWithValue("@Domicilio", personas.Domicilio);
                        oComm.Parameters.AddWithValue("@Localidad", personas.Localidad);
                        oComm.Parameters.AddWithValue("@CodigoPostal", personas.CodigoPostal);
                        oComm.Parameters.AddWithValue("@Email", personas.Email);
                        oComm.Parameters.AddWithValue("@IdCondicionIva", personas.IdCondicionIva);
                        oComm.Parameters.AddWithValue("@Contacto", personas.Contacto);
                        oComm.Parameters.AddWithValue("@EmailContacto", personas.EmailContacto);
                        oComm.Parameters.AddWithValue("@Cuit", personas.Cuit);
                        oComm.Parameters.AddWithValue("@Telefonos", personas.Telefonos);
                        // Dates use the same datetime inference as in the insert. An object with
                        // an unset default(DateTime) therefore fails on the client with a
                        // SqlDateTime overflow, and the method returns -1.
                        oComm.Parameters.AddWithValue("@InicioActividades", personas.InicioActividades);
                        oComm.Parameters.AddWithValue("@FechaCreacion", personas.FechaCreacion);
                        oComm.Parameters.AddWithValue("@IdTipoPersona", personas.IdTipoPersona);
                        oComm.Parameters.AddWithValue("@Baja", personas.Baja);
                        // ExecuteNonQuery counts affected rows, which may include rows touched by
                        // triggers, and returns -1 if the procedure turns row counting off, which
                        // is the same value used here for failure.
                        return oComm.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception Ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + Ex.Message);
                // The caption names the class and method, which is the only part of the shown text
                // that tells which operation failed.
                MessageBox.Show(Ex.Message, "PersonasDA->PersonasUpDate");
                return -1;
            }
        }
        #endregion

        /// <summary>
        /// The form argument is ignored; this always returns every person, the same as SelectAll.
        /// </summary>
        public static List<Seguimiento.Personas> SelectBy(ICRUD form)
        {
            // Callers that need a subset must use another SelectBy overload. Everything this one
            // returns, including null on error, comes straight from SelectAll.
            return SelectAll();     
        }

        /// <summary>
        /// Loads people filtered only by the deactivation flag; every other filter parameter is
        /// sent as DBNull so the procedure can skip it. Returns an empty list when nothing matches
        /// and null on error.
        /// </summary>
        public static List<Seguimiento.Personas> SelectByBaja(int baja)
        {
            // This outer try only sees exceptions that escape the inner catch or finally, such as
            // one thrown while logging, showing the message box or closing the reader.
            try
            {

                // The reader is declared outside the using blocks so the finally clause can close
                // it even when reading fails partway.
                System.Data.SqlClient.SqlDataReader oReader = null;
                // The inner try covers connection, command and reading. Its finally runs after
                // both using blocks have already disposed the command and the connection.
                try
                {
                    using (var oConn = Configuracion.Connection)
                    {
                        using (var oComm = new System.Data.SqlClient.SqlCommand())
                        {
                            oConn.Open();

                            // The list is created only after Open succeeds. On an exception it is
                            // dropped, because the catch returns null, so a caller never receives
                            // a partly filled list.
                            List<Seguimiento.Personas> personasList = new List<Seguimiento.Personas>();

                            oComm.Connection = oConn;
                            oComm.CommandType = System.Data.CommandType.StoredProcedure;
                            // The same procedure serves all three filtered reads in this class;
                            // they differ only in the values bound to its parameters.
                            oComm.CommandText = "proc_PersonasLoadDynamically";
                            oComm.CommandTimeout = 90;
                            // All sixteen parameters are sent even when unused, since the
                            // procedure call passes them by name and each one it declares without
                            // a default must be supplied.
                            oComm.Parameters.AddWithValue("@Id",DBNull.Value);
                            oComm.Parameters.AddWithValue("@Nombre",DBNull.Value);
                            oComm.Parameters.AddWithValue("@Apellido",DBNull.Value);
                            oComm.Parameters.AddWithValue("@Domicilio",DBNull.Value);
                            oComm.Parameters.AddWithValue("@Localidad",DBNull.Value);
                            oComm.Parameters.AddWithValue("@CodigoPostal",DBNull.Value);
                            oComm.Parameters.AddWithValue("@Email",DBNull.Value);
                            oComm.Parameters.AddWithValue("@IdCondicionIva",DBNull.Value);
                            oComm.Parameters.AddWithValue("@Contacto",DBNull.Value);
                            oComm.Parameters.AddWithValue("@EmailContacto",DBNull.Value);
                            oComm.Parameters.AddWithValue("@Cuit",DBNull.Value);
                            oComm.Parameters.AddWithValue("@Telefonos",DBNull.Value);
                            oComm.Parameters.AddWithValue("@InicioActividades",DBNull.Value);
                            oComm.Parameters.AddWithValue("@FechaCreacion",DBNull.Value);
                            oComm.Parameters.AddWithValue("@IdTipoPersona",DBNull.Value);
                            // @Baja is the only real value. Example: SelectByBaja(0) sends fifteen
                            // DBNull values, @Id through @IdTipoPersona, followed by @Baja = 0
                            // typed as int.
                            oComm.Parameters.AddWithValue("@Baja",baja);
                            // Rows are fetched from the server as Read advances. A dropped
                            // connection or a server error can therefore still surface inside the
                            // loop below, not only at this call.
                            oReader = oComm.ExecuteReader();

                            // Each column is checked for DBNull before conversion; a NULL column
                            // leaves the property at whatever the Personas constructor sets,
                            // instead of throwing from Convert.
                            while (oReader.Read())
                            {
                                // A fresh object is created for every row, so a NULL column never
                                // inherits a value from the previous row.
                                Seguimiento.Personas personas = new Personas();
                                // Looking up a column by name throws IndexOutOfRangeException if
                                // the result set lacks that column. That sends control to the
                                // catch, and the rows read so far are discarded.
                                if (!Convert.IsDBNull(oReader["Id"]))      
                                {
                                    // Convert.ToInt32 accepts any numeric column whose value fits
                                    // in an int. A bigint value outside the int range would throw
                                    // OverflowException here.
                                    personas.Id = Convert.ToInt32(oReader["Id"]);
                                }
                                if (!Convert.IsDBNull(oReader["Nombre"]))      
                                {
                                    // ToString on a character column returns the text unchanged.
                                    // No trimming is done, so fixed-width char columns keep their
                                    // trailing padding spaces.
                                    personas.Nombre = oReader["Nombre"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["Apellido"]))      
                                {
                                    personas.Apellido = oReader["Apellido"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["Domicilio"]))      
                                {
                                    personas.Domicilio = oReader["Domicilio"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["Localidad"]))      
                                {
                                    personas.Localidad = oReader["Localidad"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["CodigoPostal"]))      
                                {
                                    personas.CodigoPostal = oReader["CodigoPostal"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["Email"]))      
                                {
                                    personas.Email = oReader["Email"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["IdCondicionIva"]))      
                                {
                                    personas.IdCondicionIva = Convert.ToInt32(oReader["IdCondicionIva"]);
                                }
                                if (!Convert.IsDBNull(oReader["Contacto"]))      
                                {
                                    personas.Contacto = oReader["Contacto"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["EmailContacto"]))      
                                {
                                    personas.EmailContacto = oReader["EmailContacto"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["Cuit"]))      
                                {
                                    // Cuit is read as text, so any separators or leading zeros
                                    // stored in the column reach the object as they are.
                                    personas.Cuit = oReader["Cuit"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["Telefonos"]))      
                                {
                                    personas.Telefonos = oReader["Telefonos"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["InicioActividades"]))      
                                {
                                    // Convert.ToDateTime on a database date returns the DateTime
                                    // as stored, with no time zone adjustment.
                                    personas.InicioActividades = Convert.ToDateTime(oReader["InicioActividades"]);
                                }
                                if (!Convert.IsDBNull(oReader["FechaCreacion"]))      
                                {
                                    // The insert and update send dates as SQL datetime, which
                                    // stores time in steps of about 3 ms. A value read back here
                                    // can therefore differ by a few milliseconds from the one the
                                    // caller originally set.
                                    personas.FechaCreacion = Convert.ToDateTime(oReader["FechaCreacion"]);
                                }
                                if (!Convert.IsDBNull(oReader["IdTipoPersona"]))      
                                {
                                    personas.IdTipoPersona = Convert.ToInt32(oReader["IdTipoPersona"]);
                                }
                                if (!Convert.IsDBNull(oReader["Baja"]))      
                                {
                                    // If Baja is a bit column, the reader yields a bool and
                                    // Convert.ToInt32 maps true to 1 and false to 0. An int column
                                    // passes through unchanged.
                                    personas.Baja = Convert.ToInt32(oReader["Baja"]);
                                }
                                // The object is added only after every column is mapped. A
                                // conversion error midway never puts a half-filled object in the
                                // list.
                                personasList.Add(personas);
                            }
                            // The caller receives the list that was filled, with rows in the order
                            // the procedure returned them; nothing is sorted here.
                            return personasList;
                        }
                    }
                }
                catch (Exception Ex)
                {
                    Privenex.Util.Log.MyLog.getLog().Error("Error:" + Ex.Message);
                    // On error the user sees the message and the caller receives null rather than
                    // an empty list, so callers must check for null before iterating.
                    MessageBox.Show(Ex.Message, "PersonasDA->SelectByPersonas");
                    return null;
                }
                finally
                {
                    // oReader is still null when the failure happened before ExecuteReader
                    // returned, for example in Open. The check keeps the finally from calling
                    // Close on a null reference.
                    if (oReader != null)
                    {
                        oReader.Close();
                    }
                }
            }
            catch (Exception Ex)
            {
                // This handler logs without showing a message box, so a failure that escapes the
                // inner handler is silent to the user and still returns null.
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + Ex.Message);
                return null;
            }
        }
		
        /// <summary>
        /// Same query and mapping as SelectByBaja, without the outer handler; on error it logs,
        /// shows a message and returns null.
        /// </summary>
        public static List<Seguimiento.Personas> SelectBy(int baja)
        {
            // A call with a single int, such as SelectBy(0), binds to this overload, since neither
            // the ICRUD overload nor the sixteen-argument one matches that argument list.
            System.Data.SqlClient.SqlDataReader oReader = null;
                try
                {
                    using (var oConn = Configuracion.Connection)
                    {
                        using (var oComm = new System.Data.SqlClient.SqlCommand())
                        {
                            // As in the other reads, Open runs inside the try, so a connection
                            // failure reaches the catch and returns null.
                            oConn.Open();

                            List<Seguimiento.Personas> personasList = new List<Seguimiento.Personas>();

                            oComm.Connection = oConn;
                            oComm.CommandType = System.Data.CommandType.StoredProcedure;
                            oComm.CommandText = "proc_PersonasLoadDynamically";
                            oComm.CommandTimeout = 90;
                            oComm.Parameters.AddWithValue("@Id",DBNull.Value);
                            oComm.Parameters.AddWithValue("@Nombre",DBNull.Value);
                            oComm.Parameters.AddWithValue("@Apellido",DBNull.Value);
                            oComm.Parameters.AddWithValue("@Domicilio",DBNull.Value);
                            oComm.Parameters.AddWithValue("@Localidad",DBNull.Value);
                            oComm.Parameters.AddWithValue("@CodigoPostal",DBNull.Value);
                            oComm.Parameters.AddWithValue("@Email",DBNull.Value);
                            oComm.Parameters.AddWithValue("@IdCondicionIva",DBNull.Value);
                            oComm.Parameters.AddWithValue("@Contacto",DBNull.Value);
                            oComm.Parameters.AddWithValue("@EmailContacto",DBNull.Value);
                            oComm.Parameters.AddWithValue("@Cuit",DBNull.Value);
                            oComm.Parameters.AddWithValue("@Telefonos",DBNull.Value);
                            oComm.Parameters.AddWithValue("@InicioActividades",DBNull.Value);
                            oComm.Parameters.AddWithValue("@FechaCreacion",DBNull.Value);
                            oComm.Parameters.AddWithValue("@IdTipoPersona",DBNull.Value);
                            // Only @Baja carries a value. With the fifteen DBNull parameters
                            // before it, this call sends exactly what SelectByBaja sends.
                            oComm.Parameters.AddWithValue("@Baja",baja);
                            oReader = oComm.ExecuteReader();

                            // Rows are mapped with the same sixteen DBNull-guarded assignments
                            // used in the other reads. A change to the Personas columns has to be
                            // made in all five copies of this block.
                            while (oReader.Read())
                            {
                                Seguimiento.Personas personas = new Personas();
                                if (!Convert.IsDBNull(oReader["Id"]))      
                                {
                                    personas.Id = Convert.ToInt32(oReader["Id"]);
                                }
                                if (!Convert.IsDBNull(oReader["Nombre"]))      
                                {
                                    personas.Nombre = oReader["Nombre"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["Apellido"]))      
                                {
                                    personas.Apellido = oReader["Apellido"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["Domicilio"]))      
                                {
                                    personas.Domicilio = oReader["Domicilio"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["Localidad"]))      
                                {
                                    personas.Localidad = oReader["Localidad"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["CodigoPostal"]))      
                                {
                                    personas.CodigoPostal = oReader["CodigoPostal"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["Email"]))      
                                {
                                    personas.Email = oReader["Email"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["IdCondicionIva"]))      
                                {
                                    personas.IdCondicionIva = Convert.ToInt32(oReader["IdCondicionIva"]);
                                }
                                if (!Convert.IsDBNull(oReader["Contacto"]))      
                                {
                                    personas.Contacto = oReader["Contacto"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["EmailContacto"]))      
                                {
                                    personas.EmailContacto = oReader["EmailContacto"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["Cuit"]))      
                                {
                                    personas.Cuit = oReader["Cuit"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["Telefonos"]))      
                                {
                                    personas.Telefonos = oReader["Telefonos"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["InicioActividades"]))      
                                {
                                    personas.InicioActividades = Convert.ToDateTime(oReader["InicioActividades"]);
                                }
                                if (!Convert.IsDBNull(oReader["FechaCreacion"]))      
                                {
                                    personas.FechaCreacion = Convert.ToDateTime(oReader["FechaCreacion"]);
                                }
                                if (!Convert.IsDBNull(oReader["IdTipoPersona"]))      
                                {
                                    personas.IdTipoPersona = Convert.ToInt32(oReader["IdTipoPersona"]);
                                }
                                if (!Convert.IsDBNull(oReader["Baja"]))      
                                {
                                    personas.Baja = Convert.ToInt32(oReader["Baja"]);
                                }
                                personasList.Add(personas);
                            }
                            return personasList;
                        }
                    }
                }
                catch (Exception Ex)
                {
                    Privenex.Util.Log.MyLog.getLog().Error("Error:" + Ex.Message);
                    MessageBox.Show(Ex.Message, "PersonasDA->SelectBy");
                    return null;
                }
                finally
                {
                    if (oReader != null)
                    {
                        oReader.Close();
                    }
                }
        }

        /// <summary>
        /// Passes every argument straight to proc_PersonasLoadDynamically. Value-type arguments
        /// such as id, idcondicioniva and the two dates can never be DBNull here, so they are
        /// always sent as concrete values, while a null string is given to AddWithValue as is.
        /// </summary>
        public static List<Seguimiento.Personas> SelectBy(int id,string nombre,string apellido,string domicilio,string localidad,string codigopostal,string email,int idcondicioniva,string contacto,string emailcontacto,string cuit,string telefonos,System.DateTime inicioactividades,System.DateTime fechacreacion,int idtipopersona,int baja)
        {
            // The reader is declared before the try so the finally can reach it. Like
            // SelectBy(int), this method has a single handler, and no outer one.
            System.Data.SqlClient.SqlDataReader oReader = null;
            try
            {
                using (var oConn = Configuracion.Connection)
                {
                    using (var oComm = new System.Data.SqlClient.SqlCommand())
                    {
                        oConn.Open();

                        List<Seguimiento.Personas> personasList = new List<Seguimiento.Personas>();

                        oComm.Connection = oConn;
                        oComm.CommandType = System.Data.CommandType.StoredProcedure;
                        oComm.CommandText = "proc_PersonasLoadDynamically";
                        oComm.CommandTimeout = 90;
                        // @Id always carries a concrete int, so id = 0 is sent as 0, not NULL.
                        // Whether 0 widens or narrows the search depends on the procedure.
                        oComm.Parameters.AddWithValue("@Id",id);
                        // A null string passed to AddWithValue leaves the parameter value null
                        // rather than DBNull, and SqlClient then treats the parameter as not
                        // supplied, so the procedure's declared default applies or the call fails
                        // if it has none.
                        oComm.Parameters.AddWithValue("@Nombre",nombre);
                        oComm.Parameters.AddWithValue("@Apellido",apellido);
                        oComm.Parameters.AddWithValue("@Domicilio",domicilio);
                        oComm.Parameters.AddWithValue("@Localidad",localidad);
                        oComm.Parameters.AddWithValue("@CodigoPostal",codigopostal);
                        oComm.Parameters.AddWithValue("@Email",email);
                        oComm.Parameters.AddWithValue("@IdCondicionIva",idcondicioniva);
                        oComm.Parameters.AddWithValue("@Contacto",contacto);
                        oComm.Parameters.AddWithValue("@EmailContacto",emailcontacto);
                        oComm.Parameters.AddWithValue("@Cuit",cuit);
                        oComm.Parameters.AddWithValue("@Telefonos",telefonos);
                        // A DateTime argument is always sent as a value; default(DateTime) cannot
                        // be stored in a SQL Server datetime column type and may make the call
                        // fail if the procedure declares the parameter that way.
                        oComm.Parameters.AddWithValue("@InicioActividades",inicioactividades);
                        // A caller with no date to filter on still has to pass some DateTime,
                        // because the signature offers no nullable option for either date.
                        oComm.Parameters.AddWithValue("@FechaCreacion",fechacreacion);
                        oComm.Parameters.AddWithValue("@IdTipoPersona",idtipopersona);
                        oComm.Parameters.AddWithValue("@Baja",baja);
                        // The loop below drains the reader fully before returning, so every row
                        // the filters let through ends up in the list.
                        oReader = oComm.ExecuteReader();

                        while (oReader.Read())
                        {
                            Seguimiento.Personas personas = new Personas();
                            // From here the mapping repeats the SelectByBaja block column for
                            // column, so each returned row is filled in full whatever filters were
                            // used.
                            if (!Convert.IsDBNull(oReader["Id"]))      
                            {
                                personas.Id = Convert.ToInt32(oReader["Id"]);
                            }
                            if (!Convert.IsDBNull(oReader["Nombre"]))      
                            {
                                personas.Nombre = oReader["Nombre"].ToString();
                            }
                            if (!Convert.IsDBNull(oReader["Apellido"]))      
                            {
                                personas.Apellido = oReader["Apellido"].ToString();
                            }
                            if (!Convert.IsDBNull(oReader["Domicilio"]))      
                            {
                                personas.Domicilio = oReader["Domicilio"].ToString();
                            }
                            if (!Convert.IsDBNull(oReader["Localidad"]))      
                            {
                                personas.Localidad = oReader["Localidad"].ToString();
                            }
                            if (!Convert.IsDBNull(oReader["CodigoPostal"]))      
                            {
                                personas.CodigoPostal = oReader["CodigoPostal"].ToString();
                            }
                            if (!Convert.IsDBNull(oReader["Email"]))      
                            {
                                personas.Email = oReader["Email"].ToString();
                            }
                            if (!Convert.IsDBNull(oReader["IdCondicionIva"]))      
                            {
                                personas.IdCondicionIva = Convert.ToInt32(oReader["IdCondicionIva"]);
                            }
                            if (!Convert.IsDBNull(oReader["Contacto"]))      
                            {
                                personas.Contacto = oReader["Contacto"].ToString();
                            }
                            if (!Convert.IsDBNull(oReader["EmailContacto"]))      
                            {
                                personas.EmailContacto = oReader["EmailContacto"].ToString();
                            }
                            if (!Convert.IsDBNull(oReader["Cuit"]))      
                            {
                                personas.Cuit = oReader["Cuit"].ToString();
                            }
                            if (!Convert.IsDBNull(oReader["Telefonos"]))      
                            {
                                personas.Telefonos = oReader["Telefonos"].ToString();
                            }
                            if (!Convert.IsDBNull(oReader["InicioActividades"]))      
                            {
                                personas.InicioActividades = Convert.ToDateTime(oReader["InicioActividades"]);
                            }
                            if (!Convert.IsDBNull(oReader["FechaCreacion"]))      
                            {
                                personas.FechaCreacion = Convert.ToDateTime(oReader["FechaCreacion"]);
                            }
                            if (!Convert.IsDBNull(oReader["IdTipoPersona"]))      
                            {
                                personas.IdTipoPersona = Convert.ToInt32(oReader["IdTipoPersona"]);
                            }
                            if (!Convert.IsDBNull(oReader["Baja"]))      
                            {
                                personas.Baja = Convert.ToInt32(oReader["Baja"]);
                            }
                            personasList.Add(personas);
                        }
                        return personasList;
                    }
                }
            }
            catch (Exception Ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + Ex.Message);
                MessageBox.Show(Ex.Message, "PersonasDA->SelectBy");
                // This caption is the same as the single-int overload's, so the message box alone
                // does not tell which SelectBy failed.
                return null;
            }
            finally
            {
                if (oReader != null)
                {
                    oReader.Close();
                }
            }
        }
		
        #region Select Function
        /// <summary>
        /// Loads every person through proc_PersonasLoadAll with no filter. Returns an empty list
        /// when the table is empty and null on error.
        /// </summary>
        public static List<Personas> SelectAll()
        {
            // SelectAll is called directly and also through SelectBy(ICRUD), so a change here
            // affects both entry points.
            System.Data.SqlClient.SqlDataReader oReader = null;
                try
                {
                    using (var oConn = Configuracion.Connection)
                    {
                        using (var oComm = new System.Data.SqlClient.SqlCommand())
                        {
                            oConn.Open();

                            List<Seguimiento.Personas> personasList = new List<Seguimiento.Personas>();

                            oComm.Connection = oConn;
                            oComm.CommandType = System.Data.CommandType.StoredProcedure;
                            // proc_PersonasLoadAll takes no parameters, so none are added. Its
                            // result set must still carry all sixteen columns that the loop reads
                            // by name.
                            oComm.CommandText = "proc_PersonasLoadAll";
                            oComm.CommandTimeout = 90;
                            // The reader holds the open connection until it is closed; leaving the
                            // using block disposes the connection, and the finally clause then
                            // closes the reader.
                            oReader = oComm.ExecuteReader();

                            // Every row is loaded into memory before the method returns, so the
                            // list grows with the size of the table.
                            while (oReader.Read())
                            {
                                Seguimiento.Personas personas = new Personas();
                                if (!Convert.IsDBNull(oReader["Id"]))      
                                {
                                    personas.Id = Convert.ToInt32(oReader["Id"]);
                                }
                                if (!Convert.IsDBNull(oReader["Nombre"]))      
                                {
                                    personas.Nombre = oReader["Nombre"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["Apellido"]))      
                                {
                                    personas.Apellido = oReader["Apellido"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["Domicilio"]))      
                                {
                                    personas.Domicilio = oReader["Domicilio"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["Localidad"]))      
                                {
                                    personas.Localidad = oReader["Localidad"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["CodigoPostal"]))      
                                {
                                    personas.CodigoPostal = oReader["CodigoPostal"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["Email"]))      
                                {
                                    personas.Email = oReader["Email"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["IdCondicionIva"]))      
                                {
                                    personas.IdCondicionIva = Convert.ToInt32(oReader["IdCondicionIva"]);
                                }
                                if (!Convert.IsDBNull(oReader["Contacto"]))      
                                {
                                    personas.Contacto = oReader["Contacto"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["EmailContacto"]))      
                                {
                                    personas.EmailContacto = oReader["EmailContacto"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["Cuit"]))      
                                {
                                    personas.Cuit = oReader["Cuit"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["Telefonos"]))      
                                {
                                    personas.Telefonos = oReader["Telefonos"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["InicioActividades"]))      
                                {
                                    personas.InicioActividades = Convert.ToDateTime(oReader["InicioActividades"]);
                                }
                                if (!Convert.IsDBNull(oReader["FechaCreacion"]))      
                                {
                                    personas.FechaCreacion = Convert.ToDateTime(oReader["FechaCreacion"]);
                                }
                                if (!Convert.IsDBNull(oReader["IdTipoPersona"]))      
                                {
                                    personas.IdTipoPersona = Convert.ToInt32(oReader["IdTipoPersona"]);
                                }
                                if (!Convert.IsDBNull(oReader["Baja"]))      
                                {
                                    personas.Baja = Convert.ToInt32(oReader["Baja"]);
                                }
                                personasList.Add(personas);
                            }
                            // Rows keep the order in which proc_PersonasLoadAll returns them.
                            return personasList;
                        }
                    }
                }
                catch (Exception Ex)
                {
                    Privenex.Util.Log.MyLog.getLog().Error("Error:" + Ex.Message);
                    // The same message box and null result also reach callers of SelectBy(ICRUD),
                    // since that overload only forwards here.
                    MessageBox.Show(Ex.Message, "PersonasDA->SelectAll");
                    return null;
                }
                finally
                {
                    if (oReader != null)
                    {
                        oReader.Close();
                    }
                }
        }
        #endregion

        /// <summary>
        /// Deletes by primary key. Returns the affected row count, so 0 means no row had that Id,
        /// and -1 means an exception was caught and reported.
        /// </summary>
        public static int PersonasDeleteById(int id)
        {
            // The method only forwards the key and reports the count from ExecuteNonQuery. It does
            // not load or check the row first.
            try
            {
                using (var oConn = Configuracion.Connection)
                {
                    using (var oComm = new System.Data.SqlClient.SqlCommand())
                    {
                        oConn.Open();
                        oComm.Connection = oConn;
                        oComm.CommandType = System.Data.CommandType.StoredProcedure;
                        oComm.CommandText = "proc_PersonasDelete";
                        oComm.CommandTimeout = 90;
                        oComm.Parameters.AddWithValue("@Id",id);
                        return oComm.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception Ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("Error:" + Ex.Message);
                MessageBox.Show(Ex.Message, "PersonasDA->PersonasDeleteById");
                return -1;
            }
        }

        /// <summary>
        /// Loads one person by primary key. Returns null both when no row matches and when an error
        /// occurs; only the message box and the log tell the two apart.
        /// </summary>
        public static Personas PersonasSelectById(int id)
        {
            // This is the single-row variant of the readers: the same pattern, but with an if
            // instead of a loop and one object instead of a list.
            System.Data.SqlClient.SqlDataReader oReader = null;
                try
                {
                    using (var oConn = Configuracion.Connection)
                    {
                        using (var oComm = new System.Data.SqlClient.SqlCommand())
                        {
                            oConn.Open();
                            oComm.Connection = oConn;
                            oComm.CommandType = System.Data.CommandType.StoredProcedure;
                            oComm.CommandText = "proc_PersonasLoadByPrimaryKey";
                            oComm.CommandTimeout = 90;
                            // Any int is sent as it is. No range check happens before the query,
                            // so 0 or a negative id simply reaches the procedure.
                            oComm.Parameters.AddWithValue("@Id",id);
                            oReader = oComm.ExecuteReader();

                            // Only the first row is read; any further rows the procedure might
                            // return are ignored.
                            if (oReader.Read())
                            {
                                // The mapping block matches the list readers, so an object
                                // returned here has the same shape as one from SelectAll.
                                Seguimiento.Personas personas = new Personas();
                                if (!Convert.IsDBNull(oReader["Id"]))      
                                {
                                    personas.Id = Convert.ToInt32(oReader["Id"]);
                                }
                                if (!Convert.IsDBNull(oReader["Nombre"]))      
                                {
                                    personas.Nombre = oReader["Nombre"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["Apellido"]))      
                                {
                                    personas.Apellido = oReader["Apellido"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["Domicilio"]))      
                                {
                                    personas.Domicilio = oReader["Domicilio"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["Localidad"]))      
                                {
                                    personas.Localidad = oReader["Localidad"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["CodigoPostal"]))      
                                {
                                    personas.CodigoPostal = oReader["CodigoPostal"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["Email"]))      
                                {
                                    personas.Email = oReader["Email"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["IdCondicionIva"]))      
                                {
                                    personas.IdCondicionIva = Convert.ToInt32(oReader["IdCondicionIva"]);
                                }
                                if (!Convert.IsDBNull(oReader["Contacto"]))      
                                {
                                    personas.Contacto = oReader["Contacto"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["EmailContacto"]))      
                                {
                                    personas.EmailContacto = oReader["EmailContacto"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["Cuit"]))      
                                {
                                    personas.Cuit = oReader["Cuit"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["Telefonos"]))      
                                {
                                    personas.Telefonos = oReader["Telefonos"].ToString();
                                }
                                if (!Convert.IsDBNull(oReader["InicioActividades"]))      
                                {
                                    personas.InicioActividades = Convert.ToDateTime(oReader["InicioActividades"]);
                                }
                                if (!Convert.IsDBNull(oReader["FechaCreacion"]))      
                                {
                                    personas.FechaCreacion = Convert.ToDateTime(oReader["FechaCreacion"]);
                                }
                                if (!Convert.IsDBNull(oReader["IdTipoPersona"]))      
                                {
                                    personas.IdTipoPersona = Convert.ToInt32(oReader["IdTipoPersona"]);
                                }
                                if (!Convert.IsDBNull(oReader["Baja"]))      
                                {
                                    personas.Baja = Convert.ToInt32(oReader["Baja"]);
                                }
                                // Returning from inside the using blocks still runs the finally
                                // clause, so the reader is closed before the connection is
                                // disposed.
                                return personas;
                            }
                            // An empty result returns null without a log entry or a message box,
                            // which is how it differs from the error path below.
                            return null;
                        }
                    }
                }
                catch (Exception Ex)
                {
                    Privenex.Util.Log.MyLog.getLog().Error("Error:" + Ex.Message);
                    // For this method the caption shown to the user is PersonasDA->Personas.
                    MessageBox.Show(Ex.Message, "PersonasDA->Personas");
                    return null;
                }
                finally
                {
                    if (oReader != null)
                    {
                        oReader.Close();
                    }
                }
        }
    }
}
