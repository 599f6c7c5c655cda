/*
 * Runs a set of reports against SQL Server and clears two cache tables. On failure each method
 * passes the exception to setError and returns null, -1 or an empty string. Apart from the two
 * deletes, each method binds six filters (dispatch type, date kind, start date, end date,
 * officialized flag and client), sends null filters as DBNull.Value and fills a DataTable or reads
 * rows. All methods except selectStatusDravarioXml get their command from getSqlCommandText or
 * getSqlCommandSP and call closeConnection, closeCmd and checkOK in finally;
 * selectStatusDravarioXml opens its own SqlConnection from Configuracion.ConnectionString instead.
 * getListadoReferencias runs two queries in order: getReferenciasUsadas first builds a bracketed
 * column list, then a PIVOT query uses that list with the same filters.
 */
using System;
using System.Collections.Generic;
using Privenex.Persistence;
using Privenex.Persistence.Connection;
using System.Data;
using System.Data.SqlClient;
using Privenex.DAO.Seguimiento.Entities;
using System.ComponentModel.Design;

namespace Privenex.DAO.Seguimiento.DA
{
  public class ReporteStatusCacheDA : DaoBase
  	{
  		/// <summary>
  		/// Empties ReporteStatusDRAVARIOCompleto. Returns the number of rows deleted, or -1 if the
  		/// command failed.
  		/// </summary>
  		public int deleteCacheDRAVARIO()
  		{
  			SqlCommand cmd = null;
  
  			try
  			{
  				cmd = getSqlCommandText("Delete From ReporteStatusDRAVARIOCompleto");
  
  				return cmd.ExecuteNonQuery();
  			}
  			catch (Exception e)
  			{
  				setError(e, _message);
  				return -1;
  			}
  			finally
  			{
  				// The finally block runs after both the return in try and the return in catch, so
  				// the three cleanup helpers are called whether the delete worked or not, and the
  				// value already chosen for return is kept.
  				closeConnection();
  				closeCmd(cmd);
  				checkOK();
  			}
  		}
  		/// <summary>
  		/// Empties ReporteStatusCache. Returns the row count, or -1 on failure, like
  		/// deleteCacheDRAVARIO.
  		/// </summary>
  		public int deleteCache()
  		{
  			SqlCommand cmd = null;
  
  			try
  			{
  				// There is no WHERE clause, so every row goes, and the returned count is the size
  				// of the whole table at that moment; 0 means it was already empty, which callers
  				// can tell apart from -1.
  				cmd = getSqlCommandText("Delete From ReporteStatusCache");
  
  				return cmd.ExecuteNonQuery();
  			}
  			catch (Exception e)
  			{
  				setError(e, _message);
  				return -1;
  			}
  			finally
  			{
  				closeConnection();
  				closeCmd(cmd);
  				checkOK();
  			}
  		}

