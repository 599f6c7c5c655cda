/*
 * Grid that treats Return and Escape as input keys, so its own key handling gets them instead of
 * the form's default processing.
 */
using System.Windows.Forms;

namespace Privenex.Users.Frm
{
    public class MyDataGridView : DataGridView
    {
        protected override bool IsInputKey(Keys keyData)
        {
            if (keyData == Keys.Return)
                return true;
            if (keyData == Keys.Escape)
                return true;
            return base.IsInputKey(keyData);
        }
    }
}
