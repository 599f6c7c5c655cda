/*
 * Fetches an exchange-rate quote for a currency code from an HTTP JSON service and returns one
 * figure from it as text. The two private getCotizacion overloads do the blocking web request, one
 * for the current quote and one for a given date, and deserialize the body into a Divisa. Each
 * public method picks a field from that Divisa according to the side "COMPRADOR" or "VENDEDOR". A
 * missing Divisa, a null field or an unmatched side gives the fixed text "0,0000". No result is
 * cached, so every public call makes a new request.
 */
using System;
using System.Net;
using System.IO;
using Newtonsoft.Json;

namespace Privenex.Seguimiento.Helper
{
    /// <summary>
    /// Json.NET fills these properties from the response by name. Every numeric and date field is
    /// nullable, so a key that is absent or null in the JSON stays null, and the public methods
    /// then fall back to "0,0000".
    /// </summary>
    public class Divisa
    {
        private string _CodigoSIM;
        private string _NombreSIM;
        /// <summary>
        /// The TipoPase pair is what all three getPaseDolar method families return; Compra and
        /// Venta are what getCotizacionDolar returns.
        /// </summary>
        private decimal? _TipoPaseCompra;
        private decimal? _TipoPaseVenta;
        private DateTime? _FechaCotizacion;
        private decimal? _Venta;
        private decimal? _Compra;

        public string CodigoSIM
        {
            get { return _CodigoSIM; }
            set { _CodigoSIM = value; }
        }

        public string NombreSIM
        {
            get { return _NombreSIM; }
            set { _NombreSIM = value; }
        }

        public decimal? TipoPaseCompra
        {
            get { return _TipoPaseCompra; }
            set { _TipoPaseCompra = value; }
        }

        public decimal? TipoPaseVenta
        {
            get { return _TipoPaseVenta; }
            set { _TipoPaseVenta = value; }
        }

        public DateTime? FechaCotizacion
        {
            get { return _FechaCotizacion; }
            set { _FechaCotizacion = value; }
        }

        public decimal? Venta
        {
            get { return _Venta; }
            set { _Venta = value; }
        }

        public decimal? Compra
        {
            get { return _Compra; }
            set { _Compra = value; }
        }
    }

    /// <summary>
    /// No state is shared between calls; each public method calls one getCotizacion overload once.
    /// </summary>
    public static class CotizacionDivisas
    {
        /// <summary>
        /// Builds the query with moneda as the codsim value, performs a synchronous GET, writes the
        /// status and raw body to the console, and deserializes the body. Exceptions from the
        /// request, the cast or the JSON parse are not caught here and reach the caller.
        /// </summary>
        private static Divisa getCotizacion(string moneda)
        {
            Divisa divisa = null;

            // An empty code skips the request and returns null, which the callers turn into
            // "0,0000"; a null moneda is not equal to "" and still goes through.
            if (moneda != "")
            {
                // Get the object used to communicate with the server.
                string sUrl = "http://api.cotizaciones.example/api/divisas?codsim=" + moneda;

                // The URL is concatenated without encoding, so the code must not contain
                // characters that need escaping in a query string.
                WebRequest request = WebRequest.Create(sUrl);
                // If required by the server, set the credentials.
                request.Credentials = CredentialCache.DefaultCredentials;
                // Get the response.
                WebResponse response = request.GetResponse();

                // Display the status.
                Console.WriteLine(((HttpWebResponse)response).StatusDescription);

                // Get the stream containing content returned by the server.
                string rta = "";
                // Disposing the stream through using releases it before response.Close() runs.
                using (Stream dataStream = response.GetResponseStream())
                {
                    // Open the stream using a StreamReader for easy access.
                    StreamReader reader = new StreamReader(dataStream);
                    // Read the content. 
                    rta = reader.ReadToEnd();
                    // Display the content.
                    Console.WriteLine(rta);
                }

                // Close the response.
                response.Close();

                // The body is parsed as a single JSON object; a body holding an array or other
                // shape raises a Json.NET exception instead of returning null.
                if (rta != null)
                    divisa = JsonConvert.DeserializeObject<Divisa>(rta);

            }

            return divisa;
        }