  		/// <summary>
  		/// Runs sp_ReporteWebSeguimiento with the six filters and returns the filled table, or null
  		/// after setError on failure. It builds its own connection and command, so the base-class
  		/// cleanup calls are not made; the using blocks dispose both instead.
  		/// </summary>
  		public DataTable selectStatusDravarioXml(
  		  string tipoDespacho,
  		  int? tipoFecha,
  		  DateTime? fechaInicio,
  		  DateTime? fechaFin,
  		  int? oficializada,
  		  string cliente)
  		{
  			DataTable dt = new DataTable();
  			SqlDataAdapter da = null;
  			List<Aduanas> list = new List<Aduanas>();

  			try
  			{
  				// The using block disposes the connection on the normal return and also when an
  				// exception leaves the block, before the catch runs.
  				using (var connection = new SqlConnection(Configuracion.ConnectionString))
  				{
  				if (connection.State != ConnectionState.Open) connection.Open();
  					using (SqlCommand cmd = new SqlCommand())
  					{
  						cmd.Connection = connection;
  						// A CommandTimeout of 0 means no time limit, so a long report waits for
  						// the procedure instead of failing with a timeout.
  						cmd.CommandTimeout = 0;
  						cmd.CommandText = "sp_ReporteWebSeguimiento";
  						cmd.CommandType = CommandType.StoredProcedure;
  
  						// A null filter is sent as DBNull.Value rather than null, because a
  						// parameter whose Value is null is not sent at all, and the procedure
  						// would see it as missing; the same pattern repeats for each filter below
  						// and in the other methods.
  						if (tipoDespacho != null)
  						{
  							cmd.Parameters.AddWithValue("@TipoDespacho", tipoDespacho);
  						}
  						else
  						{
  							cmd.Parameters.AddWithValue("@TipoDespacho", DBNull.Value);
  						}
  
  						if (tipoFecha != null)
  						{
  							cmd.Parameters.AddWithValue("@TipoFecha", tipoFecha.Value);
  						}
  						else
  						{
  							cmd.Parameters.AddWithValue("@TipoFecha", DBNull.Value);
  						}
  
  						if (fechaInicio != null)
  						{
  							cmd.Parameters.AddWithValue("@FechaInicio", fechaInicio.Value);
  						}
  						else
  						{
  							cmd.Parameters.AddWithValue("@FechaInicio", DBNull.Value);
  						}
  
  						if (fechaFin != null)
  						{
  							cmd.Parameters.AddWithValue("@FechaFin", fechaFin.Value);
  						}
  						else
  						{
  							cmd.Parameters.AddWithValue("@FechaFin", DBNull.Value);
  						}
  
  						if (oficializada != null)
  						{
  							cmd.Parameters.AddWithValue("@Oficializada", oficializada.Value);
  						}
  						else
  						{
  							cmd.Parameters.AddWithValue("@Oficializada", DBNull.Value);
  						}
  
  						if (cliente != null)
  						{
  							cmd.Parameters.AddWithValue("@Cliente", cliente);
  						}
  						else
  						{
  							cmd.Parameters.AddWithValue("@Cliente", DBNull.Value);
  						}
  
  
  						da = new SqlDataAdapter(cmd);
  						// Fill loads the procedure's first result set into dt. If the procedure
  						// returns no rows, dt still gets its columns and has zero rows, so an
  						// empty report is a table, not null.
  						da.Fill(dt);
  
  						return dt;
  					}
  				}
  			}
  			catch (Exception e)
  			{
  				setError(e, _message);
  				return null;
  			}
  			finally
  			{
  
  			}
  		}
  
  
  
  
  
  
  		/// <summary>
  		/// Runs sp_ReporteStatusZalbevik with the same six filters. Null filters become SQL NULL.
  		/// Returns null on failure.
  		/// </summary>
  		public DataTable selectStatusZalbevik(
  		  string tipoDespacho,
  		  int? tipoFecha,
  		  DateTime? fechaInicio,
  		  DateTime? fechaFin,
  		  int? oficializada,
  		  string cliente)
  		{
  			DataTable dt = new DataTable();
  			SqlDataAdapter da = null;
  			SqlCommand cmd = null;
  			List<Aduanas> list = new List<Aduanas>();
  
  			try
  			{
  
  				// No CommandTimeout is set here, so the command keeps whatever timeout
  				// getSqlCommandSP gave it, unlike selectStatusDravarioXml and
  				// selectStatusDravario_2.
  				cmd = getSqlCommandSP("sp_ReporteStatusZalbevik");
  
  				if (tipoDespacho != null)
  				{
  					cmd.Parameters.AddWithValue("@TipoDespacho", tipoDespacho);
  				}
  				else
  				{
  					cmd.Parameters.AddWithValue("@TipoDespacho", DBNull.Value);
  				}
  
  				if (tipoFecha != null)
  				{
  					cmd.Parameters.AddWithValue("@TipoFecha", tipoFecha.Value);
  				}
  				else
  				{
  					cmd.Parameters.AddWithValue("@TipoFecha", DBNull.Value);
  				}
  
  				if (fechaInicio != null)
  				{
  					cmd.Parameters.AddWithValue("@FechaInicio", fechaInicio.Value);
  				}
  				else
  				{
  					cmd.Parameters.AddWithValue("@FechaInicio", DBNull.Value);
  				}
  
  				if (fechaFin != null)
  				{
  					cmd.Parameters.AddWithValue("@FechaFin", fechaFin.Value);
  				}
  				else
  				{
  					cmd.Parameters.AddWithValue("@FechaFin", DBNull.Value);
  				}
  
  				if (oficializada != null)
  				{
  					cmd.Parameters.AddWithValue("@Oficializada", oficializada.Value);
  				}
  				else
  				{
  					cmd.Parameters.AddWithValue("@Oficializada", DBNull.Value);
  				}
  
  				if (cliente != null)
  				{
  					cmd.Parameters.AddWithValue("@Cliente", cliente);
  				}
  				else
  				{
  					cmd.Parameters.AddWithValue("@Cliente", DBNull.Value);
  				}
  
  
  
  				da = new SqlDataAdapter(cmd);
  				da.Fill(dt);
  
  				return dt;
  			}
  			catch (Exception e)
  			{
  				setError(e, _message);
  				return null;
  			}
  			finally
  			{
  				// These run on every exit path, including the null return from the catch.
  				closeConnection();
  				closeCmd(cmd);
  				checkOK();
  			}
  		}
  
