/*
 * Applies the current profile's rights for module 107 to Windows Forms screens. Every check goes
 * through Factory.getAccesosPerfilesPorModulo with the fixed id from getIdModulo, and a right
 * counts as granted only when its field equals the string "1". setPermisos closes the form when
 * the profile record is absent or lacks authorization or query rights, and otherwise disables
 * toolbar buttons for missing add, delete and modify rights. The single-right methods Alta, Baja,
 * Modificacion, Consulta and Autorizado return a bool and show a message box on refusal.
 */
using System.Windows.Forms;
using Privenex.BO.Seguimiento;
using Privenex.Util.Crud;
using TalsaNia.Dao;
using Privenex.DAO.Seguimiento;

namespace Privenex.BO.Seguimiento
{
    public static class HelperReportes
    {
        #region Privados
        /// <summary>
        /// True only when every bit of value is set in _toolbar; if value combines several flags,
        /// all of them must be present.
        /// </summary>
        private static bool isToolBar(eToolBar _toolbar, eToolBar value)
        {
            return (_toolbar & value) == value;
        }

        /// <summary>
        /// Does nothing when the toolbar is null or has no item with that Name, since the
        /// ToolStripItemCollection string indexer returns null for an unknown key; names must match
        /// the buttons' Name property exactly.
        /// </summary>
        private static void DisableItemToolBar(ToolStrip toolStripBar, string nameItem)
        {
            if (toolStripBar != null)
            {
                if (toolStripBar.Items[nameItem] != null)
                {
                    toolStripBar.Items[nameItem].Enabled = false;
                }
            }
        }


        /// <summary>
        /// Fixed module id used by every permission lookup in this class, so changing it retargets
        /// all checks at once.
        /// </summary>
        private static int getIdModulo()
        {
            return 107;
        }
        #endregion

        #region Publicos

        /// <summary>
        /// Tests each flag on its own, so a combined eToolBar value disables several buttons in one
        /// call. Each flag maps to one button name; Refresh takes its name from
        /// ItemToolStrip.strBtnRefresh and Ayuda disables strBtnSelect.
        /// </summary>
        public static void DisableItemToolBar(ToolStrip toolStripBar, eToolBar _toolbar)
        {
            if (isToolBar(_toolbar, eToolBar.Opcion))
            {
                DisableItemToolBar(toolStripBar, "strBtnOpen");
            }

            if (isToolBar(_toolbar, eToolBar.Alta))
            {
                DisableItemToolBar(toolStripBar, "strBtnInsert");
            }

            if (isToolBar(_toolbar, eToolBar.Baja))
            {
                DisableItemToolBar(toolStripBar, "strBtnDelete");
            }

            if (isToolBar(_toolbar, eToolBar.Modificacion))
            {
                DisableItemToolBar(toolStripBar, "strBtnUpdate");
            }

            if (isToolBar(_toolbar, eToolBar.Guardar))
            {
                DisableItemToolBar(toolStripBar, "strBtnSave");
            }

            if (isToolBar(_toolbar, eToolBar.Refresh))
            {
                DisableItemToolBar(toolStripBar, ItemToolStrip.strBtnRefresh);
            }

            if (isToolBar(_toolbar, eToolBar.Buscar))
            {
                DisableItemToolBar(toolStripBar, "strBtnSearch");
            }

            if (isToolBar(_toolbar, eToolBar.Imprimir))
            {
                DisableItemToolBar(toolStripBar, "strBtnPrint");
            }

            if (isToolBar(_toolbar, eToolBar.Salir))
            {
                DisableItemToolBar(toolStripBar, "strBtnSalir");
            }

            if (isToolBar(_toolbar, eToolBar.Ayuda))
            {
                DisableItemToolBar(toolStripBar, "strBtnSelect");
            }

            if (isToolBar(_toolbar, eToolBar.ActivarCorreo))
            {
                DisableItemToolBar(toolStripBar, "strBtnEmailGo");
            }

            if (isToolBar(_toolbar, eToolBar.ModificarProgramacion))
            {
                DisableItemToolBar(toolStripBar, "strBtnEditSchedule");
            }

            if (isToolBar(_toolbar, eToolBar.BajarProgramacion))
            {
                DisableItemToolBar(toolStripBar, "strBtnDeleteSchedule");
            }

            if (isToolBar(_toolbar, eToolBar.AAdirProgramacion))
            {
                DisableItemToolBar(toolStripBar, "strBtnAddSchedule");
            }
        }

