/*
 * Loads the CARATULA rows whose idsubreg, factura3, factura7 and fechaalta are all filled in,
 * optionally narrowed to those whose interno contains a given text, and turns each row into a
 * caratula entity. The parameterless selectAll passes null to the filtered overload. That overload
 * opens its own connection, runs the query and calls loadcaratula once for each row while the
 * reader is positioned on it. Any failure is logged and turns the whole result into null, so
 * callers get a full list, an empty list or null.
 */
using System;
using Privenex.Util.Log;
using System.Collections.Generic;
using System.Data.SqlClient;
using Privenex.Persistence.Connection;

namespace Privenex.Zaltano.DAL.DA
{
	/// <summary>
	/// Reads CARATULA rows into caratula records through the connection ConfiguracionZaltano
	/// supplies.
	/// </summary>
	public class caratulaDA : DaoBase
	{
		/// <summary>
		/// Returns every qualifying row with no interno filter and has the same null-on-error
		/// result as the overload below.
		/// </summary>
		public List<Privenex.Zaltano.DAL.Entities.caratula > selectAll()
		{
			return this.selectAll(null);
		}
		public List<Privenex.Zaltano.DAL.Entities.caratula> selectAll(string interno)
        {
			SqlDataReader Reader = null;
			
			// The list is created before the try block but is returned only when every row has
			// loaded; on failure the rows already read are discarded.
			List<Privenex.Zaltano.DAL.Entities.caratula> list = new List<Privenex.Zaltano.DAL.Entities.caratula>();
			System.String SQL;

			try
			{
				// Leaving the using blocks disposes the command and the connection, also when an
				// exception is thrown, and disposing the connection closes it.
				using (SqlConnection DBConnection = ConfiguracionZaltano.Connection)
				using (SqlCommand DBComand = new SqlCommand())
				{
					DBConnection.Open();
					DBComand.Connection = DBConnection;
					DBComand.CommandType = System.Data.CommandType.Text;
					// In SQL, comparing NULL with '' yields unknown, so a row with NULL in any of
					// these four columns is dropped just like a row holding an empty string.
					SQL = "SELECT * FROM CARATULA WHERE idsubreg <> '' AND    factura3 <> '' AND factura7 <> '' AND fechaalta <> ''  ";
					// A null interno means no filter, while any other value, including an empty
					// string, adds the clause. For example, interno "45" becomes the pattern
					// "%45%", which matches "A456" and "45". Any % or _ inside interno keeps its
					// LIKE meaning.
					if (interno != null)
					{
						SQL = SQL + "  AND (interno LIKE @interno)";
						DBComand.Parameters.AddWithValue("@interno", "%" + interno + "%");
					}
					DBComand.CommandText = SQL;
					// CommandTimeout is in seconds, so the query may run for up to 90 seconds
					// before it fails and the catch returns null.
					DBComand.CommandTimeout = 90;
					Reader = DBComand.ExecuteReader();
					// Each Read advances to the next row and loadcaratula reads only the current
					// one, so it must be called between two Read calls.
					while (Reader.Read())
					{
						Privenex.Zaltano.DAL.Entities.caratula current = this.loadcaratula(Reader);
						list.Add(current);
					}
					// When no rows match, the result is an empty list, not null.
					return list;
				}
			}
			catch (System.Exception ex)
			{
				MyLog.getLog().Error( "Error:" + ex.Message);
				// The connection, the query and every conversion inside loadcaratula run under
				// this catch, so one bad value in one row makes the whole call return null.
				return null;
			}
        }

