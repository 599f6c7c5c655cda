/*
 * Builds reports over tracking operations in two independent ways. getSql turns a report's
 * configured columns and linked tables into one SELECT statement and caches that text on the
 * report record; it adds the filter conditions fresh on every call. xls writes an Excel sheet
 * instead: a header row, then one row per record in ListSeguimiento, with each cell filled by its
 * own data-access lookups and GenerateProgress raised as cells are produced. xls reads IdReporte,
 * ListSeguimiento and FullPath, so these must be set before calling it. getCantidadDiasHabiles
 * wraps a stored procedure that returns a signed count of business days, and the 101 formula cells
 * in xls use it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Privenex.DAO.Seguimiento;
using Privenex.DAO.Seguimiento.Entities;
using XLSExportDemo;
using System.Globalization;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using Privenex.DAO.Seguimiento.Factory;
using System.Windows.Forms;
using Privenex.Zaltano;
using SeguimientoProcesoRet;
using Privenex.DAO.Contable;
using Privenex.Util.Log;

namespace Privenex.BO.Seguimiento
{
    /// <summary>
    /// Holds the report id, the records to export and the output path as plain mutable state, so
    /// one instance can be reconfigured and xls run again.
    /// </summary>
    public class GenerarReportes
    {
        #region Miembros de Clase
        /// <summary>
        /// Stays -1 until assigned; xls loads and orders its columns with this id, while getSql
        /// takes its id from the FiltroReporte argument instead.
        /// </summary>
        private int _idReporte = -1;
        /// <summary>
        /// The records that become data rows in xls, in list order; xls reads Count directly, so
        /// this must be assigned before xls runs.
        /// </summary>
        private List<SeguimientoEstado1> _listSeguimiento = null;
        /// <summary>
        /// Target file for xls, opened with FileMode.Create, so an existing file at this path is
        /// overwritten.
        /// </summary>
        private string _fullPath = null;
        private int _idOperacion = -1;
        private decimal _idAgente = -1;
        #endregion Miembros de Clase

        #region Events

        /// <summary>
        /// Raised through InvokeGenerateProgress: once before the header with progress 0, then once
        /// for each record and configured column pair while the data rows are written.
        /// </summary>
        public event CopyProgressEventHandler GenerateProgress;
        /// <summary>
        /// Handlers receive this instance as sender plus the counts and current progress packed in
        /// GenerateProgressEventArgs.
        /// </summary>
        public delegate void CopyProgressEventHandler(object sender, GenerateProgressEventArgs e);
        #endregion Events

        #region Propiedades

        /// <summary>
        /// Read by xls only; getSql ignores it and uses the id inside its FiltroReporte argument.
        /// </summary>
        public int IdReporte
        {
            get { return _idReporte; }
            set { _idReporte = value; }
        }
        /// <summary>
        /// Supplies the data rows for xls; no filtering is applied here, so the caller decides
        /// which records appear.
        /// </summary>
        public List<SeguimientoEstado1> ListSeguimiento
        {
            get { return _listSeguimiento; }
            set { _listSeguimiento = value; }
        }
        /// <summary>
        /// Path that xls saves the workbook to.
        /// </summary>
        public string FullPath
        {
            get { return _fullPath; }
            set { _fullPath = value; }
        }
        /// <summary>
        /// Read-only; nothing in this class assigns the backing field.
        /// </summary>
        public int IdOperacion
        {
            get { return _idOperacion; }            
        }
        public decimal IdAgente
        {
            get { return _idAgente; }
            set { _idAgente = value; }
        }
        #endregion Propiedades

        #region Funciones Genericas
        public static int getCantidadDiasHabiles(DateTime fechaIni, DateTime fechaFin)
        {
           
            try
            {
                // The connection comes from Configuracion.Connection and is disposed by the using
                // block; Open is called inside, so each call opens and closes its own connection.
                using (SqlConnection conn = Privenex.DAO.Seguimiento.Configuracion.Connection)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        conn.Open();
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "getCantidadDiasHabiles";
                        // Gives the procedure up to 90 seconds before SqlCommand throws, which
                        // lands in the catch below.
                        cmd.CommandTimeout = 90;

                        // signo records whether the caller's dates were reversed, so the procedure
                        // itself only ever sees an ordered range.
                        int signo = 1;

                        if (fechaFin >= fechaIni)
                        {
                            cmd.Parameters.AddWithValue("@fechaIni", fechaIni);
                            cmd.Parameters.AddWithValue("@fechaFin", fechaFin);
                            signo = 1;
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@fechaIni", fechaFin);
                            cmd.Parameters.AddWithValue("@fechaFin", fechaIni);
                            signo = -1;    
                        }

                        // A ReturnValue parameter captures the procedure's RETURN status; its
                        // Value is only filled in after ExecuteNonQuery completes.
                        SqlParameter returnValue  = cmd.Parameters.Add("@Return", SqlDbType.Int);
                        returnValue.Direction = ParameterDirection.ReturnValue;
                        cmd.ExecuteNonQuery();


                        // A negative RETURN value is treated as the procedure's error signal: it
                        // is logged and turned into -1 without applying the sign.
                        if (Convert.ToInt32(returnValue.Value) < 0)
                        {
                            MyLog.getLog().Error("Error");
                            return -1;
                        }
                        else
                        {
                            // Applies the sign recorded above, so reversed input yields a negative
                            // count.
                            return ((int)returnValue.Value)*signo;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Logs the exception and shows a modal Windows Forms message box before returning
                // -1, so the call blocks until the box is dismissed.
                MyLog.getLog().Error("Error:" + e.Message);
                MessageBox.Show(e.Message, "GenerarReporte->getCantidadDiasHabiles");
                return -1;
            }
        }
        #endregion Funciones Genericas

        #region Funciones

        /// <summary>
        /// Alternates data-row background colours from two configured palette indexes.
        /// </summary>
        private ExcelColor getRowColor(int row)
        {
            // Odd rows take ReporteCol1Color and even rows ReporteCol2Color. Data rows start at 1,
            // so the first data row uses colour 1, the second colour 2, and so on; the parameter
            // values are cast to ushort palette indexes.
            if ((row % 2) == 1)
                return ExcelColor.getColorByIndex((ushort)ParametrosDA.Parametro.ReporteCol1Color);
            else
                return ExcelColor.getColorByIndex((ushort)ParametrosDA.Parametro.ReporteCol2Color);
        }

        /// <summary>
        /// Caps a task name at 90 characters before getSql appends a suffix such as
        /// ".FechaFinalizado", so a finished alias can be longer than 90. A 100-character name
        /// keeps its first 90 characters, and a null name throws because Length is read on it.
        /// </summary>
        public string formatNameField(string name)
        {

            if (name.Length > 90)
                return name.Substring(0, 90);
            else
                return name;
        }

        /// <summary>
        /// Prepares text to sit inside a single-quoted SQL alias, as getSql writes aliases as
        /// '...'.
        /// </summary>
        private static string escapeAlias(string alias)
        {
            if (alias == null)
                return "";
            // Doubles every single quote, so a'b becomes a''b and the quoted alias stays intact; a
            // null alias becomes an empty string.
            return alias.Replace("'", "''");
        }

        /// <summary>
        /// Returns the SQL for a report plus the filters in reporte. When the stored report has
        /// Compiled == 0, the SELECT and FROM parts are built from its columns and from every
        /// ReportesTablas row, then saved to CacheSql with Compiled set to 1. Otherwise the cached
        /// text is reused. The WHERE part is rebuilt from the filter values on every call and is
        /// never cached.
        /// </summary>
        public string getSql(FiltroReporte reporte)
        {
            string selectStr = "";
            string sql = "";

            // Both lists are loaded before the Compiled check, so they are read even when the
            // cached text is used.
            List<ReporteColumnas> reporteColumnasList = ReporteColumnasDA.SelectByIdReporte(reporte.IdReporte);
            List<ReportesTablas> reporteTablasList = ReportesTablasDA.SelectAll();
            Reportes rep = Privenex.DAO.Seguimiento.Factory.SqlFactoryDA.getReportesDA().selectById(reporte.IdReporte);
          
            // Only an uncompiled report rebuilds its SQL; a compiled one skips straight to the
            // else branch and reuses CacheSql.
            if (rep.Compiled == 0)
            {
                int i = 0;
 
                //Columnas por defecto
                i++;  //Carpeta            


                //Columnas del Reporte
                reporteColumnasList.Sort();
                // Carpeta is always the first output column, matching the "Carpeta" header that
                // xls writes in column 0.
                selectStr = "PrivenexSeguimiento.dbo.SeguimientoOperaciones.Carpeta, ";
                
                // Each column appends at most one fragment, because a column has a single
                // IdTipoColumna and the branches test distinct values. Type 1 has no branch here,
                // so it adds nothing to the select list.
                foreach (ReporteColumnas column in reporteColumnasList)
                {
                    // Correlated subquery template: {0} is the view field, {1} the task id and {2}
                    // the alias. It reads one row of SeguimientoTareasVista for the current
                    // operation where baja = 0, and TOP 1 keeps the result scalar when several
                    // rows match. The variable is declared inside the loop, so types 14 and 16
                    // replace it for their own column only.
                    string formatTarea = @"(SELECT TOP 1 PrivenexSeguimiento.dbo.SeguimientoTareasVista.{0} FROM PrivenexSeguimiento.dbo.SeguimientoTareasVista WHERE PrivenexSeguimiento.dbo.SeguimientoTareasVista.IdSeguimiento = PrivenexSeguimiento.dbo.SeguimientoOperaciones.Id and PrivenexSeguimiento.dbo.SeguimientoTareasVista.baja = 0 and PrivenexSeguimiento.dbo.SeguimientoTareasVista.IdSeguimientoTareas = {1}) as '{2}', ";
                    StringBuilder builder = new StringBuilder();

                    // Types 11, 12, 13 and 15 share the template and differ only in the view field
                    // and alias suffix. For example, a task named Despacho under type 11 yields
                    // the alias 'Despacho.FechaFinalizado'.
                    if (column.IdTipoColumna == 11)//FECHA FINALIZADO
                    {
                        Tareas tarea = SqlFactoryDA.getTareasDA().selectById(column.IdColumna);
                        builder.AppendFormat(formatTarea, "FechaFinalizado", column.IdColumna, escapeAlias(formatNameField(tarea.Nombre) + ".FechaFinalizado"));
                        selectStr += builder.ToString();
                    }
                    if (column.IdTipoColumna == 12)//FECHA VENCIMIENTO
                    {
                        Tareas tarea = SqlFactoryDA.getTareasDA().selectById(column.IdColumna);
                        builder.AppendFormat(formatTarea, "FechaFin", column.IdColumna, escapeAlias(formatNameField(tarea.Nombre) + ".Fecha Vencimiento"));
                        selectStr += builder.ToString();
                    }
                    if (column.IdTipoColumna == 13) //REFERENCIA
                    {
                        Tareas tarea = SqlFactoryDA.getTareasDA().selectById(column.IdColumna);
                        builder.AppendFormat(formatTarea, "Referencia", column.IdColumna, escapeAlias(formatNameField(tarea.Nombre) + ".Referencia"));                        
                        selectStr += builder.ToString();
                    }

                    // Document type uses its own template: SeguimientoTareas joined to
                    // TiposDocumentos through IdTipoDocumento. Here {0} is the task id and {1} the
                    // alias, and baja is left unqualified.
                    if (column.IdTipoColumna == 14) //Tipo Documento
                    {
                        formatTarea = "(SELECT TOP 1 TiposDocumentos.Documento FROM PrivenexSeguimiento.dbo.SeguimientoTareas inner join TiposDocumentos on  " +
                                     " PrivenexSeguimiento.dbo.SeguimientoTareas.IdTipoDocumento = TiposDocumentos.Id WHERE PrivenexSeguimiento.dbo.SeguimientoTareas.IdSeguimiento = PrivenexSeguimiento.dbo.SeguimientoOperaciones.Id and baja = 0 " +
                                     " and PrivenexSeguimiento.dbo.SeguimientoTareas.IdSeguimientoTareas = {0}) as '{1}', ";
                        builder = new StringBuilder();
                        Tareas tarea = SqlFactoryDA.getTareasDA().selectById(column.IdColumna);     
                        builder.AppendFormat(formatTarea, column.IdColumna, escapeAlias(formatNameField(tarea.Nombre) + ".Documento"));
                        selectStr += builder.ToString();
                    }
                    if (column.IdTipoColumna == 15) //Descripcion
                    {
                        Tareas tarea = SqlFactoryDA.getTareasDA().selectById(column.IdColumna);
                        builder.AppendFormat(formatTarea, "Descripcion", column.IdColumna, escapeAlias(formatNameField(tarea.Nombre) + ".Descripcion"));
                        selectStr += builder.ToString();
                    }

                    // Result uses a template that maps SeguimientoTareas.ResultadoBoolean to
                    // Resultados.Descripcion by matching Codigo.
                    if (column.IdTipoColumna == 16) //Resultado
                    {
                        formatTarea = "(SELECT TOP 1 Resultados.Descripcion FROM PrivenexSeguimiento.dbo.SeguimientoTareas inner join Resultados on  " +
                                     " PrivenexSeguimiento.dbo.SeguimientoTareas.ResultadoBoolean = Resultados.Codigo WHERE PrivenexSeguimiento.dbo.SeguimientoTareas.IdSeguimiento = PrivenexSeguimiento.dbo.SeguimientoOperaciones.Id and baja = 0 " +
                                     " and PrivenexSeguimiento.dbo.SeguimientoTareas.IdSeguimientoTareas = {0}) as '{1}', ";
                        builder = new StringBuilder();
                        Tareas tarea = SqlFactoryDA.getTareasDA().selectById(column.IdColumna);
                        builder.AppendFormat(formatTarea, column.IdColumna, escapeAlias(formatNameField(tarea.Nombre) + ".Resultado"));
                        selectStr += builder.ToString();
                    }

                    // Adds the raw database.dbo.table.field with no alias, so the output column
                    // takes the field's name. It only resolves if that table is joined in the FROM
                    // clause built below.
                    if (column.IdTipoColumna == 2) //Columna Reporte Especial
                    {
                        ReporteSistemasColumna reporteSistemasColumna = ReporteSistemasColumnaDA.ReporteSistemasColumnaSelectById(column.IdColumna);
                        selectStr += reporteSistemasColumna.BaseDatos + ".dbo." + reporteSistemasColumna.NombreTabla + "." +
                                     reporteSistemasColumna.NombreCampo + ", ";
                    }

                    // Formula column: ReportesFormulas names two task dates, and each side becomes
                    // a subquery on FechaFinalizado (type 11) or FechaFin (type 12). Both
                    // subqueries are passed to the scalar function
                    // getCantidadDiasHabilesEntreFechas.
                    if (column.IdTipoColumna == 100) //Columna Formula 
                    {
                        string formatTareaCampo1 = "(SELECT TOP 1 PrivenexSeguimiento.dbo.SeguimientoTareasVista.{0} FROM PrivenexSeguimiento.dbo.SeguimientoTareasVista WHERE PrivenexSeguimiento.dbo.SeguimientoTareasVista.IdSeguimiento = PrivenexSeguimiento.dbo.SeguimientoOperaciones.Id and PrivenexSeguimiento.dbo.SeguimientoTareasVista.baja = 0 and PrivenexSeguimiento.dbo.SeguimientoTareasVista.IdSeguimientoTareas = {1})";
                        StringBuilder strBuild1 = new StringBuilder();
                        StringBuilder strBuild2 = new StringBuilder();
                        
                        string tarea1 = "";
                        string tarea2 = "";

                        ReportesFormulas formula = ReportesFormulasDA.ReportesFormulasSelectById(column.IdColumna);

                            // The first side reads IdTipoColumnaCampo1 and IdColumnaCampo1; the
                            // second side below reads IdTipoColumanCampo2 and IdColumnaCampo2.
                            // Each side has its own StringBuilder, so the two subqueries never
                            // mix.
                            if (formula.IdTipoColumnaCampo1 == 11)//FECHA FINALIZADO
                            {
                                strBuild1.AppendFormat(formatTareaCampo1, "FechaFinalizado", formula.IdColumnaCampo1);
                                tarea1 = strBuild1.ToString();
                            }
                            if (formula.IdTipoColumnaCampo1 == 12)//FECHA VENCIMIENTO
                            {
                                strBuild1.AppendFormat(formatTareaCampo1, "FechaFin", formula.IdColumnaCampo1);
                                tarea1 = strBuild1.ToString();
                            }

                            if (formula.IdTipoColumanCampo2 == 11)//FECHA FINALIZADO
                            {
                                strBuild2.AppendFormat(formatTareaCampo1, "FechaFinalizado", formula.IdColumnaCampo2);
                                tarea2 = strBuild2.ToString();
                            }
                            if (formula.IdTipoColumanCampo2 == 12)//FECHA VENCIMIENTO
                            {
                                strBuild2.AppendFormat(formatTareaCampo1, "FechaFin", formula.IdColumnaCampo2);
                                tarea2 = strBuild2.ToString();
                            }

                        // Example: side one as type 11 on task 5 and side two as type 12 on task 7
                        // yields getCantidadDiasHabilesEntreFechas((...FechaFinalizado ... = 5) ,
                        // (...FechaFin ... = 7)) as 'CampoNombre', with the name quote-escaped.
                        selectStr += " PrivenexSeguimiento.dbo.getCantidadDiasHabilesEntreFechas(" + tarea1 + " , " + tarea2 + ") as '" + escapeAlias(formula.CampoNombre) + "', ";

                    }

                    // Builds the same pair of date subqueries as type 100 but combines them with
                    // DATEDIFF rather than the business-day function.
                    if (column.IdTipoColumna == 101) //Columna Formula 
                    {
                        string formatTareaCampo1 = "(SELECT TOP 1 PrivenexSeguimiento.dbo.SeguimientoTareasVista.{0} FROM PrivenexSeguimiento.dbo.SeguimientoTareasVista WHERE PrivenexSeguimiento.dbo.SeguimientoTareasVista.IdSeguimiento = PrivenexSeguimiento.dbo.SeguimientoOperaciones.Id and PrivenexSeguimiento.dbo.SeguimientoTareasVista.baja = 0 and PrivenexSeguimiento.dbo.SeguimientoTareasVista.IdSeguimientoTareas = {1})";
                        StringBuilder strBuild1 = new StringBuilder();
                        StringBuilder strBuild2 = new StringBuilder();
                        
                        string tarea1 = "";
                        string tarea2 = "";

                        ReportesFormulas formula = ReportesFormulasDA.ReportesFormulasSelectById(column.IdColumna);

                        if (formula.IdTipoColumnaCampo1 == 11)//FECHA FINALIZADO
                        {
                            strBuild1.AppendFormat(formatTareaCampo1, "FechaFinalizado", formula.IdColumnaCampo1);
                            tarea1 = strBuild1.ToString();
                        }
                        if (formula.IdTipoColumnaCampo1 == 12)//FECHA VENCIMIENTO
                        {
                            strBuild1.AppendFormat(formatTareaCampo1, "FechaFin", formula.IdColumnaCampo1);
                            tarea1 = strBuild1.ToString();
                        }

                        if (formula.IdTipoColumanCampo2 == 11)//FECHA FINALIZADO
                        {
                            strBuild2.AppendFormat(formatTareaCampo1, "FechaFinalizado", formula.IdColumnaCampo2);
                            tarea2 = strBuild2.ToString();
                        }
                        if (formula.IdTipoColumanCampo2 == 12)//FECHA VENCIMIENTO
                        {
                            strBuild2.AppendFormat(formatTareaCampo1, "FechaFin", formula.IdColumnaCampo2);
                            tarea2 = strBuild2.ToString();
                        }

                        // DATEDIFF(day, a, b) counts the day boundaries crossed from a to b, so it
                        // is negative when the second date is earlier and ignores time of day.
                        selectStr += "  DATEDIFF (day, " + tarea1 + " , " + tarea2 + ")  as '" + escapeAlias(formula.CampoNombre) + "', ";
                    }

                    i++;
                }
                // The inner joins keep only operations that have rows in both SeguimientoEstado1
                // and SeguimientoEstado4 with the same ID.
                string fromStr = "";
                fromStr += " PrivenexSeguimiento.dbo.SeguimientoOperaciones INNER JOIN PrivenexSeguimiento.dbo.SeguimientoEstado1 ON " +
                          "PrivenexSeguimiento.dbo.SeguimientoOperaciones.ID = PrivenexSeguimiento.dbo.SeguimientoEstado1.ID ";
                fromStr += " INNER JOIN PrivenexSeguimiento.dbo.SeguimientoEstado4 ON " +
                          "PrivenexSeguimiento.dbo.SeguimientoOperaciones.ID = PrivenexSeguimiento.dbo.SeguimientoEstado4.ID ";
                // Every ReportesTablas row is joined, whether or not the report selects from it,
                // and rows whose IdSistemas is not 3, 4 or 5 add nothing. LEFT JOIN keeps
                // operations that have no match in the external table.
                foreach (ReportesTablas table in reporteTablasList)
                {
                    if (table.IdSistemas == 3) //Sistema ProcesoRet
                    {
                        // ProcesoXml tables are keyed on the operation's Despacho against the
                        // table's DESPACHO column.
                        fromStr = fromStr + " Left Join ProcesoXml.dbo." + table.Tabla + "  on " +
                                  " PrivenexSeguimiento.dbo.SeguimientoOperaciones.Despacho = ProcesoXml.dbo." + table.Tabla + ".DESPACHO " + " ";
                    }

                    if (table.IdSistemas == 4) //Sistema Zaltano
                    {
                        // Zaltano tables are matched on Interno = Carpeta. ProcesoRet tables are
                        // matched on DESPACHO, and accounting tables on Carpeta.
                        fromStr = fromStr + " Left Join Privenex200" + @"0.dbo." + table.Tabla + @" on " +
                                                " PrivenexSeguimiento.dbo.SeguimientoOperaciones.Carpeta = " + "Privenex2000.dbo." + table.Tabla + @".Interno " + " ";
                    }

                    // Contable
                    if (table.IdSistemas == 5)
                    {
                        // Accounting tables live in PrivenexContable and are keyed on Carpeta in
                        // both tables.
                        fromStr = fromStr + " Left Join " + " PrivenexContable.dbo." + table.Tabla + " on " +
                                " PrivenexSeguimiento.dbo.SeguimientoOperaciones.Carpeta = " + "PrivenexContable.dbo." + table.Tabla + @".Carpeta " + " ";
                    }
                }
                // Every fragment appended above ends in ", ", so the last two characters are cut
                // to leave a valid select list. With no configured columns, only "Carpeta, " was
                // appended and this leaves
                // "PrivenexSeguimiento.dbo.SeguimientoOperaciones.Carpeta".
                selectStr = selectStr.Substring(0, selectStr.Length - 2);
                // DISTINCT collapses rows that come out identical, for example when a one-to-many
                // left join repeats an operation without changing any selected column.
                sql = "SELECT DISTINCT " + selectStr + " FROM " + fromStr;
                
                // The text is stored with Compiled = 1, so later calls reuse it as is; edits to
                // the report's columns or to ReportesTablas do not reach the SQL while Compiled
                // stays 1.
                rep.Compiled = 1;
                rep.CacheSql = sql;
                Privenex.DAO.Seguimiento.Factory.SqlFactoryDA.getReportesDA().update(rep);
            }
            else
            {
                // Cached text is used verbatim, including any WHERE it may already contain, which
                // the check at the end handles.
                sql = rep.CacheSql;
            }

            // Each active filter is added in turn, and isWhere decides whether " AND " goes in
            // front. A value of -1 or null means the filter is left out.
            string whereString = "";
            bool isWhere = false;

            // Integer ids are concatenated straight into the SQL text.
            if (reporte.GrupoId != -1)
            {
                whereString = "(PrivenexSeguimiento.dbo.SeguimientoOperaciones.GrupoId = " + reporte.GrupoId + ") ";
                isWhere = true;
            }
            if (reporte.OperacionId != -1)
            {
                if (isWhere) whereString += " AND "; 
                whereString += "(PrivenexSeguimiento.dbo.SeguimientoEstado1.IdOperacion  = "+reporte.OperacionId+") ";
                isWhere = true;
            }

            // The nullable bool maps to 1 or 0 against FlagOficializado.
            if (reporte.Oficializado != null)
            {
                if (isWhere) whereString += " AND ";
                whereString += "(PrivenexSeguimiento.dbo.SeguimientoOperaciones.FlagOficializado = " + ((bool)reporte.Oficializado ? 1 : 0) + ") ";
                isWhere = true;
            }

            // The lower bound keeps the caller's full time and uses the yyyyMMdd HH:mm:ss string
            // form, which SQL Server reads regardless of its language setting.
            if (reporte.FechaCreacionIni != null)
            {
                if (isWhere) whereString += " AND "; 
                      DateTime aux = ((DateTime)reporte.FechaCreacionIni);
string reporteFechaCreacionIni = aux.ToString("yyyyMMdd HH:mm:ss");
				whereString = whereString + "(PrivenexSeguimiento.dbo.SeguimientoOperaciones.FechaCreacion  >= '" + reporteFechaCreacionIni + "') ";
                isWhere = true;
            }

            // The upper bound moves to midnight of the next day, so the whole end day is included.
            // An end of day D at 15:30 becomes D+1 00:00:00, and a row stamped exactly at that
            // midnight also passes <=.
            if (reporte.FechaCreacionFin != null)
            {
                if (isWhere) whereString += " AND "; 
                      DateTime aux = ((DateTime)reporte.FechaCreacionFin);
                      aux = aux.AddDays(1);
string reporteFechaCreacionFin = aux.ToString("yyyyMMdd 00:00:00");
whereString = whereString + "(PrivenexSeguimiento.dbo.SeguimientoOperaciones.FechaCreacion <= '" + reporteFechaCreacionFin + "') ";
                isWhere = true;
            }

            // Same lower-bound handling as the creation date, applied to FechaOficializacion.
            if (reporte.FechaOficIni != null)
            {
                if (isWhere) whereString += " AND "; 
                    DateTime aux = ((DateTime)reporte.FechaOficIni);
string reporteFechaOficIni = aux.ToString("yyyyMMdd HH:mm:ss");
				whereString = whereString + "(PrivenexSeguimiento.dbo.SeguimientoOperaciones.FechaOficializacion  >= '" + reporteFechaOficIni + "') ";
                isWhere = true;
            }
            // Same whole-day upper bound as the creation date: the next day at 00:00:00 with <=.
            if (reporte.FechaOficFin != null)
            {
               if (isWhere) whereString += " AND ";
                    DateTime aux = ((DateTime)reporte.FechaOficFin);
                    aux = aux.AddDays(1);
string reporteFechaOficFin = aux.ToString("yyyyMMdd 00:00:00");
whereString = whereString + "(PrivenexSeguimiento.dbo.SeguimientoOperaciones.FechaOficializacion <= '" + reporteFechaOficFin + "') ";
               isWhere = true;
            }
            // With no filters the compiled or cached SELECT comes back unchanged. Positions are
            // searched in the upper-cased copy, but the returned text keeps its original case.
            if (isWhere)
            {
                // The cached SQL may already contain a WHERE clause after its main FROM, and then
                // the filters are appended with AND (the column subqueries before it hold their own).
                if (sql.Substring(sql.ToUpper().LastIndexOf(" FROM ")).ToUpper().Contains("WHERE"))
                    return (sql + " AND " + whereString);
                else
                    return (sql + " WHERE " + whereString);
            }
            else
                return (sql);
            
        }

        #endregion Funciones

        #region Funciones Salida
        /// <summary>
        /// Writes the report as an Excel file without running getSql. Each cell is filled by its
        /// own data-access calls, so one row may issue several queries per column. Headers go in
        /// row 0 and records from row 1 on, and the document is saved to _fullPath at the end.
        /// </summary>
        public void xls()
        {
            int progress = 0;
            int progressTotal = 0;
            // Loads the same column configuration that getSql uses, keyed by _idReporte.
            List<ReporteColumnas> reporteColumnasList = ReporteColumnasDA.SelectByIdReporte(_idReporte);

            // Announces the record and column counts with progress 0 before any header or data
            // work starts.
            GenerateProgressEventArgs cpea2 = new GenerateProgressEventArgs(_listSeguimiento.Count, reporteColumnasList.Count, 0);
            InvokeGenerateProgress(cpea2);

            // CodePage is set to the current culture's ANSI code page for the document's text.
            ExcelDocument document = new ExcelDocument();
            document.UserName = "Seguimiento Privenex";
            document.CodePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;

            int counter = 0;
            // Column 0 holds Carpeta in both the header and the data rows, matching the first
            // column of getSql's select list.
            document[0, counter].Value = "Carpeta";
            document[0, counter].Font = new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Bold);
            document[0, counter].ForeColor = ExcelColor.Black;
            document[0, counter].Alignment = Alignment.Centered;
            document[0, counter].BackColor = ExcelColor.getColorByIndex((ushort)ParametrosDA.Parametro.ReporteHeadColor);
            counter++;

            //Columnas del Reporte
            reporteColumnasList.Sort();
            // The list is sorted like getSql's, so header order follows the same column ordering.
            // counter advances once per configured column here, whatever its type; type 1 has no
            // header branch and gets a styled cell with no text.
            foreach (ReporteColumnas column in reporteColumnasList)
            {
                ReporteColumnas reporteColumna = column;

                if (reporteColumna.IdTipoColumna == 11) //FECHA FINALIZADO
                {
                    Tareas tareaTitulo = SqlFactoryDA.getTareasDA().selectById(column.IdColumna);
                    document[0, counter].Value = tareaTitulo.Nombre + " Fecha Finalizado";
                }
                if (reporteColumna.IdTipoColumna == 12) //FECHA VENCIMIENTO
                {
                    Tareas tareaTitulo = SqlFactoryDA.getTareasDA().selectById(column.IdColumna);
                    document[0, counter].Value = tareaTitulo.Nombre + " Fecha Vencimiento";
                }
                if (reporteColumna.IdTipoColumna == 13) //REFERENCIA
                {
                    Tareas tareaTitulo = SqlFactoryDA.getTareasDA().selectById(column.IdColumna);
                    document[0, counter].Value = tareaTitulo.Nombre + " Nro Referencia";
                }
                if (reporteColumna.IdTipoColumna == 14) //TipoDocumento
                {
                    Tareas tareaTitulo = SqlFactoryDA.getTareasDA().selectById(column.IdColumna);
                    document[0, counter].Value = tareaTitulo.Nombre + " Tipo Documento";
                }
                if (reporteColumna.IdTipoColumna == 15) //Descripcion
                {
                    Tareas tareaTitulo = SqlFactoryDA.getTareasDA().selectById(column.IdColumna);
                    document[0, counter].Value = tareaTitulo.Nombre + " Descripcion";
                }
                if (reporteColumna.IdTipoColumna == 16) //Resultado
                {
                    Tareas tareaTitulo = SqlFactoryDA.getTareasDA().selectById(column.IdColumna);
                    document[0, counter].Value = tareaTitulo.Nombre + " Resultado";
                }
                if (reporteColumna.IdTipoColumna == 2) //Columna Reporte Especial
                {
                    ReporteSistemasColumna reporteSistemasColumna = ReporteSistemasColumnaDA.ReporteSistemasColumnaSelectById(column.IdColumna);
                    document[0, counter].Value = reporteSistemasColumna.Nombre;
                }
                if (reporteColumna.IdTipoColumna == 100) //Columna Formula
                {
                    ReportesFormulas reporteFormula = ReportesFormulasDA.ReportesFormulasSelectById(column.IdColumna);
                    document[0, counter].Value = reporteFormula.CampoNombre;
                }

                if (reporteColumna.IdTipoColumna == 101) //Columna Formula
                {
                    ReportesFormulas reporteFormula = ReportesFormulasDA.ReportesFormulasSelectById(column.IdColumna);
                    document[0, counter].Value = reporteFormula.CampoNombre;
                }

                // Header styling and counter++ sit outside the type branches, so every column gets
                // the bold Tahoma font, centred alignment and the ReporteHeadColor background.
                document[0, counter].Font = new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Bold);
                document[0, counter].ForeColor = ExcelColor.Black;
                document[0, counter].Alignment = Alignment.Centered;
                document[0, counter].BackColor = ExcelColor.getColorByIndex((ushort)ParametrosDA.Parametro.ReporteHeadColor);
                counter++;
            }

            //Datos
            int row = 1;

            // Data rows begin at index 1, directly below the header in row 0.
            progressTotal = _listSeguimiento.Count * reporteColumnasList.Count;
            progress = 0;
            // Each record becomes one row in list order, and counter resets to 0 so each row
            // starts at the Carpeta column.
            foreach (SeguimientoEstado1 seguimientoEstado1 in _listSeguimiento)
            {
                counter = 0;
                // Carpeta is written from the record itself, with no database lookup.
                document[row, counter].Value = seguimientoEstado1.Carpeta;
                document[row, counter].Font = new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Regular);
                document[row, counter].ForeColor = ExcelColor.Black;
                document[row, counter].BackColor = getRowColor(row);
                counter++;

                // Unlike the header loop, counter advances only inside a matching type branch. A
                // new column type therefore needs its own counter++ to keep data cells under their
                // headers.
                foreach (ReporteColumnas column in reporteColumnasList)
                {
                    ReporteColumnas reporteColumna = column;

                    // Progress counts record and column pairs: with 3 records and 4 columns the
                    // events carry 1 through 12, after the initial 0. Handlers run synchronously
                    // inside this loop.
                    progress++;
                    GenerateProgressEventArgs cpea = new GenerateProgressEventArgs(_listSeguimiento.Count, reporteColumnasList.Count, progress);
                    InvokeGenerateProgress(cpea);

                    // Font and background are applied before the type check, so the cell at the
                    // current counter is styled even when no branch matches.
                    document[row, counter].Font = new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Regular);
                    document[row, counter].ForeColor = ExcelColor.Black;
                    document[row, counter].BackColor = getRowColor(row);

                    // Types 1 and 11 behave the same way. A finished task shows FechaFinalizado as
                    // text, an unfinished one "-", and "N/A" means SelectByReporte found no task
                    // for this record and column id.
                    if (reporteColumna.IdTipoColumna == 1)//Finalizado
                    {
                        SeguimientoTareas tarea = SeguimientoTareasDA.SelectByReporte(seguimientoEstado1.Id, reporteColumna.IdColumna, 0);
                        if (tarea != null)
                        {
                            if (tarea.Finalizado == 1)
                            {
                                document[row, counter].Format = "dd/mm/yyyy h:mm:ss am/pm";
                                document[row, counter].Value = tarea.FechaFinalizado.ToString();
                                document[row, counter].Format = "dd/mm/yyyy h:mm:ss am/pm";
                            }
                            else
                            {
                                document[row, counter].Value = "-";
                            }
                        }
                        else
                        {
                            document[row, counter].Value = "N/A";
                        }
                        counter++;
                    }

                    if (reporteColumna.IdTipoColumna == 11)//FECHA FINALIZADO
                    {
                        SeguimientoTareas tarea = SeguimientoTareasDA.SelectByReporte(seguimientoEstado1.Id, reporteColumna.IdColumna, 0);
                        if (tarea != null)
                        {
                            if (tarea.Finalizado == 1)
                            {
                                document[row, counter].Format = "dd/mm/yyyy h:mm:ss am/pm";
                                document[row, counter].Value = tarea.FechaFinalizado.ToString();
                                document[row, counter].Format = "dd/mm/yyyy h:mm:ss am/pm";
                            }
                            else
                            {
                                document[row, counter].Value = "-";
                            }
                        }
                        else
                        {
                            document[row, counter].Value = "N/A";
                        }
                        counter++;
                    }
                    // The due date is shown only when ConVencimiento is 1; otherwise "-", and
                    // "N/A" when there is no task.
                    if (reporteColumna.IdTipoColumna == 12)//FECHA VENCIMIENTO
                    {
                        SeguimientoTareas tarea = SeguimientoTareasDA.SelectByReporte(seguimientoEstado1.Id, reporteColumna.IdColumna, 0);
                        if (tarea != null)
                        {
                            if (tarea.ConVencimiento == 1)
                            {
                                document[row, counter].Format = "dd/mm/yyyy h:mm:ss am/pm";
                                document[row, counter].Value = tarea.FechaFin.ToString();
                                document[row, counter].Format = "dd/mm/yyyy h:mm:ss am/pm";
                            }
                            else
                            {
                                document[row, counter].Value = "-";
                            }
                        }
                        else
                        {
                            document[row, counter].Value = "N/A";
                        }
                        counter++;
                    }
                    // A null Referencia gives an empty cell, which stays distinct from the "N/A"
                    // written when the task is missing.
                    if (reporteColumna.IdTipoColumna == 13) //Referencia
                    {
                        SeguimientoTareas tarea = SeguimientoTareasDA.SelectByReporte(seguimientoEstado1.Id, reporteColumna.IdColumna, 0);
                        if (tarea != null)
                        {
                            if (tarea.Referencia != null)
                            {
                                document[row, counter].Value = tarea.Referencia.ToString();
                            }
                            else
                            {
                                document[row, counter].Value = "";
                            }
                        }
                        else
                        {
                            document[row, counter].Value = "N/A";
                        }
                        counter++;
                    }
                    // The document type is looked up only when GuardarTipoDocumento is 1. An id
                    // with no TiposDocumentos row gives an empty cell, and "-" marks tasks that do
                    // not store a type.
                    if (reporteColumna.IdTipoColumna == 14) //TipoDocumento
                    {
                        SeguimientoTareas tarea = SeguimientoTareasDA.SelectByReporte(seguimientoEstado1.Id, reporteColumna.IdColumna, 0);
                        if (tarea != null)
                        {
                            if (tarea.GuardarTipoDocumento == 1)
                            {
                                TiposDocumentos tiposDocumentos = TiposDocumentosDA.TiposDocumentosSelectById(tarea.IdTipoDocumento);
                                if (tiposDocumentos != null)
                                {
                                    document[row, counter].Value = tiposDocumentos.Documento;
                                }
                                else
                                {
                                    document[row, counter].Value = "";
                                }
                            }
                            else
                            {
                                document[row, counter].Value = "-";
                            }
                        }
                        else
                        {
                            document[row, counter].Value = "N/A";
                        }
                        counter++;
                    }
                    // Descripcion is written as stored, so a null description leaves the cell
                    // without text.
                    if (reporteColumna.IdTipoColumna == 15) //Descripcion
                    {
                        SeguimientoTareas tarea = SeguimientoTareasDA.SelectByReporte(seguimientoEstado1.Id, reporteColumna.IdColumna, 0);
                        if (tarea != null)
                        {
                            document[row, counter].Value = tarea.Descripcion;
                        }
                        else
                        {
                            document[row, counter].Value = "N/A";
                        }
                        counter++;
                    }
                    // Writes the raw ResultadoBoolean value, whereas getSql maps it through
                    // Resultados.Descripcion.
                    if (reporteColumna.IdTipoColumna == 16) //Resultado
                    {
                        SeguimientoTareas tarea = SeguimientoTareasDA.SelectByReporte(seguimientoEstado1.Id, reporteColumna.IdColumna, 0);
                        if (tarea != null)
                        {
                            document[row, counter].Value = tarea.ResultadoBoolean;
                        }
                        else
                        {
                            document[row, counter].Value = "N/A";
                        }
                        counter++;
                    }

                    // Formula cell: each side resolves to a date or null. Type 11 uses
                    // FechaFinalizado only when Finalizado is 1, and type 12 uses FechaFin only
                    // when IngresarFechaFinalizado is 1, unlike the ConVencimiento check of the
                    // plain type 12 column. Any other side type leaves its date null.
                    if (reporteColumna.IdTipoColumna == 100) //Columna Formula
                    {
                        ReportesFormulas reporteFormula = ReportesFormulasDA.ReportesFormulasSelectById(column.IdColumna);
                        DateTime? fecha1= null;
                        DateTime? fecha2 = null;
                        // A missing formula row gives "N/A"; a formula whose dates cannot both be
                        // resolved gives "--".
                        if (reporteFormula != null)
                        {
                            if (reporteFormula.IdTipoColumnaCampo1 == 11) //FECHA FINALIZADO
                            {
                                SeguimientoTareas tarea = SeguimientoTareasDA.SelectByReporte(seguimientoEstado1.Id, reporteFormula.IdColumnaCampo1, 0);
                                if (tarea != null)
                                {
                                    if (tarea.Finalizado == 1)
                                    {
                                        fecha1 = tarea.FechaFinalizado;
                                    }
                                    else
                                    {
                                        fecha1 = null;
                                    }
                                }
                                else
                                {
                                    fecha1 = null;
                                }
                            }
                            if (reporteFormula.IdTipoColumnaCampo1 == 12) //FECHA VENCIMIENTO
                            {
                                SeguimientoTareas tarea = SeguimientoTareasDA.SelectByReporte(seguimientoEstado1.Id, reporteFormula.IdColumnaCampo1, 0);
                                if (tarea != null)
                                {
                                    if (tarea.IngresarFechaFinalizado == 1)
                                    {
                                        fecha1 = tarea.FechaFin;
                                    }
                                    else
                                    {
                                        fecha1 = null;
                                    }
                                }
                                else
                                {
                                    fecha1 = null;
                                }
                            }

                            if (reporteFormula.IdTipoColumanCampo2 == 11)//FECHA FINALIZADO
                            {
                                SeguimientoTareas tarea = SeguimientoTareasDA.SelectByReporte(seguimientoEstado1.Id, reporteFormula.IdColumnaCampo2, 0);
                                if (tarea != null)
                                {
                                    if (tarea.Finalizado == 1)
                                    {
                                        fecha2 = tarea.FechaFinalizado;
                                    }
                                    else
                                    {
                                        fecha2 = null;
                                    }
                                }
                                else
                                {
                                    fecha2 = null;
                                }
                            }
                            if (reporteFormula.IdTipoColumanCampo2 == 12)//FECHA VENCIMIENTO
                            {
                                SeguimientoTareas tarea = SeguimientoTareasDA.SelectByReporte(seguimientoEstado1.Id, reporteFormula.IdColumnaCampo2, 0);
                                if (tarea != null)
                                {
                                    if (tarea.IngresarFechaFinalizado == 1)
                                    {
                                        fecha2 = tarea.FechaFin;
                                    }
                                    else
                                    {
                                        fecha2 = null;
                                    }
                                }
                                else
                                {
                                    fecha2 = null;
                                }
                            }

                            // Both dates must resolve; a single missing side is enough to print
                            // "--".
                            if (fecha1 != null && fecha2 != null)
                            {
                                DateTime aux1 = (DateTime)fecha1;
                                DateTime aux2 = (DateTime)fecha2;
                                // TimeSpan.Days truncates toward zero, and the sign is then
                                // dropped. From day 1 at 18:00 to day 4 at 09:00 is 2 days 15
                                // hours, printed as "2", and the reverse order also prints "2".
                                // This counts calendar days, while getSql's type 100 calls the
                                // business-day function.
                                TimeSpan diff = aux2 - aux1;
                                int difference = diff.Days;
                                if (difference < 0) difference = difference * -1; 
                                document[row, counter].Value = difference.ToString();
                            }
                            else
                            {
                                document[row, counter].Value = "--";
                            }

                        }
                        else
                        {
                            document[row, counter].Value = "N/A";
                        }
                        counter++;
                    }

                    // Uses the same date resolution as type 100, then counts business days through
                    // getCantidadDiasHabiles, which opens a database connection for every cell.
                    if (reporteColumna.IdTipoColumna == 101) //Columna Formula
                    {
                        ReportesFormulas reporteFormula = ReportesFormulasDA.ReportesFormulasSelectById(column.IdColumna);
                        DateTime? fecha1 = null;
                        DateTime? fecha2 = null;

                        if (reporteFormula != null)
                        {
                            if (reporteFormula.IdTipoColumnaCampo1 == 11) //FECHA FINALIZADO
                            {
                                SeguimientoTareas tarea = SeguimientoTareasDA.SelectByReporte(seguimientoEstado1.Id, reporteFormula.IdColumnaCampo1, 0);
                                if (tarea != null)
                                {
                                    if (tarea.Finalizado == 1)
                                    {
                                        fecha1 = tarea.FechaFinalizado;
                                    }
                                    else
                                    {
                                        fecha1 = null;
                                    }
                                }
                                else
                                {
                                    fecha1 = null;
                                }
                            }
                            if (reporteFormula.IdTipoColumnaCampo1 == 12) //FECHA VENCIMIENTO
                            {
                                SeguimientoTareas tarea = SeguimientoTareasDA.SelectByReporte(seguimientoEstado1.Id, reporteFormula.IdColumnaCampo1, 0);
                                if (tarea != null)
                                {
                                    if (tarea.IngresarFechaFinalizado == 1)
                                    {
                                        fecha1 = tarea.FechaFin;
                                    }
                                    else
                                    {
                                        fecha1 = null;
                                    }
                                }
                                else
                                {
                                    fecha1 = null;
                                }
                            }

                            if (reporteFormula.IdTipoColumanCampo2 == 11)//FECHA FINALIZADO
                            {
                                SeguimientoTareas tarea = SeguimientoTareasDA.SelectByReporte(seguimientoEstado1.Id, reporteFormula.IdColumnaCampo2, 0);
                                if (tarea != null)
                                {
                                    if (tarea.Finalizado == 1)
                                    {
                                        fecha2 = tarea.FechaFinalizado;
                                    }
                                    else
                                    {
                                        fecha2 = null;
                                    }
                                }
                                else
                                {
                                    fecha2 = null;
                                }
                            }
                            if (reporteFormula.IdTipoColumanCampo2 == 12)//FECHA VENCIMIENTO
                            {
                                SeguimientoTareas tarea = SeguimientoTareasDA.SelectByReporte(seguimientoEstado1.Id, reporteFormula.IdColumnaCampo2, 0);
                                if (tarea != null)
                                {
                                    if (tarea.IngresarFechaFinalizado == 1)
                                    {
                                        fecha2 = tarea.FechaFin;
                                    }
                                    else
                                    {
                                        fecha2 = null;
                                    }
                                }
                                else
                                {
                                    fecha2 = null;
                                }
                            }
                            // Unresolved dates give "--" here, the same as in type 100.
                            if (fecha1 != null && fecha2 != null)
                            {
                                DateTime dt1 = (DateTime)fecha1;
                                DateTime dt2 = (DateTime)fecha2;
                                // The result keeps its sign: a first date later than the second
                                // gives a negative count. On a procedure error or exception the
                                // cell receives -1 after the message box closes. The cell gets an
                                // int, where type 100 writes a string.
                                document[row, counter].Value = getCantidadDiasHabiles(dt1, dt2);
                            }
                            else
                            {
                                document[row, counter].Value = "--";
                            }

                        }
                        else
                        {
                            document[row, counter].Value = "N/A";
                        }
                        counter++;
                    }

                    // Special-system column: the row in ReporteSistemasColumna names the system,
                    // table and field. A system id other than 2 through 5 leaves the cell empty,
                    // but counter still advances.
                    if (reporteColumna.IdTipoColumna == 2) //Columna Reporte Especial
                    {
                        ReporteSistemasColumna reporteSistemasColumna = ReporteSistemasColumnaDA.ReporteSistemasColumnaSelectById(column.IdColumna);
                        // Tracking-system values come from SeguimientoCampos, keyed by the
                        // record's Id.
                        if (reporteSistemasColumna.IdSistema == 2) //Sistema Seguimiento
                        {
                            document[row, counter].Value = SeguimientoCampos.getCampo(reporteSistemasColumna.NombreTabla, 
                                                                                      reporteSistemasColumna.NombreCampo, 
                                                                                      seguimientoEstado1.Id);
                        }

                        // When ProcesoRetEnable is not 1 no lookup happens, and the cell shows the
                        // same "ProcesoRet N/A" text as a lookup that returns null.
                        if (reporteSistemasColumna.IdSistema == 3) //Sistema ProcesoRet
                        {
                            if (ParametrosDA.Parametro.ProcesoRetEnable == 1)
                            {
                                // ProcesoRet values are looked up by the NumeroOficializacion
                                // stored in SeguimientoEstado4. Zaltano and accounting values are
                                // looked up by Carpeta.
                                Privenex.DAO.Seguimiento.SeguimientoEstado4 seguimientoEstado4 = SeguimientoEstado4DA.SeguimientoEstado4SelectById(seguimientoEstado1.Id);
                                string val = ProcesoRetCampos.getCampos(reporteSistemasColumna.NombreTabla,
                                                                             reporteSistemasColumna.NombreCampo,
                                                                             seguimientoEstado4.NumeroOficializacion);
                                if (val != null)
                                {
                                    document[row, counter].Value = val;
                                }
                                else
                                {
                                    document[row, counter].Value = "ProcesoRet N/A";
                                }
                            }
                            else
                            {
                                document[row, counter].Value = "ProcesoRet N/A";
                            }
                        }
                        // Zaltano lookups depend on ZaltanoEnable; a disabled system and a null
                        // value both show "Zaltano N/A".
                        if (reporteSistemasColumna.IdSistema == 4) //Sistema Zaltano
                        {
                            if (ParametrosDA.Parametro.ZaltanoEnable == 1)
                            {
                                string val = ZaltanoCampos.getCampos(reporteSistemasColumna.NombreTabla,
                                                                reporteSistemasColumna.NombreCampo,
                                                                seguimientoEstado1.Carpeta);
                                if (val != null)
                                {
                                    document[row, counter].Value = val;
                                }
                                else
                                {
                                    document[row, counter].Value = "Zaltano N/A";
                                }
                            }
                            else
                            {
                                document[row, counter].Value = "Zaltano N/A";
                            }
                        }
                        // Accounting lookups depend on ContableEnable, with the same "Contable
                        // N/A" text for a disabled system and for a null result.
                        if (reporteSistemasColumna.IdSistema == 5) //Sistema Contable
                        {
                            if (ParametrosDA.Parametro.ContableEnable == 1)
                            {
                                string val = ContableCampos.getCampos(reporteSistemasColumna.NombreTabla,
                                                      reporteSistemasColumna.NombreCampo,
                                                      seguimientoEstado1.Carpeta);
                                if (val != null)
                                {
                                    document[row, counter].Value = val;
                                }
                                else
                                {
                                    document[row, counter].Value = "Contable N/A";
                                }
                            }
                            else
                            {
                                document[row, counter].Value = "Contable N/A";
                            }
                        }
                        counter++;
                    }
                }
                row++;
            }

            // FileMode.Create replaces any existing file at _fullPath; the stream is closed right
            // after the document is saved into it.
            FileStream fileAux = new FileStream(_fullPath, FileMode.Create);
            document.Save(fileAux);
            fileAux.Close();
            
        }
        #endregion Funciones 

        #region Metodos de Invocacion de eventos
        /// <summary>
        /// Raises GenerateProgress only when at least one handler is attached; handlers run on the
        /// calling thread before xls continues.
        /// </summary>
        protected void InvokeGenerateProgress(GenerateProgressEventArgs e)
        {
            if (GenerateProgress != null)
            {
                GenerateProgress(this, e);
            }
        }
        #endregion
    }
}
