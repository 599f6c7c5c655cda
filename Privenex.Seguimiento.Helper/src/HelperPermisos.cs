/*
 * Checks the current user's access record for one module and enforces it on a Windows Forms
 * screen. setPermisos runs once for a form and its ToolStrip: it closes the form when entry or
 * query rights are missing, and it disables the insert, delete and open buttons for rights that
 * are absent. Alta, Baja, Modificacion, Consulta and Autorizado answer single checks at the moment
 * of an action, showing a message on refusal. Every check reads the record from
 * Factory.getAccesosPerfilesPorModulo using the id from getIdModulo, and a flag counts as granted
 * only when it equals the string "1".
 */
using System.Windows.Forms;
using Privenex.Util.Crud;
using TalsaNia.Dao;

namespace Privenex.Seguimiento.Helper
{
    /// <summary>
    /// The class keeps no state; a subclass's getIdModulo override decides which module's record
    /// every method reads.
    /// </summary>
    public class HelperPermisos
    {
        /// <summary>
        /// Flags test: true only when every bit of value is also set in _toolbar, so passing a
        /// combined mask lets one call match several buttons.
        /// </summary>
        private bool isToolBar(eToolBar _toolbar, eToolBar value)
        {
            return ((_toolbar & value) == value);
        }

        /// <summary>
        /// ToolStripItemCollection's string indexer returns null for an unknown key, so the guard
        /// lets a toolbar that lacks a button pass through without an exception.
        /// </summary>
        private void DisableItemToolBar(ToolStrip toolStripBar, string nameItem)
        {
            if (toolStripBar.Items[nameItem] != null)
            {
                toolStripBar.Items[nameItem].Enabled = false;
            }
        }

        /// <summary>
        /// The base version warns and returns -1, and that -1 is then used as the module id in the
        /// lookup; every permission method gets its id through this call.
        /// </summary>
        public virtual int getIdModulo()
        {
            MessageBox.Show("HelpherPermiso getIdModulo No sobre cargada en la clase descendiente que la implementa.");
            return -1;
        }

        /// <summary>
        /// Each flag set in _toolbar disables the button whose name is hard-wired below, and one
        /// call may disable several buttons; a flag whose button is absent from the strip has no
        /// effect.
        /// </summary>
        public void DisableItemToolBar(ToolStrip toolStripBar, eToolBar _toolbar)
        {
            if (isToolBar(_toolbar, eToolBar.New))
            {
                // The New flag maps to the item named strBtnOpen, not to a button named after New.
                DisableItemToolBar(toolStripBar, "strBtnOpen");
            }
            if (isToolBar(_toolbar, eToolBar.Insert))
            {
                DisableItemToolBar(toolStripBar, "strBtnInsert");
            }
            if (isToolBar(_toolbar, eToolBar.Delete))
            {
                DisableItemToolBar(toolStripBar, "strBtnDelete");
            }
            if (isToolBar(_toolbar, eToolBar.Update))
            {
                DisableItemToolBar(toolStripBar, "strBtnUpdate");
            }
            if (isToolBar(_toolbar, eToolBar.Save))
            {
                DisableItemToolBar(toolStripBar, "strBtnSave");
            }
            if (isToolBar(_toolbar, eToolBar.SaveAs))
            {
                DisableItemToolBar(toolStripBar, "");
            }
            if (isToolBar(_toolbar, eToolBar.Search))
            {
                DisableItemToolBar(toolStripBar, "strBtnSearch");
            }
            if (isToolBar(_toolbar, eToolBar.Print))
            {
                DisableItemToolBar(toolStripBar, "strBtnPrint");
            }
            if (isToolBar(_toolbar, eToolBar.Salir))
            {
                DisableItemToolBar(toolStripBar, "strBtnSalir");
            }
            if (isToolBar(_toolbar, eToolBar.Return))
            {
                // The Return flag maps to strBtnSelect.
                DisableItemToolBar(toolStripBar, "strBtnSelect");
            }
            if (isToolBar(_toolbar, eToolBar.EmailGo))
            {
                DisableItemToolBar(toolStripBar, "strBtnEmailGo");
            }
            if (isToolBar(_toolbar, eToolBar.EditSchedule))
            {
                DisableItemToolBar(toolStripBar, "strBtnEditSchedule");
            }
            if (isToolBar(_toolbar, eToolBar.DeleteSchedule))
            {
                DisableItemToolBar(toolStripBar, "strBtnDeleteSchedule");
            }
            if (isToolBar(_toolbar, eToolBar.AddSchedule))
            {
                DisableItemToolBar(toolStripBar, "strBtnAddSchedule");
            }
        }

