/*
 * Holds one IVA condition record in memory: audit fields for who created and last changed it and
 * when, an id, a condition text, two comprobante strings, an AFIP code and a print label. Every
 * field starts with a default (decimals at 0, strings at null, dates at the construction time), so
 * an instance is usable before any property is set.
 */
using System;

namespace TalsaNia.Dao
{
    public class IVACondiciones
    {
        private decimal _Generadorid = 0;
        public decimal Generadorid
        {
            set { _Generadorid = value; }
            get { return _Generadorid; }
        }

        private decimal _Creadopor = 0;
        public decimal Creadopor
        {
            set { _Creadopor = value; }
            get { return _Creadopor; }
        }

        /// <summary>
        /// The default is taken when the object is constructed, so a new instance that is never
        /// filled from a row carries the current local time rather than DateTime.MinValue.
        /// </summary>
        private DateTime _Creadoel = DateTime.Now;
        public DateTime Creadoel
        {
            set { _Creadoel = value; }
            get { return _Creadoel; }
        }

        private decimal _Modificadopor = 0;
        public decimal Modificadopor
        {
            set { _Modificadopor = value; }
            get { return _Modificadopor; }
        }

        /// <summary>
        /// Gets its own DateTime.Now, so it can differ from Creadoel by the few ticks between the
        /// two field initialisers.
        /// </summary>
        private DateTime _Modificadoel = DateTime.Now;
        public DateTime Modificadoel
        {
            set { _Modificadoel = value; }
            get { return _Modificadoel; }
        }

        private decimal _CodigoId = 0;
        public decimal CodigoId
        {
            set { _CodigoId = value; }
            get { return _CodigoId; }
        }

        private string _Condicion = null;
        public string Condicion
        {
            set { _Condicion = value; }
            get { return _Condicion; }
        }

        private string _Comprobante_Prov = null;
        public string Comprobante_Prov
        {
            set { _Comprobante_Prov = value; }
            get { return _Comprobante_Prov; }
        }

        private string _Comprobante_Cli = null;
        public string Comprobante_Cli
        {
            set { _Comprobante_Cli = value; }
            get { return _Comprobante_Cli; }
        }

        private decimal _CodigoAfip = 0;
        public decimal CodigoAfip
        {
            set { _CodigoAfip = value; }
            get { return _CodigoAfip; }
        }

        private string _Condicion_Print = null;
        public string Condicion_Print
        {
            set { _Condicion_Print = value; }
            get { return _Condicion_Print; }
        }

        /// <summary>
        /// Returns the condition text as stored, so lists and combo boxes that show these objects
        /// display Condicion; if Condicion was never set this returns null.
        /// </summary>
        public override string ToString()
        {
            return _Condicion;
        }

    }
}