  		/// <summary>
  		/// Builds the PIVOT column list for getListadoReferencias: the distinct references on
  		/// operations matching the filters, each in brackets and joined by commas. It returns ""
  		/// both when nothing matches and when the query fails, so the caller cannot tell the two
  		/// apart.
  		/// </summary>
  		private string getReferenciasUsadas(Search s)
  		{
  			SqlDataReader dr = null;
  			SqlCommand cmd = null;
  			try
  			{
                  // @TipoFecha picks the date column: 1 for FechaCreacion, 2 for FechaArribo and 4
                  // for FechaOficializacion. Any other value, NULL included, leaves no branch
                  // true, so no rows come back; a NULL start or end date has the same effect
                  // because BETWEEN with NULL is unknown. BETWEEN includes both ends, and @Cliente
                  // matches as a substring, for example 'ABC' matches 'XABCY'. GROUP BY keeps each
                  // reference once, so it becomes a single pivot column.
                  string sql = "SELECT SeguimientoReferencias.Referencia FROM  SeguimientoReferencias INNER JOIN SeguimientoOperaciones on SeguimientoReferencias.IDSEGUIMIENTO = SeguimientoOperaciones.id " +
                                "WHERE  " +
  			                "\t\t\t(            ((@TipoFecha = 1) AND (SeguimientoOperaciones.FechaCreacion BETWEEN  @FechaDesde AND @FechaFin)) OR" +
  			                "            ((@TipoFecha = 2) AND(SeguimientoOperaciones.FechaArribo BETWEEN  @FechaDesde AND @FechaFin)) OR" +
  			                "            ((@TipoFecha = 4) AND (SeguimientoOperaciones.FechaOficializacion  BETWEEN  @FechaDesde AND @FechaFin ))  " +
  			                "\t\t\t) AND " +
  			                "\t\t\t(@Oficializada IS NULL OR (SeguimientoOperaciones.FlagOficializado = @Oficializada)) AND " +
  			                "\t\t\t(@Cliente IS NULL OR (SeguimientoOperaciones.Cliente like '%' + @Cliente + '%') " +
  			                "\t\t\t) GROUP BY SeguimientoReferencias.Referencia ";

  				cmd = getSqlCommandText(sql);
  				cmd.CommandTimeout = 0;

  
  				if (s.tipoDespacho != null)
  				{
  					cmd.Parameters.AddWithValue("@TipoDespacho", s.tipoDespacho);
  				}
  				else
  				{
  					cmd.Parameters.AddWithValue("@TipoDespacho", DBNull.Value);
  				}
  
  				if (s.tipoFechaId != null)
  				{
  					cmd.Parameters.AddWithValue("@TipoFecha", s.tipoFechaId.Value);
  				}
  				else
  				{
  					cmd.Parameters.AddWithValue("@TipoFecha", DBNull.Value);
  				}
  
  				// fechaCreacionInicio and fechaCreacionFin bound whichever date column @TipoFecha
  				// selects, not only the creation date. The start is named @FechaDesde here but
  				// @FechaInicio in the pivot query.
  				if (s.fechaCreacionInicio != null)
  				{
  					cmd.Parameters.AddWithValue("@FechaDesde", s.fechaCreacionInicio.Value);
  				}
  				else
  				{
  					cmd.Parameters.AddWithValue("@FechaDesde", DBNull.Value);
  				}
  
  				if (s.fechaCreacionFin != null)
  				{
  					cmd.Parameters.AddWithValue("@FechaFin", s.fechaCreacionFin.Value);
  				}
  				else
  				{
  					cmd.Parameters.AddWithValue("@FechaFin", DBNull.Value);
  				}
  
  				if (s.oficializada != null)
  				{
  					cmd.Parameters.AddWithValue("@Oficializada", s.oficializada.Value);
  				}
  				else
  				{
  					cmd.Parameters.AddWithValue("@Oficializada", DBNull.Value);
  				}
  
  				if (s.cliente != null)
  				{
  					cmd.Parameters.AddWithValue("@Cliente", s.cliente);
  				}
  				else
  				{
  					cmd.Parameters.AddWithValue("@Cliente", DBNull.Value);
  				}


  				dr = cmd.ExecuteReader();
  
  				string referencias="";
  
  				// Rows R1 and A]B give "[R1],[A]]B]". Doubling ] keeps a reference that contains ]
  				// inside its own brackets once the string is written into the PIVOT IN clause.
  				while (dr.Read())
  				{
  				if (referencias != "") referencias += ",";
  				referencias += "[" + dr["Referencia"].ToString().Replace("]", "]]") + "]";
  				}
  
  				return referencias;
  
  			}
  			catch (Exception e)
  			{
  				setError(e, _message);
  				// getListadoReferencias reads this empty string the same way as "no references"
  				// and returns null.
  				return "";
  			}
  			finally
  			{
  				closeConnection();
  				closeCmd(cmd);
  				checkOK();
  			}
  		
  		}
  