        /// <summary>
        /// Call after the form's toolbar exists, because it disables items on it. A missing record
        /// or a denied Autorizacion closes the form with a message, and no button is touched.
        /// </summary>
        public void setPermisos(Form frm, ToolStrip toolStripBar)
        {
            // The record is fetched again for each flag below, not held in a local variable.
            if (Factory.getAccesosPerfilesPorModulo(getIdModulo()) != null)
            {
                // Any value other than "1", including null, denies entry.
                if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Autorizacion != "1")
                {
                    MessageBox.Show("No tiene permiso para ingresar en el modulo", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    frm.Close();
                }
                else
                {
                    // frm.Close() does not return from this method, so after a denied Consulta the
                    // Alta, Baja and Modificacion checks still run on the closing form.
                    if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Consulta != "1")
                    {
                        MessageBox.Show("No tiene permiso para consultas en el modulo", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        frm.Close();
                    }
                    // Missing Alta disables strBtnInsert via the Insert flag.
                    if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Alta != "1")
                    {
                        DisableItemToolBar(toolStripBar, eToolBar.Insert);
                    }
                    // Missing Baja disables strBtnDelete.
                    if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Baja != "1")
                    {
                        DisableItemToolBar(toolStripBar, eToolBar.Delete);
                    }
                    // Missing Modificacion goes through the New flag, so it disables strBtnOpen.
                    if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Modificacion != "1")
                    {
                        DisableItemToolBar(toolStripBar, eToolBar.New);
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
        /// Returns true only when the record exists and Alta is "1". A missing record or any other
        /// value shows the same message and returns false, so a caller can guard an insert with
        /// this call alone.
        /// </summary>
        public bool Alta()
        {
            if (Factory.getAccesosPerfilesPorModulo(getIdModulo()) != null)
            {
                if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Alta != "1")
                {
                    MessageBox.Show("No posee permisos para agregar datos en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return false;
                }
                else
                    return true;
            }
            else
            {
                MessageBox.Show("No posee permisos para agregar datos en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return false;
            }
        }


        /// <summary>
        /// Same pattern as Alta, reading the Baja flag before a delete.
        /// </summary>
        public bool Baja()
        {
            if (Factory.getAccesosPerfilesPorModulo(getIdModulo()) != null)
            {
                if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Baja != "1")
                {
                    MessageBox.Show("No posee permisos para eliminar datos en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return false;
                }
                else
                    return true;
            }
            else
            {
                MessageBox.Show("No posee permisos para eliminar datos en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return false;
            }
        }

        /// <summary>
        /// Same pattern, reading Modificacion; unlike setPermisos, which acts on strBtnOpen, this
        /// checks the flag directly.
        /// </summary>
        public bool Modificacion()
        {
            if (Factory.getAccesosPerfilesPorModulo(getIdModulo()) != null)
            {
                if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Modificacion != "1")
                {
                    MessageBox.Show("No posee permisos para modificar datos en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return false;
                }
                else
                    return true;
            }
            else
            {
                MessageBox.Show("No posee permisos para modificar datos en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return false;
            }
        }

        /// <summary>
        /// Same pattern, reading Consulta.
        /// </summary>
        public bool Consulta()
        {
            if (Factory.getAccesosPerfilesPorModulo(getIdModulo()) != null)
            {
                if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Consulta != "1")
                {
                    MessageBox.Show("No posee permisos de consulta en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return false;
                }
                else
                    return true;
            }
            else
            {
                MessageBox.Show("No posee permisos de consulta en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return false;
            }
        }

        /// <summary>
        /// Same pattern, reading Autorizacion, the flag setPermisos uses to decide whether the form
        /// may stay open.
        /// </summary>
        public bool Autorizado()
        {
            if (Factory.getAccesosPerfilesPorModulo(getIdModulo()) != null)
            {
                if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Autorizacion != "1")
                {
                    MessageBox.Show("No posee autoriazacion para ingresar en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return false;
                }
                else
                    return true;
            }
            else
            {
                MessageBox.Show("No posee autoriazacion para ingresar en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return false;
            }
        }
        
    }
}
