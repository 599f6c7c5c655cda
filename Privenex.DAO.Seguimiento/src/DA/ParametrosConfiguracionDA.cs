/*
 * Reads and writes named configuration rows in the ParametrosConfiguracion table, keyed by Nombre,
 * with Valor and Descripcion columns. The read-or-create helpers call selectByNombre first. When
 * no row comes back, they insert a row holding the caller's default, so a missing setting is
 * created the first time it is read. Each data method builds its command through inherited DaoBase
 * helpers and hands exceptions to setError. In its finally block it releases the connection and
 * command (and the reader, where one is used) before calling checkOK. Boolean settings are stored
 * as the text "1" or "0".
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.Util.Crud;
using Privenex.Persistence.Connection;
using Log = Privenex.Util.Log;

namespace Privenex.DAO.Seguimiento.DA
{
    public class ParametrosConfiguracionDA : DaoBase
    {
        /// <summary>
        /// propiedades disponibles
        /// </summary>
        public const string MostrarPresupuestoGlobal = "MostrarPresupuestoGlobal";
        public const string HabilitarCreacionAutomaticaCarpeta = "HabilitarCreacionAutomaticaCarpeta";
        public const string ActualizarVsReferenciaDesdeZaltano = "ActualizarVsReferenciaDesdeZaltano";
        public const string EnviaMailsFinDeTareasAlGrupoDeUsuarios = "EnviaMailsFinDeTareasAlGrupoDeUsuarios";
        public const string EnviarMailDePresupuestoAlGrupoDeUsuarios = "EnviarMailDePresupuestoAlGrupoDeUsuarios";
        public const string MismoInternoParaLasICQueLasSIMI = "MismoInternoParaLasICQueLasSIMI";
        public const string BloquearCambioCliente = "BloquearCambioCliente";
        public const string UsarLetraIndicadorDeTipo = "UsarLetraIndicadorDeTipo";
        public const string NewCarpeta = "NewCarpeta";
        public const string ContableSoloDefinitivas = "ContableSoloDefinitivas";
        /// <summary>
        /// The numbered chk and txt names come in sets of five. Nothing in this class ties a name
        /// to a type, so the getter a caller uses decides whether the stored Valor is read as a
        /// "1"/"0" flag or as plain text.
        /// </summary>
        public const string chkCampo1 = "chkCampo1";
        public const string chkCampo2 = "chkCampo2";
        public const string chkCampo3 = "chkCampo3";
        public const string chkCampo4 = "chkCampo4";
        public const string chkCampo5 = "chkCampo5";
        public const string txtCampo1 = "txtCampo1";
        public const string txtCampo2 = "txtCampo2";
        public const string txtCampo3 = "txtCampo3";
        public const string txtCampo4 = "txtCampo4";
        public const string txtCampo5 = "txtCampo5";
        public const string txtDiasAlertaVencimientoEstampillas = "txtDiasAlertaVencimientoEstampillas";
        public const string chkSeleccionarDesdeUnListados1 = "chkSeleccionarDesdeUnListados1";
        public const string chkSeleccionarDesdeUnListados2 = "chkSeleccionarDesdeUnListados2";
        public const string chkSeleccionarDesdeUnListados3 = "chkSeleccionarDesdeUnListados3";
        public const string chkSeleccionarDesdeUnListados4 = "chkSeleccionarDesdeUnListados4";
        public const string chkSeleccionarDesdeUnListados5 = "chkSeleccionarDesdeUnListados5";
        public const string chkCampoSiNo1 = "chkCampoSiNo1";
        public const string chkCampoSiNo2 = "chkCampoSiNo2";
        public const string chkCampoSiNo3 = "chkCampoSiNo3";
        public const string chkCampoSiNo4 = "chkCampoSiNo4";
        public const string chkCampoSiNo5 = "chkCampoSiNo5";

        /// <summary>
        /// Adds a new row. A null Valor or Descripcion is mapped to DBNull because a parameter
        /// whose value is null is treated as not supplied and the command would fail. Nombre is
        /// passed as given.
        /// </summary>
        public void insert(ParametrosConfiguracion p)
        {
            SqlCommand cmd = null;
            try
            {
                string qry = "INSERT INTO [dbo].[ParametrosConfiguracion] ([Nombre] , [Valor] ," +
               "[Descripcion]) VALUES  (@Nombre, @Valor, @Descripcion) ";

                cmd = getSqlCommandText(qry);
                cmd.Parameters.AddWithValue("@Nombre", p.Nombre);
                cmd.Parameters.AddWithValue("@Valor", (object)p.Valor ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@Descripcion", (object)p.Descripcion ?? DBNull.Value);

                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // Errors are not rethrown here; they are passed to setError together with the
                // inherited _message.
                setError(e, _message);
            }
            finally
            {
                // Runs whether or not the command succeeded, so the connection and command are
                // released even after an error.
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
        }

        /// <summary>
        /// Overwrites Valor and Descripcion on the row whose Nombre matches. Nombre itself cannot
        /// be changed through this method. When no row matches, nothing is affected and no row is
        /// added.
        /// </summary>
        public void update(ParametrosConfiguracion p)
        {
            SqlCommand cmd = null;
            try
            {
                String qry = "UPDATE ParametrosConfiguracion SET [Valor] =  " +
                "@Valor , [Descripcion] = @Descripcion WHERE [Nombre] = @Nombre ";

                cmd = getSqlCommandText(qry);
                cmd.Parameters.AddWithValue("@Valor", (object)p.Valor ?? DBNull.Value);
                // This applies the same null-to-DBNull mapping used for @Valor, written out as an
                // if/else.
                if(p.Descripcion == null)
                {
                    cmd.Parameters.AddWithValue("@Descripcion", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@Descripcion", p.Descripcion);
                }
                cmd.Parameters.AddWithValue("@Nombre", p.Nombre);
                cmd.ExecuteNonQuery();

            }
            catch (Exception e)
            {
                setError(e, _message);
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                checkOK();
            }
        }


        /// <summary>
        /// Returns the row with the given Nombre, or null when there is none. On an exception it
        /// also returns null after setError, so a null result alone does not tell a missing row
        /// from a failed query.
        /// </summary>
        public ParametrosConfiguracion selectByNombre(string nombre)
        {
            SqlDataReader dr = null;
            SqlCommand cmd = null;
            try
            {
                cmd = getSqlCommandText("SELECT [Nombre], [Valor], [Descripcion] " +
            "FROM ParametrosConfiguracion WHERE Nombre = @Nombre ");
                cmd.Parameters.AddWithValue("@Nombre", nombre);

                dr = cmd.ExecuteReader();

                // Only the first matching row is read; any further rows with the same Nombre are
                // ignored.
                if (dr.Read())
                {
                    // load runs while the reader is still open. The finally block closes the
                    // reader only after the returned object has been built.
                    return load(dr);
                }
                return null;
            }
            catch (Exception e)
            {
                setError(e, _message);
                return null;
            }
            finally
            {
                closeConnection();
                closeCmd(cmd);
                closeDataReader(dr);
                checkOK();
            }
        }

        /// <summary>
        /// Example: with no stored row, getStringValue("txtCampo1", "abc") inserts Nombre
        /// txtCampo1, Valor abc and an empty Descripcion, then returns abc; later calls return the
        /// stored Valor. Because selectByNombre also returns null after a failed query, a read
        /// error leads to an insert attempt as well.
        /// </summary>
        public string getStringValue(string nombre, string defaultValue)
        {
            try
            {
                ParametrosConfiguracion p = this.selectByNombre(nombre);
                if (p != null)
                {
                    return p.Valor;
                }
                else
                {
                    p = new ParametrosConfiguracion();
                    p.Nombre = nombre;
                    p.Valor = defaultValue;
                    p.Descripcion = "";
                    this.insert(p);
                    return defaultValue;
                }
            }
            catch (Exception e)
            {
                // If anything throws out of the lookup or the insert, the error is logged and an
                // empty string is returned instead of defaultValue.
                Log.Logger.Error(e.ToString());
                return "";
            }
        }

        /// <summary>
        /// A stored Valor counts as true only when it is exactly "1", so "0", "true" or " 1" all
        /// read as false. With no row, the default is written as "1" or "0". For example,
        /// defaultValue true stores "1" and returns true.
        /// </summary>
        public bool getBooleanValue(string nombre, bool defaultValue)
        {
            try
            {
                ParametrosConfiguracion p = this.selectByNombre(nombre);
                if (p != null)
                {
                    return p.Valor == "1";
                }
                else
                {
                    p = new ParametrosConfiguracion();
                    p.Nombre = nombre;
                    p.Valor = defaultValue ? "1" : "0";
                    p.Descripcion = "";
                    this.insert(p);
                    return defaultValue;
                }
            }
            catch (Exception e)
            {
                Log.Logger.Error(e.ToString());
                // On an exception the result is false whatever defaultValue was.
                return false;
            }
        }

        /// <summary>
        /// Follows the same read-or-create flow as getStringValue but returns the whole entity. A
        /// newly created object is built in memory, with Descripcion set to an empty string, and is
        /// not read back from the table.
        /// </summary>
        public ParametrosConfiguracion selectByNombre(string nombre, string defaultValue)
        {
            try
            {
                ParametrosConfiguracion p = this.selectByNombre(nombre);
                if (p != null)
                {
                    return p;
                }
                else
                {
                    p = new ParametrosConfiguracion();
                    p.Nombre = nombre;
                    p.Valor = defaultValue;
                    p.Descripcion = "";
                    this.insert(p);
                    return p;
                }
            }
            catch (Exception e)
            {
                Log.Logger.Error(e.ToString());
                // Callers get null here, just as they do from the one-argument overload when no
                // row is found.
                return null;
            }
        }



        /// <summary>
        /// Carga objeto en especial 
        /// </summary>
        public ParametrosConfiguracion load(SqlDataReader dr)
        {
            // Each column is copied only when it is not DBNull, so a NULL column leaves that
            // property at whatever a new ParametrosConfiguracion starts with. Columns are read by
            // name, so any query passed in must select Nombre, Descripcion and Valor.
            ParametrosConfiguracion pc = new ParametrosConfiguracion();
            if (!Convert.IsDBNull(dr["Nombre"]))
            {
                pc.Nombre = dr["Nombre"].ToString();
            }

            if (!Convert.IsDBNull(dr["Descripcion"]))
            {
                pc.Descripcion = dr["Descripcion"].ToString();
            }

            if (!Convert.IsDBNull(dr["Valor"]))
            {
                pc.Valor = dr["Valor"].ToString();
            }

      
            return pc;
        }
    }
}