  		/// <summary>
  		/// Runs sp_ReporteOperacionesOficializadasMasDeUnDia with the six filters taken from the
  		/// Search object and no time limit. It returns the filled table, or null after setError.
  		/// </summary>
  		public DataTable getReporteOperacionesOficializadasMasDeUnDia(Search s)
  		{
  			DataTable dt = new DataTable();
  			SqlDataAdapter da = null;
  			SqlCommand cmd = null;
  			List<Aduanas> list = new List<Aduanas>();
  
  			try
  			{
  				string sql = "sp_ReporteOperacionesOficializadasMasDeUnDia";
  				cmd = getSqlCommandSP(sql);
  				cmd.CommandTimeout = 0;
  				if (s.tipoDespacho != null)
  				{
  					cmd.Parameters.AddWithValue("@TipoDespacho", s.tipoDespacho);
  				}
  				else
  				{
  					cmd.Parameters.AddWithValue("@TipoDespacho", DBNull.Value);
  				}
  
  				if (s.tipoFechaId != null)
  				{
  					cmd.Parameters.AddWithValue("@TipoFecha", s.tipoFechaId.Value);
  				}
  				else
  				{
  					cmd.Parameters.AddWithValue("@TipoFecha", DBNull.Value);
  				}
  
  				if (s.fechaCreacionInicio != null)
  				{
  					cmd.Parameters.AddWithValue("@FechaInicio", s.fechaCreacionInicio.Value);
  				}
  				else
  				{
  					cmd.Parameters.AddWithValue("@FechaInicio", DBNull.Value);
  				}
  
  				if (s.fechaCreacionFin != null)
  				{
  					cmd.Parameters.AddWithValue("@FechaFin", s.fechaCreacionFin.Value);
  				}
  				else
  				{
  					cmd.Parameters.AddWithValue("@FechaFin", DBNull.Value);
  				}
  
  				if (s.oficializada != null)
  				{
  					cmd.Parameters.AddWithValue("@Oficializada", s.oficializada.Value);
  				}
  				else
  				{
  					cmd.Parameters.AddWithValue("@Oficializada", DBNull.Value);
  				}
  
  				if (s.cliente != null)
  				{
  					cmd.Parameters.AddWithValue("@Cliente", s.cliente);
  				}
  				else
  				{
  					cmd.Parameters.AddWithValue("@Cliente", DBNull.Value);
  				}
  
  
  				da = new SqlDataAdapter(cmd);
  				da.Fill(dt);
  				return dt;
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
  				checkOK();
  			}
  		}
  