        /// <summary>
        /// Checks run in a fixed order: a null profile record, then Autorizacion, then Consulta.
        /// Any failure shows a message, closes frm and returns false, so the caller can stop its
        /// setup. Only after both pass are the Alta, Baja and Modificacion rights applied to the
        /// toolbar and true returned. Each test calls getAccesosPerfilesPorModulo again rather than
        /// holding one result.
        /// </summary>
        public static bool setPermisos(Form frm, ToolStrip toolStripBar)
        {
            if (Factory.getAccesosPerfilesPorModulo(getIdModulo()) != null)
            {
                if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Autorizacion != "1")
                {
                    MessageBox.Show("No tiene permiso para ingresar en el modulo", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    frm.Close();
                    return false;
                }
                else if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Consulta != "1")
                {
                    MessageBox.Show("No tiene permiso para consultas en el modulo", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    frm.Close();
                    return false;
                }
                else
                {
                    // Null or any value other than "1" counts as no right, so the matching button
                    // is disabled. A missing Modificacion right disables the Opcion button
                    // (strBtnOpen), not strBtnUpdate.
                    if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Alta != "1")
                    {
                        DisableItemToolBar(toolStripBar, eToolBar.Alta);
                    }
                    if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Baja != "1")
                    {
                        DisableItemToolBar(toolStripBar, eToolBar.Baja);
                    }
                    if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Modificacion != "1")
                    {
                        DisableItemToolBar(toolStripBar, eToolBar.Opcion);
                    }
                    return true;
                }

            }
            else
            {
                MessageBox.Show("No tiene permiso para ingresar en el modulo", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                frm.Close();
                return false;
            }


        }

        /// <summary>
        /// Add-right check: a null profile record or an Alta other than "1" shows the message and
        /// returns false; unlike setPermisos, no form is closed.
        /// </summary>
        public static bool Alta()
        {
            if (Factory.getAccesosPerfilesPorModulo(getIdModulo()) != null)
            {
                if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Alta != "1")
                {
                    MessageBox.Show("No posee permisos para agregar datos en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                MessageBox.Show("No posee permisos para agregar datos en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return false;
            }
        }

        /// <summary>
        /// Delete-right check built like Alta, reading Baja.
        /// </summary>
        public static bool Baja()
        {
            if (Factory.getAccesosPerfilesPorModulo(getIdModulo()) != null)
            {
                if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Baja != "1")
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
        /// Modify-right check built like Alta, reading Modificacion.
        /// </summary>
        public static bool Modificacion()
        {
            if (Factory.getAccesosPerfilesPorModulo(getIdModulo()) != null)
            {
                if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Modificacion != "1")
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
        /// Query-right check built like Alta, reading Consulta; setPermisos makes the same test but
        /// also closes the form.
        /// </summary>
        public static bool Consulta()
        {
            if (Factory.getAccesosPerfilesPorModulo(getIdModulo()) != null)
            {
                if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Consulta != "1")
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
        /// Entry-right check built like Alta, reading Autorizacion, the first right setPermisos
        /// tests.
        /// </summary>
        public static bool Autorizado()
        {
            if (Factory.getAccesosPerfilesPorModulo(getIdModulo()) != null)
            {
                if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Autorizacion != "1")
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
        #endregion
    }
}
