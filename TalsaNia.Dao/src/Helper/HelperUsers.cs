/*
 * Enforces the current profile's access rights for one fixed module on Windows Forms screens.
 * Every check fetches the access record through Factory.getAccesosPerfilesPorModulo with the
 * module code from getIdModulo, and treats a flag as granted only when it equals the string "1".
 * setPermisos runs against a form and its toolbar: it closes the form when entry or query rights
 * are missing and disables toolbar buttons for missing insert, delete and modify rights. The
 * single-right checks return false and show a message box when the right is missing, so a caller
 * can stop one action. Toolbar buttons are found by item name, mapped from eToolBar flags.
 */
using System.Windows.Forms;
using Privenex.Util.Crud;

namespace TalsaNia.Dao.Helper
{
    public class HelperUsers
    {
        /// <summary>
        /// True only when every bit set in value is also set in _toolbar, so a caller may pass
        /// several combined eToolBar flags and the checks below test each one on its own. For
        /// example, with _toolbar holding INSERT and DELETE, testing INSERT gives true and testing
        /// SAVE gives false.
        /// </summary>
        private static bool isToolBar(eToolBar _toolbar, eToolBar value) 
        { 
            return (_toolbar & value) == value; 
        }

        /// <summary>
        /// Looks the item up by its Name key in the toolbar's item collection. When no item has
        /// that name the indexer gives null and nothing happens, so toolbars that lack some buttons
        /// can still be passed. The item is disabled, not hidden.
        /// </summary>
        private static void DisableItemToolBar(ToolStrip toolStripBar, string nameItem)
        {
            if (toolStripBar.Items[nameItem]!=null)
            {
                toolStripBar.Items[nameItem].Enabled = false;
            }
        }

        /// <summary>
        /// Every permission lookup in this class uses this one module code, so changing it moves
        /// all the checks to another module's access record.
        /// </summary>
        private static int getIdModulo()
        {
            return (int)CodigoModulos._105_PERMISOS_USUARIO;
        }

        /// <summary>
        /// Turns each flag set in _toolbar into a fixed button name and disables that button. The
        /// tests are independent, so a combined value disables several buttons in one call. The
        /// names must match the toolbar items' Name values exactly, or the private overload
        /// silently skips them.
        /// </summary>
        public static void DisableItemToolBar(ToolStrip toolStripBar, eToolBar _toolbar)
        {
            if (isToolBar(_toolbar, eToolBar.OPEN))
            {
                DisableItemToolBar(toolStripBar, "strBtnOpen");
            }
            if (isToolBar(_toolbar, eToolBar.INSERT))
            {
                DisableItemToolBar(toolStripBar, "strBtnInsert");
            }
            if (isToolBar(_toolbar, eToolBar.DELETE))
            {
                DisableItemToolBar(toolStripBar, "strBtnDelete");
            }
            if (isToolBar(_toolbar, eToolBar.UPDATE))
            {
                DisableItemToolBar(toolStripBar, "strBtnUpdate");
            }
            if (isToolBar(_toolbar, eToolBar.SAVE))
            {
                DisableItemToolBar(toolStripBar, "strBtnSave");
            }
            if (isToolBar(_toolbar, eToolBar.NEW))
            {
                DisableItemToolBar(toolStripBar, "");
            }
            if (isToolBar(_toolbar, eToolBar.SEARCH))
            {
                DisableItemToolBar(toolStripBar, "strBtnSearch");
            }
            if (isToolBar(_toolbar, eToolBar.PRINT))
            {
                DisableItemToolBar(toolStripBar, "strBtnPrint");
            }
            if (isToolBar(_toolbar, eToolBar.EXIT))
            {
                DisableItemToolBar(toolStripBar, "strBtnSalir");
            }
            if (isToolBar(_toolbar, eToolBar.SELECT))
            {
                DisableItemToolBar(toolStripBar, "strBtnSelect");
            }
            if (isToolBar(_toolbar, eToolBar.SEND_EMAIL))
            {
                DisableItemToolBar(toolStripBar, "strBtnEmailGo");
            }
            if (isToolBar(_toolbar, eToolBar.EDIT_SCHEDULE))
            {
                DisableItemToolBar(toolStripBar, "strBtnEditSchedule");
            }
            if (isToolBar(_toolbar, eToolBar.DEL_SCHEDULE))
            {
                DisableItemToolBar(toolStripBar, "strBtnDeleteSchedule");
            }
            if (isToolBar(_toolbar, eToolBar.ADD_SCHEDULE))
            {
                DisableItemToolBar(toolStripBar, "strBtnAddSchedule");
            }
        }