  		/// <summary>
  		/// Returns one row per operation group and one column per reference, each holding that
  		/// reference's description. It returns null when getReferenciasUsadas yields nothing (no
  		/// matches or a failed query) and when this query itself fails.
  		/// </summary>
  		public DataTable getListadoReferencias(Search s)
  		{
  			DataTable dt = new DataTable();
  			SqlDataAdapter da = null;
  			SqlCommand cmd = null;
  			List<Aduanas> list = new List<Aduanas>();
  
  			try
  			{
  				// This must run first, because PIVOT needs its column names written into the
  				// statement text. They are fetched with the same filters, so the columns match the
  				// rows. getReferenciasUsadas does its own cleanup in finally before this method
  				// creates a second command.
  				String referencias = getReferenciasUsadas(s);
  				if (referencias != "")
  				{
            // The inner query gives carpeta, Despacho, Oficializado, Cliente, Referencia and
            // Descripcion for each matching reference. PIVOT groups by the first four and spreads
            // Referencia into columns using MAX(Descripcion). For example, folder C1 with R1 'a'
            // and R2 'b' becomes one row with R1='a' and R2='b'. If R1 appears twice for C1, MAX
            // keeps the larger description, and a reference missing from a group is NULL there.
            string sql = " SELECT *    FROM    (    SELECT   " +
            "\t SeguimientoOperaciones.carpeta," +
             "    SeguimientoOperaciones.Despacho, SeguimientoOperaciones.Oficializado, " +
              "   SeguimientoOperaciones.Cliente, " +
            "   SeguimientoReferencias.Referencia, SeguimientoReferencias.Descripcion " +
             "    FROM  SeguimientoReferencias inner join SeguimientoOperaciones on SeguimientoReferencias.IDSEGUIMIENTO = SeguimientoOperaciones.id " +
             "   WHERE  " +
             "\t\t\t(        ((@TipoFecha = 1) AND (SeguimientoOperaciones.FechaCreacion BETWEEN  @FechaInicio AND @FechaFin)) OR" +
             "        ((@TipoFecha = 2) AND(SeguimientoOperaciones.FechaArribo BETWEEN  @FechaInicio AND @FechaFin))OR" +
             "        ((@TipoFecha = 4) AND (SeguimientoOperaciones.FechaOficializacion  BETWEEN  @FechaInicio AND @FechaFin ))  " +
             "\t\t\t) AND " +
             "\t\t\t(@Oficializada IS NULL OR (SeguimientoOperaciones.FlagOficializado = @Oficializada)) AND " +
             "\t\t\t(@Cliente IS NULL OR (SeguimientoOperaciones.Cliente like '%' + @Cliente + '%') " +
             "\t\t\t)    ) AS SOURCETABLE  PIVOT ( MAX(Descripcion) FOR Referencia IN(  " + referencias + ")) AS PivotTable ";
  					cmd = getSqlCommandText(sql);
  					cmd.CommandTimeout = 0;


  					if (s.tipoDespacho != null)
  					{
  						cmd.Parameters.AddWithValue("@TipoDespacho", s.tipoDespacho);
  					}
  					else
  					{
  						cmd.Parameters.AddWithValue("@TipoDespacho", DBNull.Value);
  					}

  					if (s.tipoFechaId != null)
  					{
  						cmd.Parameters.AddWithValue("@TipoFecha", s.tipoFechaId.Value);
  					}
  					else
  					{
  						cmd.Parameters.AddWithValue("@TipoFecha", DBNull.Value);
  					}

  					if (s.fechaCreacionInicio != null)
  					{
  						cmd.Parameters.AddWithValue("@FechaInicio", s.fechaCreacionInicio.Value);
  					}
  					else
  					{
  						cmd.Parameters.AddWithValue("@FechaInicio", DBNull.Value);
  					}

  					if (s.fechaCreacionFin != null)
  					{
  						cmd.Parameters.AddWithValue("@FechaFin", s.fechaCreacionFin.Value);
  					}
  					else
  					{
  						cmd.Parameters.AddWithValue("@FechaFin", DBNull.Value);
  					}

  					if (s.oficializada != null)
  					{
  						cmd.Parameters.AddWithValue("@Oficializada", s.oficializada.Value);
  					}
  					else
  					{
  						cmd.Parameters.AddWithValue("@Oficializada", DBNull.Value);
  					}

  					if (s.cliente != null)
  					{
  						cmd.Parameters.AddWithValue("@Cliente", s.cliente);
  					}
  					else
  					{
  						cmd.Parameters.AddWithValue("@Cliente", DBNull.Value);
  					}


  					da = new SqlDataAdapter(cmd);
  					da.Fill(dt);

  					return dt;
  				}
  				else
  				{
  					// With no reference columns the PIVOT IN list would be empty, so the query is
  					// skipped and null is returned, the same value as a failure.
  					return null;
  				}
  
  			}
  			catch (Exception e)
  			{
  				setError(e, _message);
  				return null;
  			}
  			finally
  			{
  				// These also run on the early null return, where cmd is still null and
  				// getReferenciasUsadas has already done its own cleanup.
  				closeConnection();
  				closeCmd(cmd);
  				checkOK();
  			}
  		}
  
