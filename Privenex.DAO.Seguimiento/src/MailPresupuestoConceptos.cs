/*
 * Carries one line of amounts with a text field. There are two parallel decimal amount sets, one
 * suffixed P and one suffixed D, and each has separate net and tax values. It also holds integer
 * flags and integer links to other records.
 */
namespace Privenex.DAO.Seguimiento
{
 public class MailPresupuestoConceptos
 {
     private int _Id = 0;
     public int Id { get { return _Id; } set { _Id = value; } }

     private int _IdPresupuestoMail = 0;
     public int IdPresupuestoMail { get { return _IdPresupuestoMail; } set { _IdPresupuestoMail = value; } }

     /// <summary>
     /// Conceptos starts null, while every numeric field starts at zero, so code reading a fresh
     /// instance must allow for missing text.
     /// </summary>
     private string _Conceptos = null;
     public string Conceptos { get { return _Conceptos; } set { _Conceptos = value; } }

     private decimal _ValorP = 0;
     public decimal ValorP { get { return _ValorP; } set { _ValorP = value; } }

     private decimal _ValorD = 0;
     public decimal ValorD { get { return _ValorD; } set { _ValorD = value; } }

     /// <summary>
     /// Pesos and Gravado are plain ints rather than bools, and nothing here limits them to any
     /// range.
     /// </summary>
     private int _Pesos = 0;
     public int Pesos { get { return _Pesos; } set { _Pesos = value; } }

     private int _Gravado = 0;
     public int Gravado { get { return _Gravado; } set { _Gravado = value; } }

     private decimal _Iva = 0;
     public decimal Iva { get { return _Iva; } set { _Iva = value; } }

     /// <summary>
     /// The net and tax amounts are stored independently of ValorP, ValorD and Iva. Nothing here
     /// derives them or checks that they add up.
     /// </summary>
     private decimal _ValorNetoP = 0;
     public decimal ValorNetoP { get { return _ValorNetoP; } set { _ValorNetoP = value; } }

     private decimal _ValorIvaP = 0;
     public decimal ValorIvaP { get { return _ValorIvaP; } set { _ValorIvaP = value; } }

     private decimal _ValorNetoD = 0;
     public decimal ValorNetoD { get { return _ValorNetoD; } set { _ValorNetoD = value; } }

     private decimal _ValorIvaD = 0;
     public decimal ValorIvaD { get { return _ValorIvaD; } set { _ValorIvaD = value; } }

     private int _IdTipoDeCambio = 0;
     public int IdTipoDeCambio { get { return _IdTipoDeCambio; } set { _IdTipoDeCambio = value; } }

 }
}
