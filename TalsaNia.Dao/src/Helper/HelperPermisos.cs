/*
 * Gates a WinForms form by the access record that Factory.getAccesosPerfilesPorModulo returns for
 * the module number from getIdModulo, which a subclass overrides. setPermisos takes the form and
 * its toolbar. It closes the form when the record is missing or its Autorizacion or Consulta flag
 * is not "1", and it disables toolbar buttons for Alta, Baja and Modificacion flags that are not
 * "1". Alta, Baja, Modificacion, Consulta and Autorizado each check one flag, show a message and
 * return false on denial. Every check calls the Factory again instead of keeping the record in a
 * field.
 */
using System.Windows.Forms;
using Privenex.Util.Crud;

namespace TalsaNia.Dao.Helper
{
    /// <summary>
    /// Holds no state; a subclass only has to supply getIdModulo, and every other member works from
    /// its result.
    /// </summary>
    public class HelperPermisos
    {
        /// <summary>
        /// Verifica la tool bar.
        /// </summary>
        /// <param name="_toolbar">The _toolbar.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private bool isToolBar(eToolBar _toolbar, eToolBar value)
        {
            // True only when every bit of value is also set in _toolbar. Example: with _toolbar =
            // Insert|Delete and value = Delete, (Insert|Delete) & Delete == Delete, so the result
            // is true; with value = Open the AND gives 0, which is not Open, so the result is
            // false.
            return (_toolbar & value) == value;
        }

        /// <summary>
        /// Looks the button up by its Name in the Items collection. The string indexer yields null
        /// for an unknown name, so a toolbar without that button is left untouched instead of
        /// throwing.
        /// </summary>
        private void DisableItemToolBar(ToolStrip toolStripBar, string nameItem)
        {
            if (toolStripBar.Items[nameItem] != null)
            {
                toolStripBar.Items[nameItem].Enabled = false;
            }
        }

        /// <summary>
        /// The base version has no module of its own: it shows a message and returns -1. Every
        /// check then passes that -1 to the Factory, so a subclass that does not override this gets
        /// whatever the Factory returns for -1.
        /// </summary>
        public virtual int getIdModulo()
        {
            MessageBox.Show("HelpherPermiso getIdModulo No sobre cargada en la clase descendiente que la implementa.");
            return -1;
        }


        /// <summary>
        /// Tests each eToolBar flag in turn, so one call with combined flags such as Insert|Delete
        /// disables several buttons. Each flag maps to a fixed button name, for example Exit to
        /// "strBtnSalir". These names must match the Name property of the form's toolbar items, or
        /// nothing is disabled.
        /// </summary>
        public void DisableItemToolBar(ToolStrip toolStripBar, eToolBar _toolbar)
        {
            if (isToolBar(_toolbar, eToolBar.Open))
            {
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
            if (isToolBar(_toolbar, eToolBar.Clear))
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
            if (isToolBar(_toolbar, eToolBar.Exit))
            {
                DisableItemToolBar(toolStripBar, "strBtnSalir");
            }
            if (isToolBar(_toolbar, eToolBar.Select))
            {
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
        /// Applies the module record to the form in a fixed order. A missing record, or
        /// Autorizacion not "1", closes the form. Otherwise, Consulta not "1" also closes it, and
        /// the Alta, Baja and Modificacion flags each disable their buttons. Flags are compared
        /// with the string "1", so any other value, including null, counts as denied.
        /// </summary>
        public void setPermisos(Form frm, System.Windows.Forms.ToolStrip toolStripBar)
        {
            // The record is looked up again on every following line; a null here is treated as no
            // access to the module and handled by the else branch.
            if (Factory.getAccesosPerfilesPorModulo(getIdModulo()) != null)
            {
                //Modulo Acceso
                if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Autorizacion != "1")
                {
                    MessageBox.Show("No tiene permiso para ingresar en el modulo", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    frm.Close();
                }
                else
                {
                    //Modulo Acceso
                    if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Consulta != "1")
                    {
                        MessageBox.Show("No tiene permiso para consultas en el modulo", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        frm.Close();
                    }

                    //Modulo Acceso eToolBar
                    if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Alta != "1")
                    {
                        DisableItemToolBar(toolStripBar, eToolBar.Insert);
                    }

                    if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Baja != "1")
                    {
                        DisableItemToolBar(toolStripBar, eToolBar.Delete);
                    }

                    // Modificacion disables the Open button, not the Update button.
                    if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Modificacion != "1")
                    {
                        DisableItemToolBar(toolStripBar, eToolBar.Open);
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
        /// Returns true only when the record exists and Alta equals "1". A missing record and a
        /// denied flag both show the same message and return false, so a caller can stop on false
        /// without showing its own message.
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
        /// Same pattern as Alta, reading the Baja flag and showing the eliminar message.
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
        /// Same pattern as Alta for the Modificacion flag; unlike setPermisos, nothing on the
        /// toolbar changes here.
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
        /// Same pattern for Consulta; it closes no form, unlike the Consulta branch of setPermisos.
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
        /// Same pattern for Autorizacion, the flag that setPermisos checks before any other.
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
