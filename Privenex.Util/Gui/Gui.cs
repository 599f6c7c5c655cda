using System.Windows.Forms;

namespace Privenex.Util.Gui
{
    /// <summary>
    /// Keyboard behaviour shared by the data-entry forms.
    /// </summary>
    public static class DecorateGui
    {
        /// <summary>
        /// Gives the focus to the first control in tab order that can take it.
        /// </summary>
        public static void setFocus(Control.ControlCollection controls)
        {
            Control first = null;
            foreach (Control c in controls)
                if (c.CanSelect && c.TabStop && (first == null || c.TabIndex < first.TabIndex))
                    first = c;
            if (first != null) first.Select();
        }

        /// <summary>
        /// Makes Enter in a text box or combo move to the next control, as Tab does.
        /// </summary>
        public static void setEnterEventAllControl(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                if (c is TextBox || c is ComboBox || c is DateTimePicker || c is CheckBox)
                    c.KeyDown += onKeyDown;
                if (c.HasChildren)
                    setEnterEventAllControl(c.Controls);
            }
        }

        private static void onKeyDown(object sender, KeyEventArgs e)
        {
            TextBox text = sender as TextBox;
            if (e.KeyCode != Keys.Enter || (text != null && text.Multiline)) return;
            Control c = (Control)sender;
            Form form = c.FindForm();
            if (form != null) form.SelectNextControl(c, true, true, true, true);
            e.SuppressKeyPress = true;
        }
    }

    /// <summary>
    /// The grid of the list forms; it adds nothing to DataGridView.
    /// </summary>
    public class DataGridViewExtended : DataGridView
    {
    }
}