        /// <summary>
        /// Same request as the overload above, with the date added as a Fecha parameter.
        /// </summary>
        private static Divisa getCotizacion(string moneda, string Fecha)
        {
            Divisa divisa = null;

            if (moneda != "")
            {
                // Get the object used to communicate with the server.
                string sUrl = "http://api.cotizaciones.example/api/divisas?codsim=" + moneda + "&Fecha=" + Fecha;

                // Fecha is appended as given, so its format must be one the service accepts.
                WebRequest request = WebRequest.Create(sUrl);
                // If required by the server, set the credentials.
                request.Credentials = CredentialCache.DefaultCredentials;
                // Get the response.
                WebResponse response = request.GetResponse();

                // Display the status.
                Console.WriteLine(((HttpWebResponse)response).StatusDescription);

                // Get the stream containing content returned by the server.
                string rta = "";
                using (Stream dataStream = response.GetResponseStream())
                {
                    // Open the stream using a StreamReader for easy access.
                    StreamReader reader = new StreamReader(dataStream);
                    // Read the content. 
                    rta = reader.ReadToEnd();
                    // Display the content.
                    Console.WriteLine(rta);
                }

                // Close the response.
                response.Close();

                if (rta != null)
                    divisa = JsonConvert.DeserializeObject<Divisa>(rta);

            }

            return divisa;
        }

        /// <summary>
        /// Reads the quote of the moment. The decimal is turned into text with the current culture,
        /// so Compra 350.25 gives "350,25" where the separator is a comma and "350.25" under
        /// invariant rules. The fallback is a fixed literal that does not follow the culture.
        /// </summary>
        public static string getCotizacionDolar(string moneda, string TipoCotizacion)
        {
            Divisa divisa = getCotizacion(moneda);
            if (divisa != null)
            {
                // The comparison is exact and case-sensitive, so "comprador" matches neither side.
                if (TipoCotizacion == "COMPRADOR")
                {
                    if (divisa.Compra.HasValue)
                        return divisa.Compra.Value.ToString();
                }
                // If the side is "COMPRADOR" but Compra is null, control reaches this test, fails
                // it and returns the fallback.
                if (TipoCotizacion == "VENDEDOR")
                {
                    if (divisa.Venta.HasValue)
                        return divisa.Venta.Value.ToString();
                }

            }
            // A failed request throws instead of reaching this line; only a null Divisa, a null
            // field or an unknown side ends here.
            return "0,0000";
        }

        /// <summary>
        /// Dated variant: same field choice, with the quote fetched for Fecha.
        /// </summary>
        public static string getCotizacionDolar(string moneda, string Fecha, string TipoCotizacion)
        {
            Divisa divisa = getCotizacion(moneda, Fecha);
            if (divisa != null)
            {
                if (TipoCotizacion == "COMPRADOR")
                {
                    if (divisa.Compra.HasValue)
                        return divisa.Compra.Value.ToString();
                }
                if (TipoCotizacion == "VENDEDOR")
                {
                    if (divisa.Venta.HasValue)
                        return divisa.Venta.Value.ToString();
                }

            }
            return "0,0000";
        }

        /// <summary>
        /// Returns TipoPaseCompra or TipoPaseVenta by side, with the same fallback rules as
        /// getCotizacionDolar.
        /// </summary>
        public static string getPaseDolarCostos(string moneda, string TipoCotizacion)
        {
            Divisa divisa = getCotizacion(moneda);
            if (divisa != null)
            {
                if (TipoCotizacion == "COMPRADOR")
                {
                    if (divisa.TipoPaseCompra.HasValue)
                    {
                        return divisa.TipoPaseCompra.Value.ToString();
                    }
                }
                if (TipoCotizacion == "VENDEDOR")
                {
                    if (divisa.TipoPaseVenta.HasValue)
                    {
                        return divisa.TipoPaseVenta.Value.ToString();
                    }
                }
            }
            return "0,0000";
        }

