/*
 * Carries one IVACondiciones record as eleven get/set properties over private fields with
 * defaults, so a new instance has zero numbers, null strings and both timestamps set to the moment
 * it was built. IVACondicionesDA copies these properties into stored-procedure parameters and
 * fills them back from reader columns, skipping NULL columns so these defaults stay in place.
 */
using System;

namespace Privenex.AgentesRoles.DTO
{
    public class IVACondiciones
    {
        #region Properties

        public decimal Generadorid
        {
            get { return _Generadorid; }
            set { _Generadorid = value; }
        }

        public decimal Creadopor
        {
            get { return _Creadopor; }
            set { _Creadopor = value; }
        }

        public DateTime Creadoel
        {
            get { return _Creadoel; }
            set { _Creadoel = value; }
        }

        public decimal Modificadopor
        {
            get { return _Modificadopor; }
            set { _Modificadopor = value; }
        }

        public DateTime Modificadoel
        {
            get { return _Modificadoel; }
            set { _Modificadoel = value; }
        }

        public decimal CodigoId
        {
            get { return _CodigoId; }
            set { _CodigoId = value; }
        }

        public string Condicion
        {
            get { return _Condicion; }
            set { _Condicion = value; }
        }

        public string Comprobante_Prov
        {
            get { return _Comprobante_Prov; }
            set { _Comprobante_Prov = value; }
        }

        public string Comprobante_Cli
        {
            get { return _Comprobante_Cli; }
            set { _Comprobante_Cli = value; }
        }

        public decimal CodigoAfip
        {
            get { return _CodigoAfip; }
            set { _CodigoAfip = value; }
        }

        public string Condicion_Print
        {
            get { return _Condicion_Print; }
            set { _Condicion_Print = value; }
        }

        #endregion

        #region Variables

        private decimal _Generadorid = 0;
        private decimal _Creadopor = 0;
        /// <summary>
        /// Both timestamps start at construction time, so an insert or update built from a fresh
        /// instance sends that local clock value unless the caller overwrites it first.
        /// </summary>
        private DateTime _Creadoel = DateTime.Now;
        private decimal _Modificadopor = 0;
        private DateTime _Modificadoel = DateTime.Now;
        private decimal _CodigoId = 0;
        private string _Condicion = null;
        private string _Comprobante_Prov = null;
        private string _Comprobante_Cli = null;
        private decimal _CodigoAfip = 0;
        private string _Condicion_Print = null;

        #endregion

        #region Methods

        /// <summary>
        /// Returns Condicion as the object's text, which is null for a new instance and for any row
        /// whose Condicion column was NULL.
        /// </summary>
        public override string ToString()
        {
            return _Condicion;
        }

        #endregion
    }
}
