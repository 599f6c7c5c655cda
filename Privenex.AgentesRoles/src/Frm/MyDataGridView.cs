/*
 * Grid that claims Return and Escape as input keys, so they reach its own key handling instead of
 * being processed as dialog keys.
 */
using System.Windows.Forms;

namespace Privenex.AgentesRoles.Frm
{
    public class MyDataGridView : DataGridView
    {
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Return:
                    return true;
                case Keys.Escape:
                    return true;
            }
            // Every other key keeps the standard DataGridView classification.
            return base.IsInputKey(keyData);
        } 
    }
}
