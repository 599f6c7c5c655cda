/*
 * Carries three decimal adjustment amounts, each starting at zero. AJUSTE is stored separately and
 * is not computed from AJUSTE_A_DEDUCIR or AJUSTE_A_INCLUIR, so callers must keep the three
 * consistent themselves.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using Privenex.Util.Log;


namespace SeguimientoProcesoRet
{
	public class ITEMS_ARTICULOS
	{

		decimal _AJUSTE_A_DEDUCIR = 0;
		decimal _AJUSTE_A_INCLUIR = 0;
		decimal _AJUSTE = 0;

		public decimal AJUSTE_A_DEDUCIR { get { return _AJUSTE_A_DEDUCIR; } set { _AJUSTE_A_DEDUCIR = value; } }
		public decimal AJUSTE_A_INCLUIR { get { return _AJUSTE_A_INCLUIR; } set { _AJUSTE_A_INCLUIR = value; } }
		/// <summary>
		/// Setting either of the other two properties leaves this value unchanged.
		/// </summary>
		public decimal AJUSTE { get { return _AJUSTE; } set { _AJUSTE = value; } }

	}


}
