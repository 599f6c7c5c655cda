/*
 * Lets a user create, edit or delete one currency record as a child window of a parent that
 * implements IParameters. The parent calls setParent first, passing itself and a CRUD mode; the
 * Load handler then uses that mode to choose toolbar items, the title and whether frmLoad fills
 * the text boxes from the parent's selected object. frmInsert, frmUpdate and frmDelete copy the
 * text boxes into a Divisas entity and pass it to the DA object created in Load. Each of them
 * reports "not cancelled" to the parent, while frmClose reports "cancelled". The form also
 * implements IParameters itself, so it keeps its own selected object, parameters and cancel flag
 * for any window that treats it as a parent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Privenex.Seguimiento.Presupuesto
{
    public partial class frmDivisas : Form, Privenex.Util.Crud.IParameters
    {
        /// <summary>
        /// Set only through cancel(); a window that uses this form as its parent reads it with
        /// isCancel() to learn whether that window was dismissed or finished its action.
        /// </summary>
        private bool _isCancel = false;
        /// <summary>
        /// Set by setParent and read by the Load handler, setTitulo, enableToolbar, the key handler
        /// and frmEnter. frmLoad can switch it to INSERT, which changes how Return and F11 behave
        /// afterwards.
        /// </summary>
        private Privenex.Util.Crud.CRUD _paramMode;
        #region IParameters Members

        /// <summary>
        /// Saves the field values over the object the parent list has selected. If nothing is
        /// selected, a new entity is built from the fields and passed to update instead of insert.
        /// The return value is 1 on success and -1 if anything throws.
        /// </summary>
        public int frmUpdate()
        {
            // A null _parent throws at the next line and lands in the catch, which returns -1; the
            // finally then skips the cancel call because _parent is null.
            try
            {
                _Divisas = (Privenex.DAO.Seguimiento.Entities.Divisas)_parent.getSelectedObject();
                if (_Divisas == null)
                {
                    _Divisas = new Privenex.DAO.Seguimiento.Entities.Divisas();
                }
                
                _Divisas.Descripcion = txtDescripcion.Text;

                // An empty Cambio box leaves Cambio unchanged: the stored value on a selected
                // object, or the entity's initial value on a new one. Text that is not a decimal
                // in the current culture throws FormatException, so the method shows the message
                // and returns -1 without updating.
                if (txtCambio.Text != "")
                {
                    _Divisas.Cambio = Convert.ToDecimal(txtCambio.Text);
                }

                _Divisas.SimboloMoneda = txtSimboloMoneda.Text;
                _Divisas.ReferenciaCultural = txtReferenciaCultural.Text;
                _Divisas.ISOMoneda = txtISOMoneda.Text;
                _DivisasDA.update(_Divisas);

                // The finally repeats this call, so the parent is told "not cancelled" even when
                // the update throws.
                _parent.cancel(false);
                return 1;
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("frmDivisas->frmUpdate() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmDivisas->frmUpdate()");
                return -1;
            }
            finally
            {
                if (_parent != null)
                {
                    _parent.cancel(false);
                }
            }
        }

        /// <summary>
        /// Builds a new entity from every text box and returns whatever the DA insert returns, or
        /// -1 if anything throws. strBtnInsert_Click and frmEnter close the form only when the
        /// result is 0 or more, while btnInsert_Click and the Insert key ignore it.
        /// </summary>
        public int frmInsert()
        {
            try
            {
                Privenex.DAO.Seguimiento.Entities.Divisas _objDivisas = new Privenex.DAO.Seguimiento.Entities.Divisas();

                // The ID is taken as typed; nothing here checks that it is empty or already in
                // use, so that is left to the DA layer.
                _objDivisas.ID = txtID.Text;
                _objDivisas.Descripcion = txtDescripcion.Text;

                // As in frmUpdate, an empty box skips the conversion and non-numeric text throws
                // FormatException into the catch. For example, "12,5" parses only in a culture
                // that uses a comma as the decimal separator.
                if (txtCambio.Text != "")
                {
                    _objDivisas.Cambio = Convert.ToDecimal(txtCambio.Text);
                }

                _objDivisas.SimboloMoneda = txtSimboloMoneda.Text;
                _objDivisas.ReferenciaCultural = txtReferenciaCultural.Text;
                _objDivisas.ISOMoneda = txtISOMoneda.Text;

                return this._DivisasDA.insert(_objDivisas);
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("frmDivisas->frmInsert() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmDivisas->frmInsert");
                return -1;
            }
            finally
            {
                if (_parent != null)
                {
                    _parent.cancel(false);
                }
            }
        }


        /// <summary>
        /// Deletes the parent's selected record by its ID and returns nothing, so every caller
        /// closes the form whether or not the delete worked; failures are only logged and shown.
        /// </summary>
        public void frmDelete()
        {
            try
            {
                // With "as", a selected object that is null or not a Divisas becomes null, and
                // reading its ID throws NullReferenceException, which the catch reports.
                this._DivisasDA.deleteById((this._parent.getSelectedObject() as Privenex.DAO.Seguimiento.Entities.Divisas).ID);
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("frmDivisas->frmDelete() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmDivisas->frmDelete()");
            }
            finally
            {
                if (_parent != null)
                {
                    _parent.cancel(false);
                }
            }
        }


        /// <summary>
        /// Fills the text boxes from the parent's selected object. The direct cast throws
        /// InvalidCastException for a wrong type, which the catch logs and shows. Like the other
        /// CRUD methods, it reports "not cancelled" to the parent in the finally.
        /// </summary>
        public void frmLoad()
        {
            try
            {
                _Divisas = null;

                _Divisas = (Privenex.DAO.Seguimiento.Entities.Divisas)_parent.getSelectedObject();

                if (_Divisas != null)
                {
                    txtID.Text = _Divisas.ID;

                    txtDescripcion.Text = _Divisas.Descripcion;
                    // ToString uses the current culture, matching the Convert.ToDecimal calls that
                    // read the box back, so a value loaded and saved in the same culture keeps its
                    // value.
                    txtCambio.Text = _Divisas.Cambio.ToString();
                    txtSimboloMoneda.Text = _Divisas.SimboloMoneda;
                    txtReferenciaCultural.Text = _Divisas.ReferenciaCultural;
                    txtISOMoneda.Text = _Divisas.ISOMoneda;
                }
                else
                {
                    // With nothing selected, the form switches to insert mode. The toolbar and
                    // title were already set up in Load before this call, so the switch only
                    // affects later code: Return no longer updates, and F11 routes through
                    // frmEnter to frmInsert.
                    _paramMode = Privenex.Util.Crud.CRUD.INSERT;

                }
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("frmDivisas->frmLoad() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmDivisas->frmLoad()");
            }
            finally
            {
                if (_parent != null)
                {
                    _parent.cancel(false);
                }
            }
        }

        public void frmLoadFrom()
        {
            /*Cuando se quiere cargar a partir de una tabla de met Tables, 
             por ej cuando en la tabla original está solo el código y se quiere mostar 
            una detalle del código */
            MessageBox.Show("Implementar el load segun la clave foranea", "frmDivisas->frmLoadFrom()");
        }

        #endregion

        private void LoadCombos()
        {
        }

        /// <summary>
        /// Rebuilds the grid from scratch, clearing rows before columns, then adds one text column
        /// per property and one row per list item. The order of the column declarations must match
        /// the col++ sequence below, because cells are filled by position and not by
        /// DataPropertyName. A null list leaves the grid with columns and no rows.
        /// </summary>
        private void llenarGrilla(DataGridView dgv, List<Privenex.DAO.Seguimiento.MailPresupuesto> _listMailPresupuesto)
        {
                dgv.Rows.Clear();
                dgv.Columns.Clear();

                DataGridViewTextBoxColumn txtCol;

                dgv.AllowUserToAddRows = false;
                dgv.AutoGenerateColumns = false;
                dgv.AllowUserToDeleteRows = false;
               
                ////DECLARACION DE LAS COLUMNAS
                txtCol = new DataGridViewTextBoxColumn();
                txtCol.DataPropertyName = "Despachante";
                txtCol.HeaderText = "Despachante";
                dgv.Columns.Add(txtCol);
                // Width is set after Add on the same column object, so it still applies; every
                // column is 45 pixels wide.
                txtCol.Width = 45;

                txtCol = new DataGridViewTextBoxColumn();
                txtCol.DataPropertyName = "Cliente";
                txtCol.HeaderText = "Cliente";
                dgv.Columns.Add(txtCol);
                txtCol.Width = 45;

                txtCol = new DataGridViewTextBoxColumn();
                txtCol.DataPropertyName = "eMail";
                txtCol.HeaderText = "eMail";
                dgv.Columns.Add(txtCol);
                txtCol.Width = 45;

                txtCol = new DataGridViewTextBoxColumn();
                txtCol.DataPropertyName = "Aduana";
                txtCol.HeaderText = "Aduana";
                dgv.Columns.Add(txtCol);
                txtCol.Width = 45;

                txtCol = new DataGridViewTextBoxColumn();
                txtCol.DataPropertyName = "IdDivisasCostos";
                txtCol.HeaderText = "IdDivisasCostos";
                dgv.Columns.Add(txtCol);
                txtCol.Width = 45;

                txtCol = new DataGridViewTextBoxColumn();
                txtCol.DataPropertyName = "PaseDolarCostos";
                txtCol.HeaderText = "PaseDolarCostos";
                dgv.Columns.Add(txtCol);
                txtCol.Width = 45;

                txtCol = new DataGridViewTextBoxColumn();
                txtCol.DataPropertyName = "IdDivisasSeguro";
                txtCol.HeaderText = "IdDivisasSeguro";
                dgv.Columns.Add(txtCol);
                txtCol.Width = 45;

                txtCol = new DataGridViewTextBoxColumn();
                txtCol.DataPropertyName = "PaseDolarSeguro";
                txtCol.HeaderText = "PaseDolarSeguro";
                dgv.Columns.Add(txtCol);
                txtCol.Width = 45;

                txtCol = new DataGridViewTextBoxColumn();
                txtCol.DataPropertyName = "IdDivisaFlete";
                txtCol.HeaderText = "IdDivisaFlete";
                dgv.Columns.Add(txtCol);
                txtCol.Width = 45;

                txtCol = new DataGridViewTextBoxColumn();
                txtCol.DataPropertyName = "PaseDolarFlete";
                txtCol.HeaderText = "PaseDolarFlete";
                dgv.Columns.Add(txtCol);
                txtCol.Width = 45;

                txtCol = new DataGridViewTextBoxColumn();
                txtCol.DataPropertyName = "BaseImponible";
                txtCol.HeaderText = "BaseImponible";
                dgv.Columns.Add(txtCol);
                txtCol.Width = 45;

                txtCol = new DataGridViewTextBoxColumn();
                txtCol.DataPropertyName = "BaseIva";
                txtCol.HeaderText = "BaseIva";
                dgv.Columns.Add(txtCol);
                txtCol.Width = 45;

                txtCol = new DataGridViewTextBoxColumn();
                txtCol.DataPropertyName = "AjusteIncluir";
                txtCol.HeaderText = "AjusteIncluir";
                dgv.Columns.Add(txtCol);
                txtCol.Width = 45;

                txtCol = new DataGridViewTextBoxColumn();
                txtCol.DataPropertyName = "AjusteDeducir";
                txtCol.HeaderText = "AjusteDeducir";
                dgv.Columns.Add(txtCol);
                txtCol.Width = 45;

                txtCol = new DataGridViewTextBoxColumn();
                txtCol.DataPropertyName = "TipoDeCambio";
                txtCol.HeaderText = "TipoDeCambio";
                dgv.Columns.Add(txtCol);
                txtCol.Width = 45;

                txtCol = new DataGridViewTextBoxColumn();
                txtCol.DataPropertyName = "FechaEnviado";
                txtCol.HeaderText = "FechaEnviado";
                dgv.Columns.Add(txtCol);
                txtCol.Width = 45;

                txtCol = new DataGridViewTextBoxColumn();
                txtCol.DataPropertyName = "UsuarioIdCreacion";
                txtCol.HeaderText = "UsuarioIdCreacion";
                dgv.Columns.Add(txtCol);
                txtCol.Width = 45;

                txtCol = new DataGridViewTextBoxColumn();
                txtCol.DataPropertyName = "UsuarioIdModificacion";
                txtCol.HeaderText = "UsuarioIdModificacion";
                dgv.Columns.Add(txtCol);
                txtCol.Width = 45;

                txtCol = new DataGridViewTextBoxColumn();
                txtCol.DataPropertyName = "GrupoId";
                txtCol.HeaderText = "GrupoId";
                dgv.Columns.Add(txtCol);
                txtCol.Width = 45;

                txtCol = new DataGridViewTextBoxColumn();
                txtCol.DataPropertyName = "VuestraReferencia";
                txtCol.HeaderText = "VuestraReferencia";
                dgv.Columns.Add(txtCol);
                txtCol.Width = 45;

                txtCol = new DataGridViewTextBoxColumn();
                txtCol.DataPropertyName = "DatosTransporte";
                txtCol.HeaderText = "DatosTransporte";
                dgv.Columns.Add(txtCol);
                txtCol.Width = 45;

                txtCol = new DataGridViewTextBoxColumn();
                txtCol.DataPropertyName = "ValoresGarantizados";
                txtCol.HeaderText = "ValoresGarantizados";
                dgv.Columns.Add(txtCol);
                txtCol.Width = 45;

                txtCol = new DataGridViewTextBoxColumn();
                txtCol.DataPropertyName = "CodigoEstablecimiento";
                txtCol.HeaderText = "CodigoEstablecimiento";
                dgv.Columns.Add(txtCol);
                txtCol.Width = 45;

                txtCol = new DataGridViewTextBoxColumn();
                txtCol.DataPropertyName = "IdServicio";
                txtCol.HeaderText = "IdServicio";
                dgv.Columns.Add(txtCol);
                txtCol.Width = 45;

                // Rows are added one at a time on a grid just emptied, so this counter equals the
                // index of the row just added.
                int row = 0;
                if (_listMailPresupuesto != null)
                {
                    foreach (Privenex.DAO.Seguimiento.MailPresupuesto objMailPresupuesto in _listMailPresupuesto)
                    {
                        dgv.Rows.Add();
                        // The row Tag stores the record's ID, which getTagFromSelectedRow reads
                        // back as an int.
                        dgv.Rows[row].Tag = objMailPresupuesto.ID;   //es el tag de la fila es la clave
                        int col = 0;

                        //cargar la grilla propiamente dicha
                        dgv[col++, row].Value = objMailPresupuesto.Despachante;
                        dgv[col++, row].Value = objMailPresupuesto.Cliente;
                        dgv[col++, row].Value = objMailPresupuesto.eMail;
                        dgv[col++, row].Value = objMailPresupuesto.Aduana;
                        dgv[col++, row].Value = objMailPresupuesto.IdDivisasCostos;
                        dgv[col++, row].Value = objMailPresupuesto.PaseDolarCostos;
                        dgv[col++, row].Value = objMailPresupuesto.IdDivisasSeguro;
                        dgv[col++, row].Value = objMailPresupuesto.PaseDolarSeguro;
                        dgv[col++, row].Value = objMailPresupuesto.IdDivisaFlete;
                        dgv[col++, row].Value = objMailPresupuesto.PaseDolarFlete;
                        dgv[col++, row].Value = objMailPresupuesto.BaseImponible;
                        dgv[col++, row].Value = objMailPresupuesto.BaseIva;
                        dgv[col++, row].Value = objMailPresupuesto.AjusteIncluir;
                        dgv[col++, row].Value = objMailPresupuesto.AjusteDeducir;
                        dgv[col++, row].Value = objMailPresupuesto.TipoDeCambio;
                        dgv[col++, row].Value = objMailPresupuesto.FechaEnviado;
                        dgv[col++, row].Value = objMailPresupuesto.UsuarioIdCreacion;
                        dgv[col++, row].Value = objMailPresupuesto.UsuarioIdModificacion;
                        dgv[col++, row].Value = objMailPresupuesto.GrupoId;
                        dgv[col++, row].Value = objMailPresupuesto.VuestraReferencia;
                        dgv[col++, row].Value = objMailPresupuesto.DatosTransporte;
                        dgv[col++, row].Value = objMailPresupuesto.ValoresGarantizados;
                        dgv[col++, row].Value = objMailPresupuesto.CodigoEstablecimiento;
                        dgv[col++, row].Value = objMailPresupuesto.IdServicio;

                        row++;
                    }
                }

        }

        /// <summary>
        /// Returns the Tag of the row holding the current cell, or -1 when the grid has no rows.
        /// Convert.ToInt32 turns a null Tag into 0, so a caller cannot tell a missing tag apart
        /// from an ID of 0.
        /// </summary>
        private int getTagFromSelectedRow(DataGridView dgv)
        {
            if (dgv.RowCount > 0)
            {
                DataGridViewCell cellActiva = dgv.CurrentCell;
                return Convert.ToInt32(dgv.Rows[cellActiva.RowIndex].Tag);
            }
            else
            {
                return -1;
            }
        }

        #region IParameters Members

        /// <summary>
        /// Stores the object that a child window sees as the current selection through
        /// getSelectedObject; this form keeps it without reading it.
        /// </summary>
        public void setSelectedObject(Object value)
        {
            _selectedObject = value;
        }

        public Object getSelectedObject()
        {
            return _selectedObject;
        }

        public void setParameters(Privenex.Util.Crud.Parameters value)
        {
            _param = value;
        }

        public Privenex.Util.Crud.Parameters getParameters()
        {
            return _param;
        }

        /// <summary>
        /// Must run before the form loads: the Load handler reads the mode, and every CRUD method
        /// dereferences _parent to get the selected object or to report back.
        /// </summary>
        public void setParent(Privenex.Util.Crud.IParameters parent, Privenex.Util.Crud.CRUD paramMode)
        {
            _parent = parent;
            _paramMode = paramMode;

        }

        #endregion

        public Privenex.Util.Crud.IParameters getParent()
        {
            return _parent;
        }


        /// <summary>
        /// Reports the flag most recently set by cancel. It starts false, so it reads false until
        /// some caller passes true.
        /// </summary>
        public bool isCancel()
        {
            return _isCancel;
        }

        /// <summary>
        /// Called by a child window: true when it was dismissed with Escape or Salir through
        /// frmClose, false after any of its CRUD methods ran.
        /// </summary>
        public void cancel(bool value)
        {
            _isCancel = value;
        }
    }


}