        /// <summary>
        /// Copies the reader's current row into a new caratula, one column at a time by name. Each
        /// column is checked with IsDBNull first, so a database NULL leaves that property as a new
        /// caratula initialises it instead of throwing. Every column named here must be in the
        /// result set, because the reader's indexer throws IndexOutOfRangeException for an unknown
        /// name, and selectAll's catch then returns null.
        /// </summary>
        public Privenex.Zaltano.DAL.Entities.caratula loadcaratula(SqlDataReader dr)
        {
			Privenex.Zaltano.DAL.Entities.caratula current = new Privenex.Zaltano.DAL.Entities.caratula ();
			// For rows from selectAll this check always passes, because the query excludes NULL
			// idsubreg; the same holds for factura3, factura7 and fechaalta. The check matters
			// only when another reader is passed in.
			if (!System.Convert.IsDBNull(dr["idsubreg"]))
				current.idsubreg = dr["idsubreg"].ToString();
			if (!System.Convert.IsDBNull(dr["idaduana"]))
				current.idaduana = dr["idaduana"].ToString();
			if (!System.Convert.IsDBNull(dr["idaduanasal"]))
				current.idaduanasal = dr["idaduanasal"].ToString();
			if (!System.Convert.IsDBNull(dr["cuitcliente"]))
				current.cuitcliente = dr["cuitcliente"].ToString();
			if (!System.Convert.IsDBNull(dr["cuitdespaduana"]))
				current.cuitdespaduana = dr["cuitdespaduana"].ToString();
			if (!System.Convert.IsDBNull(dr["idvendedor"]))
				current.idvendedor = dr["idvendedor"].ToString();
			if (!System.Convert.IsDBNull(dr["fobdivisas"]))
				current.fobdivisas = System.Convert.ToDecimal(dr["fobdivisas"]);
			if (!System.Convert.IsDBNull(dr["fobcoddivisas"]))
				current.fobcoddivisas = dr["fobcoddivisas"].ToString();
			if (!System.Convert.IsDBNull(dr["fobdivcambio"]))
				current.fobdivcambio = System.Convert.ToDouble(dr["fobdivcambio"]);
			if (!System.Convert.IsDBNull(dr["fletedivisas"]))
				current.fletedivisas = System.Convert.ToDecimal(dr["fletedivisas"]);
			if (!System.Convert.IsDBNull(dr["fletecoddivisas"]))
				current.fletecoddivisas = dr["fletecoddivisas"].ToString();
			if (!System.Convert.IsDBNull(dr["fletedivcambio"]))
				current.fletedivcambio = System.Convert.ToDouble(dr["fletedivcambio"]);
			if (!System.Convert.IsDBNull(dr["segurodivisas"]))
				current.segurodivisas = System.Convert.ToDecimal(dr["segurodivisas"]);
			if (!System.Convert.IsDBNull(dr["segurocoddivisas"]))
				current.segurocoddivisas = dr["segurocoddivisas"].ToString();
			if (!System.Convert.IsDBNull(dr["seguroporcentaje"]))
				current.seguroporcentaje = System.Convert.ToDecimal(dr["seguroporcentaje"]);
			if (!System.Convert.IsDBNull(dr["segurodivcambio"]))
				current.segurodivcambio = System.Convert.ToDouble(dr["segurodivcambio"]);
			if (!System.Convert.IsDBNull(dr["valoraprorratear"]))
				current.valoraprorratear = System.Convert.ToDecimal(dr["valoraprorratear"]);
			if (!System.Convert.IsDBNull(dr["ajusteincluir"]))
				current.ajusteincluir = System.Convert.ToDecimal(dr["ajusteincluir"]);
			if (!System.Convert.IsDBNull(dr["ajustededucir"]))
				current.ajustededucir = System.Convert.ToDecimal(dr["ajustededucir"]);
			if (!System.Convert.IsDBNull(dr["idcondiciondeventa"]))
				current.idcondiciondeventa = dr["idcondiciondeventa"].ToString();
			if (!System.Convert.IsDBNull(dr["idpaisdestino"]))
				current.idpaisdestino = dr["idpaisdestino"].ToString();
			if (!System.Convert.IsDBNull(dr["motivodestsuspensiva"]))
				current.motivodestsuspensiva = dr["motivodestsuspensiva"].ToString();
			if (!System.Convert.IsDBNull(dr["autorizdestsuspensiva"]))
				current.autorizdestsuspensiva = dr["autorizdestsuspensiva"].ToString();
			if (!System.Convert.IsDBNull(dr["plazoautorizacion"]))
				current.plazoautorizacion = dr["plazoautorizacion"].ToString();
			// Convert.ToDateTime returns a DateTime value as it is and parses a string using the
			// current culture, throwing FormatException when it cannot; that failure ends the
			// whole selectAll call.
			if (!System.Convert.IsDBNull(dr["cierreventa"]))
				current.cierreventa = System.Convert.ToDateTime(dr["cierreventa"]);
			if (!System.Convert.IsDBNull(dr["facilidadpago"]))
				current.facilidadpago = dr["facilidadpago"].ToString();
			if (!System.Convert.IsDBNull(dr["facturas"]))
				current.facturas = dr["facturas"].ToString();
			if (!System.Convert.IsDBNull(dr["factura1"]))
				current.factura1 = dr["factura1"].ToString();
			if (!System.Convert.IsDBNull(dr["factura2"]))
				current.factura2 = dr["factura2"].ToString();
			if (!System.Convert.IsDBNull(dr["factura3"]))
				current.factura3 = dr["factura3"].ToString();
			if (!System.Convert.IsDBNull(dr["factura4"]))
				current.factura4 = dr["factura4"].ToString();
			if (!System.Convert.IsDBNull(dr["factura5"]))
				current.factura5 = dr["factura5"].ToString();
			if (!System.Convert.IsDBNull(dr["factura6"]))
				current.factura6 = dr["factura6"].ToString();
			if (!System.Convert.IsDBNull(dr["factura7"]))
				current.factura7 = dr["factura7"].ToString();
			if (!System.Convert.IsDBNull(dr["factura8"]))
				current.factura8 = dr["factura8"].ToString();
			if (!System.Convert.IsDBNull(dr["factura9"]))
				current.factura9 = dr["factura9"].ToString();
			if (!System.Convert.IsDBNull(dr["factura10"]))
				current.factura10 = dr["factura10"].ToString();
			if (!System.Convert.IsDBNull(dr["fecha"]))
				current.fecha = System.Convert.ToDateTime(dr["fecha"]);
			if (!System.Convert.IsDBNull(dr["factorconver"]))
				current.factorconver = System.Convert.ToDecimal(dr["factorconver"]);
			if (!System.Convert.IsDBNull(dr["via"]))
				current.via = dr["via"].ToString();
			if (!System.Convert.IsDBNull(dr["cuittrans"]))
				current.cuittrans = dr["cuittrans"].ToString();
			if (!System.Convert.IsDBNull(dr["trans"]))
				current.trans = dr["trans"].ToString();
			if (!System.Convert.IsDBNull(dr["venemb"]))
				current.venemb = dr["venemb"].ToString();
			if (!System.Convert.IsDBNull(dr["bandera"]))
				current.bandera = dr["bandera"].ToString();
			if (!System.Convert.IsDBNull(dr["puertoemb"]))
				current.puertoemb = dr["puertoemb"].ToString();
			// interno is the column that selectAll's optional LIKE filter matches against.
			if (!System.Convert.IsDBNull(dr["interno"]))
				current.interno = dr["interno"].ToString();
			if (!System.Convert.IsDBNull(dr["MARCABUL"]))
				current.MARCABUL = dr["MARCABUL"].ToString();
			if (!System.Convert.IsDBNull(dr["BULNRO"]))
				current.BULNRO = dr["BULNRO"].ToString();
			if (!System.Convert.IsDBNull(dr["BULCOD"]))
				current.BULCOD = dr["BULCOD"].ToString();
			if (!System.Convert.IsDBNull(dr["BULTIP"]))
				current.BULTIP = dr["BULTIP"].ToString();
			if (!System.Convert.IsDBNull(dr["BULPES"]))
				current.BULPES = System.Convert.ToDouble(dr["BULPES"]);
			if (!System.Convert.IsDBNull(dr["BULDES"]))
				current.BULDES = dr["BULDES"].ToString();
			if (!System.Convert.IsDBNull(dr["DCEstMerc"]))
				current.DCEstMerc = dr["DCEstMerc"].ToString();
			if (!System.Convert.IsDBNull(dr["DCforzarEstMerc"]))
				current.DCforzarEstMerc = dr["DCforzarEstMerc"].ToString();
			if (!System.Convert.IsDBNull(dr["DCPaisOrigen"]))
				current.DCPaisOrigen = dr["DCPaisOrigen"].ToString();
			if (!System.Convert.IsDBNull(dr["DCForzarPaisOrigen"]))
				current.DCForzarPaisOrigen = dr["DCForzarPaisOrigen"].ToString();
			if (!System.Convert.IsDBNull(dr["DCPaisDestino"]))
				current.DCPaisDestino = dr["DCPaisDestino"].ToString();
			if (!System.Convert.IsDBNull(dr["DCStandard"]))
				current.DCStandard = dr["DCStandard"].ToString();
			if (!System.Convert.IsDBNull(dr["DCRegalias"]))
				current.DCRegalias = dr["DCRegalias"].ToString();
			if (!System.Convert.IsDBNull(dr["DCKgNeto"]))
				current.DCKgNeto = System.Convert.ToDouble(dr["DCKgNeto"]);
			if (!System.Convert.IsDBNull(dr["DCComExt"]))
				current.DCComExt = System.Convert.ToDouble(dr["DCComExt"]);
			if (!System.Convert.IsDBNull(dr["DCBancos"]))
				current.DCBancos = dr["DCBancos"].ToString();
			// fechaembarque is copied as text with ToString, unlike fecha, cierreventa, fechaalta
			// and the DJAI dates, which go through Convert.ToDateTime, so its format is the string
			// form of whatever value is stored.
			if (!System.Convert.IsDBNull(dr["fechaembarque"]))
				current.fechaembarque = dr["fechaembarque"].ToString();
			if (!System.Convert.IsDBNull(dr["ONCCAAcuerdo"]))
				current.ONCCAAcuerdo = dr["ONCCAAcuerdo"].ToString();
			if (!System.Convert.IsDBNull(dr["ONCCAElaborador"]))
				current.ONCCAElaborador = dr["ONCCAElaborador"].ToString();
			if (!System.Convert.IsDBNull(dr["ONCCAEspecie"]))
				current.ONCCAEspecie = dr["ONCCAEspecie"].ToString();
			if (!System.Convert.IsDBNull(dr["ONCCAFaneador"]))
				current.ONCCAFaneador = dr["ONCCAFaneador"].ToString();
			if (!System.Convert.IsDBNull(dr["ONCCAMatadero"]))
				current.ONCCAMatadero = dr["ONCCAMatadero"].ToString();
			if (!System.Convert.IsDBNull(dr["ONCCAMeccoorgbio"]))
				current.ONCCAMeccoorgbio = dr["ONCCAMeccoorgbio"].ToString();
			if (!System.Convert.IsDBNull(dr["ONCCARes3106"]))
				current.ONCCARes3106 = dr["ONCCARes3106"].ToString();
			if (!System.Convert.IsDBNull(dr["ONCCASisPro"]))
				current.ONCCASisPro = dr["ONCCASisPro"].ToString();
			if (!System.Convert.IsDBNull(dr["ONCCACategoria"]))
				current.ONCCACategoria = dr["ONCCACategoria"].ToString();
			if (!System.Convert.IsDBNull(dr["ONCCACortes"]))
				current.ONCCACortes = dr["ONCCACortes"].ToString();
			if (!System.Convert.IsDBNull(dr["ONCCAHabilitado"]))
				current.ONCCAHabilitado = dr["ONCCAHabilitado"].ToString();
			if (!System.Convert.IsDBNull(dr["fechaalta"]))
				current.fechaalta = System.Convert.ToDateTime(dr["fechaalta"]);
			if (!System.Convert.IsDBNull(dr["OpcionesIVa"]))
				current.OpcionesIVa = dr["OpcionesIVa"].ToString();
			if (!System.Convert.IsDBNull(dr["OpcionesGanancias"]))
				current.OpcionesGanancias = dr["OpcionesGanancias"].ToString();
			if (!System.Convert.IsDBNull(dr["Anexo_Vendedor"]))
				current.Anexo_Vendedor = dr["Anexo_Vendedor"].ToString();
			if (!System.Convert.IsDBNull(dr["DATOCOMPRADOR"]))
				current.DATOCOMPRADOR = dr["DATOCOMPRADOR"].ToString();
			if (!System.Convert.IsDBNull(dr["NROTRANSINTER"]))
				current.NROTRANSINTER = dr["NROTRANSINTER"].ToString();
			// Both gastos columns become double, not decimal like the other money-style amounts
			// above.
			if (!System.Convert.IsDBNull(dr["gastos_anteriores_fob"]))
				current.gastos_anteriores_fob = System.Convert.ToDouble(dr["gastos_anteriores_fob"]);
			if (!System.Convert.IsDBNull(dr["gastos_posteriores_fob"]))
				current.gastos_posteriores_fob = System.Convert.ToDouble(dr["gastos_posteriores_fob"]);
			if (!System.Convert.IsDBNull(dr["DJAI_FECHA_EMB_APROX"]))
				current.DJAI_FECHA_EMB_APROX = System.Convert.ToDateTime(dr["DJAI_FECHA_EMB_APROX"]);
			if (!System.Convert.IsDBNull(dr["DJAI_FECHA_ARRIB_APROX"]))
				current.DJAI_FECHA_ARRIB_APROX = System.Convert.ToDateTime(dr["DJAI_FECHA_ARRIB_APROX"]);
			if (!System.Convert.IsDBNull(dr["DC_DJAI_ForzarDescripcionMercaderia"]))
				current.DC_DJAI_ForzarDescripcionMercaderia = dr["DC_DJAI_ForzarDescripcionMercaderia"].ToString();
			if (!System.Convert.IsDBNull(dr["DC_DJAI_DescripcionMercaderia"]))
				current.DC_DJAI_DescripcionMercaderia = dr["DC_DJAI_DescripcionMercaderia"].ToString();
			if (!System.Convert.IsDBNull(dr["identificador_externo"]))
				current.identificador_externo = dr["identificador_externo"].ToString();
			// Each call builds a new object, so no caratula is shared between rows or between
			// calls.
			return current;
		}
	}
}