        /// <summary>
        /// Applies the module's rights in order. A missing access record, or an Autorizacion flag
        /// other than "1", shows a message and closes the form. Otherwise a Consulta flag other
        /// than "1" also shows a message and closes it, and the Alta, Baja and Modificacion checks
        /// still run afterwards. Each check calls Factory.getAccesosPerfilesPorModulo again instead
        /// of keeping the first result.
        /// </summary>
        public static void setPermisos(Form frm, ToolStrip toolStripBar)
        {
            if (Factory.getAccesosPerfilesPorModulo(getIdModulo())!=null)
            {
                if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Autorizacion!="1")
                {			                
				    MessageBox.Show("No tiene permiso para ingresar en el modulo", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);				
                    frm.Close();
                }
                else
                {
                    if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Consulta!="1")
                    {			                
				        MessageBox.Show("No tiene permiso para consultas en el modulo", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);				
                        frm.Close();
                    }

                    // These three rights only disable toolbar buttons rather than closing the
                    // form.
                    if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Alta!="1")
                    {			                
                        DisableItemToolBar(toolStripBar, eToolBar.INSERT);
                    }

                    if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Baja!="1")
                    {			                
                        DisableItemToolBar(toolStripBar, eToolBar.DELETE);
                    }

                    if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Modificacion!="1")
                    {			                
                        // A missing Modificacion right disables the button mapped to OPEN
                        // (strBtnOpen), not the one mapped to UPDATE.
                        DisableItemToolBar(toolStripBar, eToolBar.OPEN);
                    }
                }
            }
            else
            {
                MessageBox.Show("No tiene permiso para ingresar en el modulo", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                frm.Close();
            }
        }


        /// <summary>
        /// A missing access record, or an Alta flag other than "1" (null or "0" included), shows a
        /// message box and returns false. Only "1" returns true.
        /// </summary>
        public static  bool Alta()
        {
            if (Factory.getAccesosPerfilesPorModulo(getIdModulo())!=null)
            {                
			    if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Alta!="1")
			    {			                
				    MessageBox.Show("No posee permisos para agregar datos en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);				
                    return false;
                }
                return true;
            }
            else
            {
                MessageBox.Show("No posee permisos para agregar datos en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);				
                return false;
            }            
        }

        /// <summary>
        /// Same pattern as Alta for the Baja flag. The user sees the same message whether the
        /// record is missing or the flag is not "1".
        /// </summary>
        public static bool Baja()
        {
            if (Factory.getAccesosPerfilesPorModulo(getIdModulo())!=null)
            {                
			    if ( Factory.getAccesosPerfilesPorModulo(getIdModulo()).Baja !="1")
			    {			                
				    MessageBox.Show("No posee permisos para eliminar datos en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);				
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                MessageBox.Show("No posee permisos para eliminar datos en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);				
                return false;
            }            
        }

        /// <summary>
        /// Same pattern for the Modificacion flag.
        /// </summary>
        public static bool Modificacion()
        {
            if (Factory.getAccesosPerfilesPorModulo(getIdModulo())!=null)
            {                
			    if ( Factory.getAccesosPerfilesPorModulo(getIdModulo()).Modificacion !="1")
			    {			                
				    MessageBox.Show("No posee permisos para modificar datos en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);				
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                MessageBox.Show("No posee permisos para modificar datos en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);				
                return false;
            }            
        }

        /// <summary>
        /// Same pattern for the Consulta flag, the right setPermisos also requires before leaving
        /// the form open.
        /// </summary>
        public static bool Consulta()
        {
            if (Factory.getAccesosPerfilesPorModulo(getIdModulo())!=null)
            {                
			    if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Consulta !="1")
			    {			                
				    MessageBox.Show("No posee permisos de consulta en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);				
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                MessageBox.Show("No posee permisos de consulta en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);				
                return false;
            }
        }

        /// <summary>
        /// Checks the Autorizacion flag, the same one setPermisos uses to close the form. Unlike
        /// the other checks this is an instance method, so it needs a HelperUsers object to call.
        /// </summary>
        public bool Autorizado()
        {
            if (Factory.getAccesosPerfilesPorModulo(getIdModulo())!=null)
            {                
			    if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Autorizacion !="1")
			    {			                
				    MessageBox.Show("No posee autoriazacion para ingresar en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);				
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                MessageBox.Show("No posee autoriazacion para ingresar en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);				
                return false;
            }
        }
    }
}
