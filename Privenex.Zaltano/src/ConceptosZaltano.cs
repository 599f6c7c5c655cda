/*
 * Carries four values, Interno and Concepto as strings and Valorpeso and Valordolar as decimals,
 * through plain get/set properties. No property validates its value, and nothing keeps the two
 * decimals consistent with each other.
 */
using System;
using Privenex.Zaltano.DAL.DA;
using Privenex.Zaltano.DAL.Entities;


namespace Privenex.Zaltano
{
    public class ConceptosZaltano
    {
        private string interno;
        private string concepto;
        /// <summary>
        /// On a new instance both decimals start at 0 and both strings at null until they are set.
        /// </summary>
        private decimal valorpeso;
        private decimal valordolar;

        public String Interno
        {
            get{ return interno; }
            set{ interno = value; }
        }
        public String Concepto
        {
            get { return concepto; }
            set { concepto = value; }
        }
        public Decimal Valorpeso
        {
            get { return valorpeso; }
            set { valorpeso = value; }
        }
        public Decimal Valordolar
        {
            get { return valordolar; }
            set { valordolar = value; }
        }
        
    }
}