        /// <summary>
        /// Dated variant of getPaseDolarCostos.
        /// </summary>
        public static string getPaseDolarCostos(string moneda,string fecha, string TipoCotizacion)
        {
            Divisa divisa = getCotizacion(moneda, fecha);
            if (divisa != null)
            {
                if (TipoCotizacion == "COMPRADOR")
                {
                    if (divisa.TipoPaseCompra.HasValue)
                    {
                        return divisa.TipoPaseCompra.Value.ToString();
                    }
                }
                if (TipoCotizacion == "VENDEDOR")
                {
                    if (divisa.TipoPaseVenta.HasValue)
                    {
                        return divisa.TipoPaseVenta.Value.ToString();
                    }
                }
            }
            return "0,0000";
        }

        /// <summary>
        /// Reads the same two fields as getPaseDolarCostos, so for equal arguments both return the
        /// same text.
        /// </summary>
        public static string getPaseDolarSeguro(string moneda, string TipoCotizacion)
        {
            Divisa divisa = getCotizacion(moneda);
            if (divisa != null)
            {
                if (TipoCotizacion == "COMPRADOR")
                {
                    if (divisa.TipoPaseCompra.HasValue)
                    {
                        return divisa.TipoPaseCompra.Value.ToString();
                    }
                }
                if (TipoCotizacion == "VENDEDOR")
                {
                    if (divisa.TipoPaseVenta.HasValue)
                    {
                        return divisa.TipoPaseVenta.Value.ToString();
                    }
                }
            }
            return "0,0000";
        }

        /// <summary>
        /// Dated variant, identical in result to the dated getPaseDolarCostos.
        /// </summary>
        public static string getPaseDolarSeguro(string moneda,string fecha, string TipoCotizacion)
        {
            Divisa divisa = getCotizacion(moneda, fecha);
            if (divisa != null)
            {
                if (TipoCotizacion == "COMPRADOR")
                {
                    if (divisa.TipoPaseCompra.HasValue)
                    {
                        return divisa.TipoPaseCompra.Value.ToString();
                    }
                }
                if (TipoCotizacion == "VENDEDOR")
                {
                    if (divisa.TipoPaseVenta.HasValue)
                    {
                        return divisa.TipoPaseVenta.Value.ToString();
                    }
                }
            }
            return "0,0000";
        }

        /// <summary>
        /// Also identical in result to getPaseDolarCostos for the same moneda and side.
        /// </summary>
        public static string getPaseDolarFlete(string moneda, string TipoCotizacion)
        {
            Divisa divisa = getCotizacion(moneda);
            if (divisa != null)
            {
                if (TipoCotizacion == "COMPRADOR")
                {
                    if (divisa.TipoPaseCompra.HasValue)
                    {
                        return divisa.TipoPaseCompra.Value.ToString();
                    }
                }
                if (TipoCotizacion == "VENDEDOR")
                {
                    if (divisa.TipoPaseVenta.HasValue)
                    {
                        return divisa.TipoPaseVenta.Value.ToString();
                    }
                }
            }
            return "0,0000";
        }

        /// <summary>
        /// Dated variant, matching the dated getPaseDolarCostos.
        /// </summary>
        public static string getPaseDolarFlete(string moneda,string fecha, string TipoCotizacion)
        {
            Divisa divisa = getCotizacion(moneda,fecha);
            if (divisa != null)
            {
                if (TipoCotizacion == "COMPRADOR")
                {
                    if (divisa.TipoPaseCompra.HasValue)
                    {
                        return divisa.TipoPaseCompra.Value.ToString();
                    }
                }
                if (TipoCotizacion == "VENDEDOR")
                {
                    if (divisa.TipoPaseVenta.HasValue)
                    {
                        return divisa.TipoPaseVenta.Value.ToString();
                    }
                }
            }
            // Fallback for a null Divisa, a null TipoPase field or an unmatched side.
            return "0,0000";
        }

    }
}
