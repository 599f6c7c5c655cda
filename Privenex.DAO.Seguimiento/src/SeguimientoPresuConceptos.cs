/*
 * Holds one concept row: an Id, the parent key IdPresupuesto, the concept text, several Decimal
 * amounts, Int32 ids and integer fields, and a category string. Every field has an explicit
 * initializer, 0 for numbers and null for strings, so a new instance reads as zero amounts and no
 * text. Properties pass values through unchanged. No amount is derived from another here, so
 * ValorNetoP, ValorIvaP, ValorNetoD and ValorIvaD must each be set by the code that fills the
 * object.
 */
using System;

namespace Privenex.DAO.Seguimiento
{
    public class SeguimientoPresuConceptos
    {
        private Int32 _Id = 0;
        /// <summary>
        /// Id (PrimaryKey,Identity)
        /// </summary>
        public Int32 Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        private Int32 _IdPresupuesto = 0;
        /// <summary>
        /// idPresupuesto (PrimaryKey)
        /// </summary>
        public Int32 IdPresupuesto
        {
            get { return _IdPresupuesto; }
            set { _IdPresupuesto = value; }
        }

        /// <summary>
        /// The 256 length is only documented; the setter accepts a string of any length.
        /// </summary>
        private String _Conceptos = null;
        /// <summary>
        /// Conceptos (Length: 256)
        /// </summary>
        public String Conceptos
        {
            get { return _Conceptos; }
            set { _Conceptos = value; }
        }

        private Decimal _ValorP = 0;
        /// <summary>
        /// ValorP 

        /// </summary>
        public Decimal ValorP
        {
            get { return _ValorP; }
            set { _ValorP = value; }
        }

        private Decimal _ValorD = 0;
        /// <summary>
        /// ValorD

        /// </summary>
        public Decimal ValorD
        {
            get { return _ValorD; }
            set { _ValorD = value; }
        }

        /// <summary>
        /// Pesos and Gravado are Int32, not bool, so any integer is accepted, and the code that
        /// reads them decides what a non-zero value means.
        /// </summary>
        private Int32 _Pesos = 0;
        /// <summary>
        /// Pesos

        /// </summary>
        public Int32 Pesos
        {
            get { return _Pesos; }
            set { _Pesos = value; }
        }

        private Int32 _Gravado = 0;
        /// <summary>
        /// Gravado

        /// </summary>
        public Int32 Gravado
        {
            get { return _Gravado; }
            set { _Gravado = value; }
        }

        /// <summary>
        /// Iva is stored separately from ValorIvaP and ValorIvaD; setting it does not update either
        /// of them.
        /// </summary>
        private Decimal _Iva = 0;
        /// <summary>
        /// Iva

        /// </summary>
        public Decimal Iva
        {
            get { return _Iva; }
            set { _Iva = value; }
        }

        private Decimal _ValorNetoP = 0;
        /// <summary>
        /// ValorNetoP

        /// </summary>
        public Decimal ValorNetoP
        {
            get { return _ValorNetoP; }
            set { _ValorNetoP = value; }
        }

        private Decimal _ValorIvaP = 0;
        /// <summary>
        /// ValorIvaP

        /// </summary>
        public Decimal ValorIvaP
        {
            get { return _ValorIvaP; }
            set { _ValorIvaP = value; }
        }

        private Decimal _ValorNetoD = 0;
        /// <summary>
        /// ValorNetoD

        /// </summary>
        public Decimal ValorNetoD
        {
            get { return _ValorNetoD; }
            set { _ValorNetoD = value; }
        }

        private Decimal _ValorIvaD = 0;
        /// <summary>
        /// ValorIvaD

        /// </summary>
        public Decimal ValorIvaD
        {
            get { return _ValorIvaD; }
            set { _ValorIvaD = value; }
        }

        private Int32 _IdTipoDeCambio = 0;
        /// <summary>
        /// IdTipoDeCambio

        /// </summary>
        public Int32 IdTipoDeCambio
        {
            get { return _IdTipoDeCambio; }
            set { _IdTipoDeCambio = value; }
        }

        /// <summary>
        /// Accepts any string; nothing here limits it to the values listed in its summary.
        /// </summary>
        private String _CategoriaConcepto = null;
        /// <summary>
        /// CategoriaConcepto ("A" general expenses, "B" other expenses; read by MailPresupuestoAdapter.getHtml7786_Taltenor)
        /// </summary>
        public String CategoriaConcepto
        {
            get { return _CategoriaConcepto; }
            set { _CategoriaConcepto = value; }
        }
    }
}
