/*
 * Loads, inserts, updates and deletes one NivelUsuario record, keyed by _id, through
 * NivelUsuarioDA, moving its Nivel and Descripcion to and from the two text boxes. Each operation
 * catches any exception, logs it, shows it in a message box, and in finally clears the parent
 * form's cancel flag when a parent is set. frmLoad reads the record into the shared _NivelUsuario
 * field, which frmUpdate then reuses. frmInsert builds its own object instead. When no record is
 * found, frmLoad switches _modo to INSERT, so a later frmEnter inserts rather than updates. Two
 * grid helpers fill a DataGridView with Usuarios rows and read the key of the selected row back.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using TalsaNia.Dao;
using Privenex.Util.Log;

namespace Privenex.Users.Frm
{
    public partial class frmNivelUsuario : Form,Privenex.Util.Crud.ICRUD
    {
        /// <summary>
        /// Stores the value that getID returns; getID reads _index, not the record key _id.
        /// </summary>
        public void setIndex(int value) { _index = value; }

        /// <summary>
        /// Returns 1 after NivelUsuarioUpDate completes and -1 when anything throws. frmEnter
        /// treats any value of 0 or more as success and closes the form. It reuses the object
        /// frmLoad fetched, or creates one when that field is null, and overwrites its ID, Nivel
        /// and Descripcion.
        /// </summary>
        public int frmUpdate()
        {
            try
            {
                if (_NivelUsuario == null)
                {
                    _NivelUsuario = new TalsaNia.Dao.NivelUsuario();
                }

                // The key comes from _id, set by setFormParent, so the update targets the record
                // the parent chose whatever the text boxes hold.
                _NivelUsuario.ID = _id;
                _NivelUsuario.Nivel = txtNivel.Text;
                _NivelUsuario.Descripcion = txtDescripcion.Text;

                NivelUsuarioDA.NivelUsuarioUpDate(_NivelUsuario);

                // The finally block clears the cancel flag even when the save throws. This line
                // is skipped when no parent was set.
                if (_formParent != null)
                {
                    _formParent.setCancel(false);
                }
                return 1;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmNivelUsuario->frmUpdate() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmNivelUsuario->frmUpdate()");
                return -1;
            }
            finally
            {
                if (_formParent != null)
                {
                    _formParent.setCancel(false);
                }
            }

        }
        /// <summary>
        /// The local variable shadows the _NivelUsuario field, so an insert never changes the
        /// object frmLoad loaded. The result is whatever NivelUsuarioInsert returns, or -1 on an
        /// exception.
        /// </summary>
        public int frmInsert()
        {
            try
            {
                TalsaNia.Dao.NivelUsuario _NivelUsuario = new TalsaNia.Dao.NivelUsuario();

                // The id supplied by the parent is copied as is, even for a new record.
                _NivelUsuario.ID = this._id;
                _NivelUsuario.Nivel = this.txtNivel.Text;
                _NivelUsuario.Descripcion = txtDescripcion.Text;

                return NivelUsuarioDA.NivelUsuarioInsert(_NivelUsuario);
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmNivelUsuario->frmInsert() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmNivelUsuario->frmInsert");
                return -1;
            }
            finally
            {
                if (_formParent != null)
                {
                    _formParent.setCancel(false);
                }
            }
        }
        /// <summary>
        /// Returns nothing, so callers such as frmEnter cannot tell a failed delete from a
        /// successful one. A failure shows up only in the log and the message box.
        /// </summary>
        public void frmDelete()
        {
            try
            {
                NivelUsuarioDA.NivelUsuarioDeleteById(_id);
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmNivelUsuario->frmDelete() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmNivelUsuario->frmDelete()");
            }
            finally
            {
                if (_formParent != null)
                {
                    _formParent.setCancel(false);
                }
            }
        }
        /// <summary>
        /// Fetches the record for _id and copies its fields into the text boxes. If the lookup
        /// returns null, the boxes keep their current text and the mode becomes INSERT.
        /// </summary>
        public void frmLoad()
        {
            try
            {
                // Clearing the field first means that if the select throws, _NivelUsuario stays
                // null, and frmUpdate then builds a fresh object.
                _NivelUsuario = null;
                _NivelUsuario = NivelUsuarioDA.NivelUsuarioSelectById(_id);

                if (_NivelUsuario != null)
                {
                    // Forces the loaded object's ID to the requested key before frmUpdate sends it
                    // back.
                    _NivelUsuario.ID = _id;

                    txtNivel.Text = _NivelUsuario.Nivel;
                    txtDescripcion.Text = _NivelUsuario.Descripcion;
                }
                else
                {
                    // Only _modo changes here. frmNivelUsuario_Load has already removed the
                    // toolbar buttons and set the title for the original mode before calling
                    // frmLoad, so those keep showing the old mode.
                    _modo = Privenex.Util.Crud.CRUD.INSERT;

                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmNivelUsuario->frmLoad() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmNivelUsuario->frmLoad()");
            }
            finally
            {
                if (_formParent != null)
                {
                    _formParent.setCancel(false);
                }
            }
        }

       
        #region Utils

        /// <summary>
        /// Empty, though frmNivelUsuario_Load calls it first.
        /// </summary>
        private void LoadCombos()
        {
        }
        /// <summary>
        /// Rebuilds the grid from nothing: it clears rows and columns, adds 13 text columns of
        /// width 45, then adds one row per list item. A null list leaves only the headers.
        /// </summary>
        private void llenarGrilla(DataGridView dgv, List<Usuarios> _listUsuarios)
        {
            dgv.Rows.Clear();
            dgv.Columns.Clear();

            // Turning off the user's new-row line keeps the grid to exactly the list's rows, one
            // per item.
            dgv.AllowUserToAddRows = false;
            // DataPropertyName has effect only with data binding; here every cell value is set by
            // hand in the loop below.
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;

            System.Windows.Forms.DataGridViewTextBoxColumn col0 = new
                System.Windows.Forms.DataGridViewTextBoxColumn();

            col0.DataPropertyName = "Generadorid";
            col0.HeaderText = "Generadorid";
            dgv.Columns.Add(col0);
            col0.Width = 45;

            System.Windows.Forms.DataGridViewTextBoxColumn col1 = new
                System.Windows.Forms.DataGridViewTextBoxColumn();

            col1.DataPropertyName = "Creadopor";
            col1.HeaderText = "Creadopor";
            dgv.Columns.Add(col1);
            col1.Width = 45;

            System.Windows.Forms.DataGridViewTextBoxColumn col2 = new
                System.Windows.Forms.DataGridViewTextBoxColumn();

            col2.DataPropertyName = "Creadoel";
            col2.HeaderText = "Creadoel";
            dgv.Columns.Add(col2);
            col2.Width = 45;

            System.Windows.Forms.DataGridViewTextBoxColumn col3 = new
                System.Windows.Forms.DataGridViewTextBoxColumn();

            col3.DataPropertyName = "Modificadopor";
            col3.HeaderText = "Modificadopor";
            dgv.Columns.Add(col3);
            col3.Width = 45;

            System.Windows.Forms.DataGridViewTextBoxColumn col4 = new
                System.Windows.Forms.DataGridViewTextBoxColumn();

            col4.DataPropertyName = "Modificadoel";
            col4.HeaderText = "Modificadoel";
            dgv.Columns.Add(col4);
            col4.Width = 45;

            System.Windows.Forms.DataGridViewTextBoxColumn col5 = new
                System.Windows.Forms.DataGridViewTextBoxColumn();

            col5.DataPropertyName = "Usuarioid";
            col5.HeaderText = "Usuarioid";
            dgv.Columns.Add(col5);
            col5.Width = 45;

            System.Windows.Forms.DataGridViewTextBoxColumn col6 = new
                System.Windows.Forms.DataGridViewTextBoxColumn();

            col6.DataPropertyName = "NivelId";
            col6.HeaderText = "NivelId";
            dgv.Columns.Add(col6);
            col6.Width = 45;

            System.Windows.Forms.DataGridViewTextBoxColumn col7 = new
                System.Windows.Forms.DataGridViewTextBoxColumn();

            col7.DataPropertyName = "Grupoid";
            col7.HeaderText = "Grupoid";
            dgv.Columns.Add(col7);
            col7.Width = 45;

            System.Windows.Forms.DataGridViewTextBoxColumn col8 = new
                System.Windows.Forms.DataGridViewTextBoxColumn();

            col8.DataPropertyName = "UsuarioNombre";
            col8.HeaderText = "UsuarioNombre";
            dgv.Columns.Add(col8);
            col8.Width = 45;

            System.Windows.Forms.DataGridViewTextBoxColumn col9 = new
                System.Windows.Forms.DataGridViewTextBoxColumn();

            col9.DataPropertyName = "Email";
            col9.HeaderText = "Email";
            dgv.Columns.Add(col9);
            col9.Width = 45;

            System.Windows.Forms.DataGridViewTextBoxColumn col10 = new
                System.Windows.Forms.DataGridViewTextBoxColumn();

            col10.DataPropertyName = "UsuarioSmartID";
            col10.HeaderText = "UsuarioSmartID";
            dgv.Columns.Add(col10);
            col10.Width = 45;

            System.Windows.Forms.DataGridViewTextBoxColumn col11 = new
                System.Windows.Forms.DataGridViewTextBoxColumn();

            col11.DataPropertyName = "UsuarioPassord";
            col11.HeaderText = "UsuarioPassord";
            dgv.Columns.Add(col11);
            col11.Width = 45;

            System.Windows.Forms.DataGridViewTextBoxColumn col12 = new
                System.Windows.Forms.DataGridViewTextBoxColumn();

            col12.DataPropertyName = "VencimientoPassword";
            col12.HeaderText = "VencimientoPassword";
            dgv.Columns.Add(col12);
            col12.Width = 45;

            // row follows the index of the row just added. The col++ order below must match the
            // order in which the columns were added: Generadorid goes to column 0 and
            // VencimientoPassword to column 12.
            int row = 0;
            if (_listUsuarios != null)
                foreach (Usuarios genUsuarios in _listUsuarios)
                {
                    dgv.Rows.Add();
                    // The row's Tag keeps Generadorid so getTagFromSelectedRow can return it
                    // later.
                    dgv.Rows[row].Tag = genUsuarios.Generadorid;
                    int col = 0;
                    dgv[col++, row].Value = genUsuarios.Generadorid;
                    dgv[col++, row].Value = genUsuarios.Creadopor;
                    dgv[col++, row].Value = genUsuarios.Creadoel;
                    dgv[col++, row].Value = genUsuarios.Modificadopor;
                    dgv[col++, row].Value = genUsuarios.Modificadoel;
                    dgv[col++, row].Value = genUsuarios.Usuarioid;
                    dgv[col++, row].Value = genUsuarios.NivelId;
                    dgv[col++, row].Value = genUsuarios.Grupoid;
                    dgv[col++, row].Value = genUsuarios.UsuarioNombre;
                    dgv[col++, row].Value = genUsuarios.Email;
                    dgv[col++, row].Value = genUsuarios.UsuarioSmartID;
                    dgv[col++, row].Value = genUsuarios.UsuarioPassord;
                    dgv[col++, row].Value = genUsuarios.VencimientoPassword;
                    row++;
                }
        }

        /// <summary>
        /// Returns the Tag of the current cell's row as an int, or -1 when the grid has no rows.
        /// For example, a current cell in row 2 whose Tag is 15 gives 15.
        /// </summary>
        private int getTagFromSelectedRow(System.Windows.Forms.DataGridView dgv)
        {
            if (dgv.RowCount > 0)
            {
                DataGridViewCell cell = dgv.CurrentCell;
                return Convert.ToInt32(dgv.Rows[cell.RowIndex].Tag);
            }
            else
            {
                return -1;
            }
        }
        #endregion

    }
}
