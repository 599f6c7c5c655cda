/*
 * A plain data holder with four string properties that start as null and a decimal Valor that
 * starts at 0, set through read-write properties with no checks.
 */
namespace Privenex.Zaltano
{
	public class LiquidacionZaltano
	{
		public LiquidacionZaltano()
		{	}
		private string _idconcepto = null;
		public string Idconcepto{get{return _idconcepto;} set{_idconcepto = value;}}
		private string _concepto = null;
		public string Concepto{get{return _concepto;} set{_concepto = value;}}
		private decimal _valor = 0;
		public decimal Valor{get{return _valor;} set{_valor = value;}}
		private string _interno = null;
		public string Interno{get{return _interno;} set{_interno = value;}}
		private string _PGC = null;
		public string PGC{get{return _PGC;} set{_PGC = value;}}
	}
}