  		/// <summary>
  		/// Reporte_a_generar 0 runs sp_ReporteStatusDRAVARIOCompleto. Any other value, null
  		/// included, runs sp_ReporteSimiDRAVARIO. Both receive the same six parameters.
  		/// </summary>
  		public DataTable selectStatusDravario_2(string tipoDespacho,int? tipoFecha,DateTime? fechaInicio,DateTime? fechaFin, int? oficializada,string cliente, int? Reporte_a_generar)
  		{
  			DataTable dt = new DataTable();
  			SqlDataAdapter da = null;
  			SqlCommand cmd = null;
  			List<Aduanas> list = new List<Aduanas>();
  
  			try
  			{
  				if(Reporte_a_generar==0)
  				{
  					cmd = getSqlCommandSP("sp_ReporteStatusDRAVARIOCompleto");
  				}else{
  				cmd = getSqlCommandSP("sp_ReporteSimiDRAVARIO");
  				}
  
  				// This is set after the branch, so whichever procedure was chosen runs without a
  				// time limit.
  				cmd.CommandTimeout = 0;
  				if (tipoDespacho != null)
  				{
  					cmd.Parameters.AddWithValue("@TipoDespacho", tipoDespacho);
  				}
  				else
  				{
  					cmd.Parameters.AddWithValue("@TipoDespacho", DBNull.Value);
  				}
  
  				if (tipoFecha != null)
  				{
  					cmd.Parameters.AddWithValue("@TipoFecha", tipoFecha.Value);
  				}
  				else
  				{
  					cmd.Parameters.AddWithValue("@TipoFecha", DBNull.Value);
  				}
  
  				if (fechaInicio != null)
  				{
  					cmd.Parameters.AddWithValue("@FechaInicio", fechaInicio.Value);
  				}
  				else
  				{
  					cmd.Parameters.AddWithValue("@FechaInicio", DBNull.Value);
  				}
  
  				if (fechaFin != null)
  				{
  					cmd.Parameters.AddWithValue("@FechaFin", fechaFin.Value);
  				}
  				else
  				{
  					cmd.Parameters.AddWithValue("@FechaFin", DBNull.Value);
  				}
  
  				if (oficializada != null)
  				{
  					cmd.Parameters.AddWithValue("@Oficializada", oficializada.Value);
  				}
  				else
  				{
  					cmd.Parameters.AddWithValue("@Oficializada", DBNull.Value);
  				}
  
  				if (cliente != null)
  				{
  					cmd.Parameters.AddWithValue("@Cliente", cliente);
  				}
  				else
  				{
  					cmd.Parameters.AddWithValue("@Cliente", DBNull.Value);
  				}
  
  
  				da = new SqlDataAdapter(cmd);
  				da.Fill(dt);
  				return dt;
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
  				checkOK();
  			}
  		}
  
