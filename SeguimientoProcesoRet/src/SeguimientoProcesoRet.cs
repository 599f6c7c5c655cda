/*
 * Reads data about a despacho from SQL Server and exposes it as simple objects.
 * CARATULA_DOCUMENTOSDA joins the REFERENCIA values whose CODIGO is FACTURACOMERCIAL into one
 * slash-separated string. MovimientoEstadoDA finds when a despacho reached a given status, and the
 * static nrocliente picks the source: when it is non-zero, a per-status date column is read from
 * MOA_Estados; when it is zero, a stored procedure runs and its rows are searched by status id.
 * Each query opens its own connection from ConfiguracionProcesoRet.Connection, and on an exception
 * it logs the message, shows it in a message box and returns null. Callers must therefore handle
 * null as well as empty results. Caratula holds values for one record and sorts by
 * FechaOficializacion.
 */
using Privenex.Util;
using Privenex.Util.Log;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SeguimientoProcesoRet
{
  /// <summary>
  /// Holds one status movement as plain public fields. load fills only IDN_DESPACHO, Id_Estado,
  /// Descripcion and FechaMovEstado, and getFechaEstado fills only FechaMovEstado, so the other
  /// fields stay null when these readers build the object.
  /// </summary>
  public class MovimientoEstado
  {
    public string GeneradorId = null;
    public string Creadopor = null;
    public string Creadoel = null;
    public string Modificadopor = null;
    public string Generadorid = null;
    public string Modificadoel = null;
    public string IDN_DESPACHO = null;
    public string Id_Estado = null;
    public string Fecha = null;
    public string Descripcion = null;
    /// <summary>
    /// Starts as null (no value) and keeps it unless a reader finds a non-NULL date.
    /// </summary>
    public DateTime? FechaMovEstado = new DateTime?();
    public string Canal = null;
    public string Manifiesto = null;
  }

  /// <summary>
  /// Has one query, which collects the REFERENCIA values for a despacho.
  /// </summary>
  public static class CARATULA_DOCUMENTOSDA
  {
    /// <summary>
    /// Returns the joined references, an empty string when no row has a non-NULL value, or null
    /// when any exception was caught.
    /// </summary>
    public static string getNroFactura(string despacho)
    {
      SqlDataReader sqlDataReader = null;
      try
      {
        // The using blocks dispose the connection and command when the method returns or throws,
        // so each call gets a connection of its own.
        using (SqlConnection connection = ConfiguracionProcesoRet.Connection)
        {
          using (SqlCommand sqlCommand = new SqlCommand())
          {
            connection.Open();
            sqlCommand.Connection = connection;
            sqlCommand.CommandType = CommandType.Text;
            sqlCommand.CommandText = " SELECT REFERENCIA FROM CARATULA_DOCUMENTOS WHERE (CODIGO = 'FACTURACOMERCIAL') AND (IDN_DESPACHO = @IDN_DESPACHO)";
            // Gives the query 90 seconds; a longer run throws, and the catch below handles it.
            sqlCommand.CommandTimeout = 90;
            // A null despacho is sent as DBNull.Value, because a parameter whose Value is null
            // would not be sent at all.
            sqlCommand.Parameters.AddWithValue("@IDN_DESPACHO", (object) despacho ?? DBNull.Value);
            sqlDataReader = sqlCommand.ExecuteReader();
            // largoHastaSeparador holds the string length right after the last separator was
            // added. A "/" is added only when text has been appended since then. This means NULL
            // or empty references never produce empty segments. Example: rows "A", NULL, "B" give
            // "A/B". Rows NULL, "A" give "A".
            int largoHastaSeparador = 0;
            string referencias = "";
            // Rows come in the order SQL Server returns them, since the query has no ORDER BY, so
            // the order of the segments is not fixed.
            while (sqlDataReader.Read())
            {
              if (referencias.Length > largoHastaSeparador)
              {
                referencias += "/";
                largoHastaSeparador = referencias.Length;
              }
              if (!Convert.IsDBNull(sqlDataReader["REFERENCIA"]))
              {
                referencias = referencias + Convert.ToString(sqlDataReader["REFERENCIA"]);
              }
            }
            return referencias;
          }
        }
      }
      catch (Exception ex)
      {
        // The error is logged and also shown in a message box, so this method blocks until the
        // user closes the box; the null it then returns tells callers the query failed, as opposed
        // to the "" it returns when no rows matched.
        MyLog.getLog().Error("Error:" + ex.Message);
        MessageBox.Show(ex.Message, "CARATULA_CARATULADA->SelectBy");
        return null;
      }
          finally
          {
              // The reader is closed here on both the return path and the exception path, and it
              // stays null if ExecuteReader was never reached.
              if (sqlDataReader != null)
              {
                  sqlDataReader.Close();
              }
          }
        }
  }

  /// <summary>
  /// Each public getEstadoXXX method maps one status to two codes: a column suffix for MOA_Estados
  /// when nrocliente is non-zero, and an Id_Estado value for the stored-procedure list when it is
  /// zero.
  /// </summary>
  public static class MovimientoEstadoDA
  {
    private static string _despacho = null;
    /// <summary>
    /// Holds the list last loaded by getEstadoBy. It is shared by all callers, and it is null after
    /// a failed getListaEstados.
    /// </summary>
    private static List<MovimientoEstado> listEstados = null;
    /// <summary>
    /// Defaults to 0, so every getEstadoXXX call takes the stored-procedure path until a caller
    /// sets a non-zero value.
    /// </summary>
    public static int nrocliente = 0;

    private static MovimientoEstado getEstadoBy(string despacho, string Id_Estado)
    {
      if (MovimientoEstadoDA._despacho != null || MovimientoEstadoDA._despacho != despacho)
        MovimientoEstadoDA.listEstados = MovimientoEstadoDA.getListaEstados(despacho);
      // listEstados is null when getListaEstados caught an error, and the method then returns null
      // just as it does when nothing matches.
      if (MovimientoEstadoDA.listEstados != null)
      {
        using (List<MovimientoEstado>.Enumerator enumerator = MovimientoEstadoDA.listEstados.GetEnumerator())
        {
          while (enumerator.MoveNext())
          {
            MovimientoEstado allEstado = enumerator.Current;
            // Id_Estado is compared with ordinal string equality, and the first matching row wins.
            // For example, if the list holds rows with ids "0", "5", "5", asking for "5" returns
            // the earlier of the two.
            if (allEstado.Id_Estado == Id_Estado)
              return allEstado;
          }
        }
      }
      return null;
    }

    public static MovimientoEstado getEstadoAUTO(string despacho)
    {
      // Status AUTO matches column FechaEstadoAUTO when nrocliente is non-zero, and Id_Estado "5"
      // otherwise.
      return MovimientoEstadoDA.nrocliente != 0 ? MovimientoEstadoDA.getFechaEstado(despacho, "AUTO") : MovimientoEstadoDA.getEstadoBy(despacho, "5");
    }

    public static MovimientoEstado getEstadoCANC(string despacho)
    {
      // When HelperString.InStr reports a position above zero for "ET" or for "IT" in despacho,
      // the SALI column or Id_Estado "1" is used. Otherwise the CANC column or Id_Estado "3" is
      // used. So a despacho whose text contains "IT" is looked up as SALI or "1", and one
      // containing neither pair as CANC or "3".
      return Privenex.Util.HelperString.InStr(1, despacho, "ET", false) <= 0 && Privenex.Util.HelperString.InStr(1, despacho, "IT", false) <= 0 ? (MovimientoEstadoDA.nrocliente != 0 ? MovimientoEstadoDA.getFechaEstado(despacho, "CANC") : MovimientoEstadoDA.getEstadoBy(despacho, "3")) : (MovimientoEstadoDA.nrocliente != 0 ? MovimientoEstadoDA.getFechaEstado(despacho, "SALI") : MovimientoEstadoDA.getEstadoBy(despacho, "1"));
    }

    public static MovimientoEstado getEstadoOFIC(string despacho)
    {
      // Status OFIC matches column FechaEstadoOFIC when nrocliente is non-zero, and Id_Estado "0"
      // otherwise.
      return MovimientoEstadoDA.nrocliente != 0 ? MovimientoEstadoDA.getFechaEstado(despacho, "OFIC") : MovimientoEstadoDA.getEstadoBy(despacho, "0");
    }

    public static MovimientoEstado getEstadoPRES(string despacho)
    {
      // Status PRES matches column FechaEstadoPRES when nrocliente is non-zero, and Id_Estado "7"
      // otherwise.
      return MovimientoEstadoDA.nrocliente != 0 ? MovimientoEstadoDA.getFechaEstado(despacho, "PRES") : MovimientoEstadoDA.getEstadoBy(despacho, "7");
    }

    /// <summary>
    /// Returns a MovimientoEstado that carries only FechaMovEstado. It returns null when no row
    /// matches, when the column holds NULL, or when an exception was caught, so callers cannot tell
    /// these cases apart.
    /// </summary>
    private static MovimientoEstado getFechaEstado(string despacho, string estado)
    {
      MovimientoEstado movimientoEstado = null;
      DateTime? fechaEstado = new DateTime?();
      SqlDataReader sqlDataReader = null;
      try
      {
        using (SqlConnection connection = ConfiguracionProcesoRet.Connection)
        {
          using (SqlCommand sqlCommand = new SqlCommand())
          {
            connection.Open();
            sqlCommand.Connection = connection;
            sqlCommand.CommandType = CommandType.Text;
            // estado becomes part of the column name, not a parameter. Every caller in this class
            // passes one of the literals AUTO, CANC, SALI, OFIC or PRES, so the columns read are
            // FechaEstadoAUTO and so on. A suffix with no matching column makes SQL Server raise
            // an error, which the catch turns into null.
            sqlCommand.CommandText = "SELECT [FechaEstado" + estado + "] FROM [dbo].[MOA_Estados] WHERE [Despacho] = @NroDespacho ";
            sqlCommand.CommandTimeout = 50;
            sqlCommand.Parameters.AddWithValue("@NroDespacho", despacho);
            sqlDataReader = sqlCommand.ExecuteReader();
            // Only the first row is read. If several rows share the same Despacho, the one SQL
            // Server returns first decides the result.
            if (sqlDataReader.Read() && !Convert.IsDBNull(sqlDataReader["FechaEstado" + estado]))
            {
              // Convert.ToDateTime accepts a datetime value from the column. A value that cannot
              // be converted throws, and the catch turns that into null.
              fechaEstado = new DateTime?(Convert.ToDateTime(sqlDataReader["FechaEstado" + estado]));
              movimientoEstado = new MovimientoEstado();
              movimientoEstado.FechaMovEstado = fechaEstado;
            }
            return movimientoEstado;
          }
        }
      }
      catch (Exception ex)
      {
        MyLog.getLog().Error("Error:" + ex.Message);
        MessageBox.Show(ex.Message, "CARATULA_CARATULADA->SelectBy");
        return null;
      }
      finally
      {
        if (sqlDataReader != null)
        {
          sqlDataReader.Close();
        }
      }
    }

    /// <summary>
    /// Returns one MovimientoEstado per row from the stored procedure: an empty list when it
    /// returns no rows, and null when any exception was caught. A list that is already partly
    /// filled is then discarded.
    /// </summary>
    public static List<MovimientoEstado> getListaEstados(string despacho)
    {
      List<MovimientoEstado> estadoList = new List<MovimientoEstado>();
      SqlDataReader sqlDataReader = null;
      try
      {
        using (SqlConnection connection = ConfiguracionProcesoRet.Connection)
        {
          using (SqlCommand sqlCommand = new SqlCommand())
          {
            connection.Open();
            sqlCommand.Connection = connection;
            // The procedure name is sent as CommandText with CommandType.StoredProcedure, so only
            // the @IDN_DESPACHO parameter is passed.
            sqlCommand.CommandType = CommandType.StoredProcedure;
            sqlCommand.CommandText = "sp_Movimientos_Estados_DespachosSelectGroupByEstado";
            sqlCommand.CommandTimeout = 50;
            sqlCommand.Parameters.AddWithValue("@IDN_DESPACHO", despacho);
            sqlDataReader = sqlCommand.ExecuteReader();
            while (sqlDataReader.Read())
            {
              // Every row must carry the four columns load reads. A missing column throws, and the
              // whole call then returns null.
              MovimientoEstado movimientoEstado = MovimientoEstadoDA.load(sqlDataReader);
              estadoList.Add(movimientoEstado);
            }
            return estadoList;
          }
        }
      }
      catch (Exception ex)
      {
        MyLog.getLog().Error("Error:" + ex.Message);
        MessageBox.Show(ex.Message, "CARATULA_CARATULADA->SelectBy");
        return null;
      }
      finally
      {
        if (sqlDataReader != null)
        {
          sqlDataReader.Close();
        }
      }
    }

    /// <summary>
    /// Copies four columns by name, and a DBNull column leaves its field null. Id_Estado is stored
    /// as its ToString text, and getEstadoBy compares that text with literals such as "5", so the
    /// procedure's values must print exactly that way.
    /// </summary>
    private static MovimientoEstado load(SqlDataReader dr)
    {
      MovimientoEstado movimientoEstado = new MovimientoEstado();
      if (!Convert.IsDBNull(dr["IDN_DESPACHO"]))
        movimientoEstado.IDN_DESPACHO = dr["IDN_DESPACHO"].ToString();
      if (!Convert.IsDBNull(dr["Id_Estado"]))
        movimientoEstado.Id_Estado = dr["Id_Estado"].ToString();
      if (!Convert.IsDBNull(dr["Descripcion"]))
        movimientoEstado.Descripcion = dr["Descripcion"].ToString();
      if (!Convert.IsDBNull(dr["FechaMovEstado"]))
        movimientoEstado.FechaMovEstado = new DateTime?(Convert.ToDateTime(dr["FechaMovEstado"]));
      return movimientoEstado;
    }
  }

        /// <summary>
        /// Plain holder for one record's values, with no logic except the PaseDivADol ratio and an
        /// ordering by FechaOficializacion.
        /// </summary>
        public class Caratula : IComparable<Caratula>
        {
            private string _despacho = null;
            private string _destinacion = null;
            private string _IdentificadorPropio = null;
            private string _CSTAIMPEXP = null;
            /// <summary>
            /// Money and rate fields start at 0, not null, so an unset amount reads as zero.
            /// </summary>
            private decimal _TipoDeCambio = new decimal(0);
            private string _NumeroInterno = null;
            private string _CuitDespachante = null;
            private string _CuitCliente = null;
            private string _VendedorComprador = null;
            private string _OrigenDestino = null;
            private string _Via = null;
            private string _Cuit = null;
            private string _Aduana = null;
            private decimal _Costos = new decimal(0);
            private string _IdDivisasCostos = null;
            private decimal _PaseDolarCostos = new decimal(0);
            private decimal _Flete = new decimal(0);
            private string _IdDivisaFlete = null;
            private decimal _PaseDolarFlete = new decimal(0);
            private decimal _Seguro = new decimal(0);
            private string _IdDivisasSeguro = null;
            private decimal _PaseDolarSeguro = new decimal(0);
            private decimal _AjusteIncluir = new decimal(0);
            private decimal _AjusteDeducir = new decimal(0);
            private string _NroDocTransporte = null;
            private DateTime? _FechaArribo = new DateTime?();
            private decimal _BaseImponible = new decimal(0);
            private decimal _MontoFob = new decimal(0);
            /// <summary>
            /// Unlike the other string fields, DivisasFob starts as an empty string and
            /// CodigoCondicionVenta as "N/A". Code reading an unset value sees these defaults, not
            /// null.
            /// </summary>
            private string _DivisasFob = "";
            private decimal _MontoFobDiv = new decimal(0);
            private decimal _MontoFobDol = new decimal(0);
            private string _NombreTransporte = null;
            private string _NroOrdenCompra = null;
            private string _NroReferencia = null;
            private string _MedioTransporte = null;
            private DateTime? _FechaOficializacion = new DateTime?();
            private string _AduanaDestino = null;
            private string _TIPO_IMPO_EXPO = null;
            private string _CodigoCondicionVenta = "N/A";

            public string Despacho
            {
                get
                {
                    return this._despacho;
                }
                set
                {
                    this._despacho = value;
                }
            }

            public string Destinacion
            {
                get
                {
                    return this._destinacion;
                }
                set
                {
                    this._destinacion = value;
                }
            }

            public string IdentificadorPropio
            {
                get
                {
                    return this._IdentificadorPropio;
                }
                set
                {
                    this._IdentificadorPropio = value;
                }
            }

            public decimal TipoDeCambio
            {
                get
                {
                    return this._TipoDeCambio;
                }
                set
                {
                    this._TipoDeCambio = value;
                }
            }

            public decimal MontoFob
            {
                get
                {
                    return this._MontoFob;
                }
                set
                {
                    this._MontoFob = value;
                }
            }

            public string DivisasFob
            {
                get
                {
                    return this._DivisasFob;
                }
                set
                {
                    this._DivisasFob = value;
                }
            }

            public decimal BaseImponible
            {
                get
                {
                    return this._BaseImponible;
                }
                set
                {
                    this._BaseImponible = value;
                }
            }

            public DateTime? FechaArribo
            {
                get
                {
                    return this._FechaArribo;
                }
                set
                {
                    this._FechaArribo = value;
                }
            }

            public string NroDocTransporte
            {
                get
                {
                    return this._NroDocTransporte;
                }
                set
                {
                    this._NroDocTransporte = value;
                }
            }

            public string NombreTransporte
            {
                get
                {
                    return this._NombreTransporte;
                }
                set
                {
                    this._NombreTransporte = value;
                }
            }

            public string NroOrdenCompra
            {
                get
                {
                    return this._NroOrdenCompra;
                }
                set
                {
                    this._NroOrdenCompra = value;
                }
            }

            public string NroReferencia
            {
                get
                {
                    return this._NroReferencia;
                }
                set
                {
                    this._NroReferencia = value;
                }
            }

            public string CSTAIMPEXP
            {
                get
                {
                    return this._CSTAIMPEXP;
                }
                set
                {
                    this._CSTAIMPEXP = value;
                }
            }

            public string MedioTransporte
            {
                get
                {
                    return this._MedioTransporte;
                }
                set
                {
                    this._MedioTransporte = value;
                }
            }

            public DateTime? FechaOficializacion
            {
                get
                {
                    return this._FechaOficializacion;
                }
                set
                {
                    this._FechaOficializacion = value;
                }
            }

            public string AduanaDestino
            {
                get
                {
                    return this._AduanaDestino;
                }
                set
                {
                    this._AduanaDestino = value;
                }
            }

            public string TIPO_IMPO_EXPO
            {
                get
                {
                    return this._TIPO_IMPO_EXPO;
                }
                set
                {
                    this._TIPO_IMPO_EXPO = value;
                }
            }

            public string Via
            {
                get
                {
                    return this._Via;
                }
                set
                {
                    this._Via = value;
                }
            }

            public string Cuit
            {
                get
                {
                    return this._Cuit;
                }
                set
                {
                    this._Cuit = value;
                }
            }

            public string Aduana
            {
                get
                {
                    return this._Aduana;
                }
                set
                {
                    this._Aduana = value;
                }
            }

            public string CodigoCondicionVenta
            {
                get
                {
                    return this._CodigoCondicionVenta;
                }
                set
                {
                    this._CodigoCondicionVenta = value;
                }
            }

            public decimal Costos
            {
                get
                {
                    return this._Costos;
                }
                set
                {
                    this._Costos = value;
                }
            }

            public string IdDivisasCostos
            {
                get
                {
                    return this._IdDivisasCostos;
                }
                set
                {
                    this._IdDivisasCostos = value;
                }
            }

            public decimal PaseDolarCostos
            {
                get
                {
                    return this._PaseDolarCostos;
                }
                set
                {
                    this._PaseDolarCostos = value;
                }
            }

            public decimal Flete
            {
                get
                {
                    return this._Flete;
                }
                set
                {
                    this._Flete = value;
                }
            }

            public string IdDivisaFlete
            {
                get
                {
                    return this._IdDivisaFlete;
                }
                set
                {
                    this._IdDivisaFlete = value;
                }
            }

            public decimal PaseDolarFlete
            {
                get
                {
                    return this._PaseDolarFlete;
                }
                set
                {
                    this._PaseDolarFlete = value;
                }
            }

            public decimal Seguro
            {
                get
                {
                    return this._Seguro;
                }
                set
                {
                    this._Seguro = value;
                }
            }

            public string IdDivisasSeguro
            {
                get
                {
                    return this._IdDivisasSeguro;
                }
                set
                {
                    this._IdDivisasSeguro = value;
                }
            }

            public decimal PaseDolarSeguro
            {
                get
                {
                    return this._PaseDolarSeguro;
                }
                set
                {
                    this._PaseDolarSeguro = value;
                }
            }

            public decimal AjusteIncluir
            {
                get
                {
                    return this._AjusteIncluir;
                }
                set
                {
                    this._AjusteIncluir = value;
                }
            }

            public decimal AjusteDeducir
            {
                get
                {
                    return this._AjusteDeducir;
                }
                set
                {
                    this._AjusteDeducir = value;
                }
            }

            public string NumeroInterno
            {
                get
                {
                    return this._NumeroInterno;
                }
                set
                {
                    this._NumeroInterno = value;
                }
            }

            public string CuitDespachante
            {
                get
                {
                    return this._CuitDespachante;
                }
                set
                {
                    this._CuitDespachante = value;
                }
            }

            public string CuitCliente
            {
                get
                {
                    return this._CuitCliente;
                }
                set
                {
                    this._CuitCliente = value;
                }
            }

            public string VendedorComprador
            {
                get
                {
                    return this._VendedorComprador;
                }
                set
                {
                    this._VendedorComprador = value;
                }
            }

            public string OrigenDestino
            {
                get
                {
                    return this._OrigenDestino;
                }
                set
                {
                    this._OrigenDestino = value;
                }
            }

            /// <summary>
            /// Write-only: MontoFobDiv and MontoFobDol are read only through PaseDivADol.
            /// </summary>
            public decimal MontoFobDiv
            {
                set
                {
                    this._MontoFobDiv = value;
                }
            }

            public decimal MontoFobDol
            {
                set
                {
                    this._MontoFobDol = value;
                }
            }

            /// <summary>
            /// Gives the ratio MontoFobDol / MontoFobDiv. For example, MontoFobDol 1500 and
            /// MontoFobDiv 1200 give 1.25. When MontoFobDiv is 0 the result is 0, so the division
            /// never throws DivideByZeroException.
            /// </summary>
            public decimal PaseDivADol
            {
                get
                {
                    if (!(this._MontoFobDiv != new decimal(0)))
                        return new decimal(0);
                    else
                        return this._MontoFobDol / this._MontoFobDiv;
                }
            }

            /// <summary>
            /// Orders by FechaOficializacion, earlier first, so List.Sort puts the oldest date at
            /// the front.
            /// </summary>
            public int CompareTo(Caratula other)
            {
                DateTime? fechaOficializacion1 = this.FechaOficializacion;
                DateTime? fechaOficializacion2 = other.FechaOficializacion;
                // Returns 1 only when both dates have values and this one is later.
                if (fechaOficializacion1.HasValue & fechaOficializacion2.HasValue ? fechaOficializacion1.GetValueOrDefault() > fechaOficializacion2.GetValueOrDefault() : false)
                    return 1;
                DateTime? fechaOficializacion3 = this.FechaOficializacion;
                DateTime? fechaOficializacion4 = other.FechaOficializacion;
                // Returns -1 when both dates are present and this one is earlier, and 0 when they
                // are equal or either date is missing. A record without a date therefore compares
                // equal to every other record.
                return fechaOficializacion3.HasValue & fechaOficializacion4.HasValue ? (fechaOficializacion3.GetValueOrDefault() < fechaOficializacion4.GetValueOrDefault() ? -1 : 0) : 0;
            }
        }
}
