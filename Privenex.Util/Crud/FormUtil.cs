using System.Windows.Forms;

namespace Privenex.Util.Crud
{
    /// <summary>
    /// Dialog helpers for the budget forms.
    /// </summary>
    public static class FormUtil
    {
        /// <summary>
        /// Asks for a file to save; returns its path, or string.Empty when the user cancels.
        /// </summary>
        public static string ShowSaveFileDialog(string title, string filter, string name)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = title;
                dialog.Filter = filter;
                dialog.FileName = name;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : string.Empty;
            }
        }

        /// <summary>
        /// Called before a new budget is stored; the budget form takes no group from it, so there is
        /// nothing to select.
        /// </summary>
        public static void selectGrupo()
        {
        }
    }
}
