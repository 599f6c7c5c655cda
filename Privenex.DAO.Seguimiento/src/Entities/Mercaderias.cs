/*
 * Pairs an integer ID, default 0, with a Mercaderia string, default null, through plain get/set
 * properties.
 */
namespace Privenex.DAO.Seguimiento.Entities
{
  public class Mercaderias
  {
    private int _ID = 0;
    public int ID
    {
      set { _ID = value; }
      get { return _ID; }
    }

    private string _Mercaderia = null;
    public string Mercaderia
    {
      set { _Mercaderia = value; }
      get { return _Mercaderia; }
    }
  }
}
