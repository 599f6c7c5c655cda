/*
 * Holds one row of per-establishment counts: an integer establishment code, three strings and six
 * integer totals. Each is a plain get/set property over a private field, with no validation or
 * derived logic. A new instance reports 0 for every number and null for every string until a
 * caller assigns them.
 */
namespace Privenex.DAO.Seguimiento.Entities
{
  public class CantidadCarpetasAbiertasOficializadas
  {
		private int _CodigoEstablecimiento = 0;
    public int CodigoEstablecimiento
    {
    	get { return _CodigoEstablecimiento; }
    	set { _CodigoEstablecimiento = value; }
    }
	
		
    private string _RazonSocial = null;
    public string RazonSocial
    {
    	get { return _RazonSocial; }
    	set { _RazonSocial = value; }
    }

		private string _Cuit = null;
    public string Cuit
    {
    	get { return _Cuit; }
    	set { _Cuit = value; }
    }


		private string _Cliente = null;
    public string Cliente
    {
    	get { return _Cliente; }
    	set { _Cliente = value; }
    }

		/// <summary>
		/// The counts are plain ints with no range check, so a negative value is stored exactly as
		/// given.
		/// </summary>
		private int _TotalSimiAbiertas = 0;
    public int TotalSIMIAbiertas
    {
    	get { return _TotalSimiAbiertas; }
    	set { _TotalSimiAbiertas = value; }
    }

		
		private int _TotalPreAlertaAbiertas = 0;
    public int TotalPreAlertaAbiertas
    {
    	get { return _TotalPreAlertaAbiertas; }
    	set { _TotalPreAlertaAbiertas = value; }
    }

		private int _TotalSimiOficializadas = 0;
    public int TotalSIMIOficializadas
    {
    	get { return _TotalSimiOficializadas; }
    	set { _TotalSimiOficializadas = value; }
    }
    
		private int _TotalImpoOficializadas = 0;
    public int TotalImpoOficializadas
    {
    	get { return _TotalImpoOficializadas; }
    	set { _TotalImpoOficializadas = value; }
    }
    
		private int _TotalExpoOficializadas = 0;
    public int TotalExpoOficializadas
    {
    	get { return _TotalExpoOficializadas; }
    	set { _TotalExpoOficializadas = value; }
    }

		/// <summary>
		/// TotalOficializadas is stored, not summed: nothing here adds the SIMI, Impo and Expo
		/// oficializadas counts. A caller that fills those three must set this total as well, or it
		/// keeps its default of 0.
		/// </summary>
		private int _TotalOficializadas = 0;
    public int TotalOficializadas
    {
    	get { return _TotalOficializadas; }
    	set { _TotalOficializadas = value; }
    }


  }

}