  		/// <summary>
  		/// Runs sp_ReporteStatusDRAVARIO. The date kind and range are required here, so they are
  		/// always sent as values and never as NULL.
  		/// </summary>
  		public DataTable selectStatusDravario_1(
  		  string tipoDespacho,
  		  int tipoFecha,
  		  DateTime fechaInicio,
  		  DateTime fechaFin,
  		  int? oficializada,
  		  string cliente)
  		{
  			DataTable dt = new DataTable();
  			SqlDataAdapter da = null;
  			SqlCommand cmd = null;
  			List<Aduanas> list = new List<Aduanas>();
  
  			try
  			{
  				// As in selectStatusZalbevik, no CommandTimeout is set, so the command keeps the
  				// timeout getSqlCommandSP gave it.
  				cmd = getSqlCommandSP("sp_ReporteStatusDRAVARIO");
  				cmd.Parameters.AddWithValue("@TipoDespacho", tipoDespacho);
  				cmd.Parameters.AddWithValue("@TipoFecha", tipoFecha);
  				cmd.Parameters.AddWithValue("@FechaInicio", fechaInicio);
  				cmd.Parameters.AddWithValue("@FechaFin", fechaFin);
  				if (oficializada != null)
  				{
  					cmd.Parameters.AddWithValue("@Oficializada", oficializada.Value);
  				}
  				else
  				{
  					cmd.Parameters.AddWithValue("@Oficializada", DBNull.Value);
  				}
  
  				if (cliente != null)
  				{
  					cmd.Parameters.AddWithValue("@Cliente", cliente);
  				}
  				else
  				{
  					cmd.Parameters.AddWithValue("@Cliente", DBNull.Value);
  				}
  
  				da = new SqlDataAdapter(cmd);
  				da.Fill(dt);
  				return dt;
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
  				checkOK();
  			}
  		}
  
  		/// <summary>
  		/// Runs sp_ReporteTemporalesDescarga. The date kind and range must be given as values,
  		/// while dispatch type, officialized flag and client may be null and are sent as SQL NULL.
  		/// It returns the filled table, or null after setError on failure.
  		/// </summary>
  		public DataTable select(string tipoDespacho, 
  		int tipoFecha, 
  		DateTime fechaInicio, 
  		DateTime fechaFin, 
  		int? oficializada, 
  		string cliente)
  		{
  			DataTable dt = new DataTable();
  			SqlDataAdapter da = null;
  			SqlCommand cmd = null;
  			List<Aduanas> list = new List<Aduanas>();
  
  			try
  			{
  				cmd = getSqlCommandSP("sp_ReporteTemporalesDescarga");
  				// A null dispatch type is turned into SQL NULL here, unlike in
  				// selectStatusDravario_1.
  				if (tipoDespacho != null)  cmd.Parameters.AddWithValue("@TipoDespacho", tipoDespacho);  else cmd.Parameters.AddWithValue("@TipoDespacho", DBNull.Value);
  				cmd.Parameters.AddWithValue("@TipoFecha", tipoFecha);
  				cmd.Parameters.AddWithValue("@FechaInicio", fechaInicio);
  				cmd.Parameters.AddWithValue("@FechaFin", fechaFin);
  				if (oficializada != null)
  				{
  					cmd.Parameters.AddWithValue("@Oficializada", oficializada.Value);
  				}
  				else
  				{
  					cmd.Parameters.AddWithValue("@Oficializada", DBNull.Value);
  				}

  				if (cliente != null)
  				{
  					cmd.Parameters.AddWithValue("@Cliente", cliente);
  				}
  				else
  				{
  					cmd.Parameters.AddWithValue("@Cliente", DBNull.Value);
  				}
  
  				da = new SqlDataAdapter(cmd);
  				da.Fill(dt);
  				return dt;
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
  				checkOK();
  			}
  		}

	}
}
