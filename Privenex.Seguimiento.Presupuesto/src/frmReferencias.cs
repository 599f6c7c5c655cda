/*
 * Edits a single reference record in a small dialog opened by a parent CRUD form. The parent must
 * call setFormParent before the form loads, because that call supplies the mode and the record id.
 * Load uses that id to fetch the record through ReferenciasDA and fill the text box. The Insert
 * and F11 keys and most toolbar buttons all lead to frmEnter, which picks frmInsert, frmUpdate or
 * frmDelete by mode and closes the dialog only on an accepted result. Each data operation clears
 * the parent's cancel flag in a finally block when a parent is set.
 */
using System;
using System.Windows.Forms;
using Privenex.Util.Crud;
using Privenex.Util;
using Privenex.Util.Log;
using Privenex.DAO.Seguimiento;

namespace Privenex.Seguimiento.Presupuesto
{
	public partial class frmReferencias : MyForm, ICRUD 
	{
		#region Atributos

		 
		/// <summary>
		/// Holds the record loaded for _id. It is replaced on Load and again in frmLoad, and is
		/// null when no record matches that id.
		/// </summary>
		private Privenex.DAO.Seguimiento.Referencias _Referencias = new Privenex.DAO.Seguimiento.Referencias();

		private bool _cancel = false;

		/// <summary>
		/// _index is what getID reports to other forms and is set through setIndex. It is separate
		/// from _id, the id of the record being edited.
		/// </summary>
		private int _index = -1;
		private int _index2 = -1;
		private int _value = -1;

		/// <summary>
		/// Copied from the parent's getID in setFormParent. Every select, update and delete in this
		/// form works on this id.
		/// </summary>
		private int _id;

		#endregion

		#region Constructores
		public frmReferencias()
		{
              
          
			InitializeComponent();
		}
		#endregion

		#region Eventos

		private void frmReferencias_Load(object sender, EventArgs e)
		{
			setToolbar();
               setTitulo();
               LoadCombos();
               Privenex.BO.Seguimiento.HelperVistas.SetFocus(Controls);
               Privenex.BO.Seguimiento.HelperVistas.SetEnterEventAllControl(Controls);

               _Referencias = ReferenciasDA.ReferenciasSelectById(_id);
				
				// The dialog's own buttons are hidden in every mode, so actions come from the
				// keyboard shortcuts or the toolbar.
				btnInsert.Visible = false;
				btnDelete.Visible = false;
				btnUpdate.Visible = false;
				btnCancel.Visible = false;

                    // Only insert, update and delete modes copy the stored value into the text
                    // box. frmLoad may switch the mode to SELECTD when the id has no record.
                    switch (_modo)
                    {
                         case CRUD.INSERTD:
                              frmLoad();
                              break;
                         case CRUD.UPDATED:
                              frmLoad();
                              break;
                         case CRUD.DELETED:
                              frmLoad();
                              break;
                         default:
                              break;
                    }
		}

		#endregion
          #region Metodos

		#region Abstractos

     
		protected override void enableToolbar(ToolStrip toolStripBar)
		{
			switch (_modo)
			{
				case CRUD.SELECTD:
					// The complement of the two flags sets every other eToolBar bit, so the mask
					// names all buttons except the pair this mode keeps.
					RemoveItemToolBar(~(eToolBar.btnInsert | eToolBar.btnSave));
					break;
				case CRUD.INSERTD:
					RemoveItemToolBar(~(eToolBar.btnSelect | eToolBar.btnSave));
					break;
				case CRUD.UPDATED:
					RemoveItemToolBar(~(eToolBar.btnUpdate | eToolBar.btnSave));
					break;
				case CRUD.DELETED:
					RemoveItemToolBar(~(eToolBar.btnDelete | eToolBar.btnSave));
					break;
			}
		}

          private void setTitulo()
          {
               lblShort.Text = "[ESC] Salir "; 

               // SELECTD is the adding mode in this form, which matches frmEnter, where that mode
               // inserts a new record.
               switch (_modo)
               {
                    case CRUD.INSERTD:
                         this.lblShort.Text += "- [F11] Guardar Cambios y Salir";
                         this.lblTitulo.Text = "Modificando la Certificación Seleccionada.";
                         break;
                    case CRUD.SELECTD:
                         this.lblShort.Text += "- [F11] Agregar y Salir";
                         this.lblTitulo.Text = "Agregando Nueva Certificación.";
                         break;
                    case CRUD.UPDATED:
                         this.lblShort.Text += "- [F11] Guardar Cambios y Salir";
                         this.lblTitulo.Text = "Modificando la Certificación Seleccionada.";
                         break;
                    case CRUD.DELETED:
                         this.lblShort.Text += "- [DEL] Borrar y Salir";
                         this.lblTitulo.Text = "Borrando la Certificación Seleccionada.";
                         break;
               }
          }

		private void btnInsert_Click(object sender, EventArgs e)
		{
			frmEnter();
		}

		private void btnUpdate_Click(object sender, EventArgs e)
		{
			frmEnter();
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			frmEnter();
		}

		private void txtReferencia_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
               // Uses neither sender nor e, so frmInsert and frmUpdate can call it with nulls. It
               // only records the error text and never cancels the focus change.
               if (string.IsNullOrEmpty(txtReferencia.Text))
                    errorProvider1.SetError(txtReferencia, "Error");
               else
                    errorProvider1.SetError(txtReferencia, "");
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			frmClose();
		}

		#endregion
     
          #region Interfaz

		public override void frmEnter(Privenex.Util.Crud.eToolBar toolbarButton)
		{
			
			
			// Every listed toolbar button except btnSelect runs the mode-driven frmEnter. Buttons
			// not listed are ignored.
			switch(toolbarButton)
			{
				case eToolBar.btnDelete:
					frmEnter();
					break;
				case eToolBar.btnInsert:
					frmEnter();
					break;
				case eToolBar.btnSave:
					frmEnter();
					break;
				case eToolBar.btnSelect:
					frmSelect();
					break;
				case eToolBar.btnUpdate:
					frmEnter();
					break;
			}
		}

		public override void frmEnter()
		{
			// The mode checks are separate ifs, but no branch changes _modo, so at most one branch
			// runs per call.
			if (_modo == CRUD.SELECTD)
			{
				int c = frmInsert();
				// frmInsert returns -2 for a duplicate or an invalid form and -1 after an
				// exception. So c >= 0 means the insert call went through and the dialog closes;
				// otherwise it stays open for correction.
				if (c >= 0)
				{
					_formParent.setCancel(false);
					this.Close();
				}
			}

			if (_modo == CRUD.DELETED)
			{
				// The dialog closes even if the delete failed, since frmDelete reports its own
				// errors and returns nothing.
				frmDelete();
				this.Close();
			}
	
			if (_modo == CRUD.INSERTD)
			{
				// In this mode only an exact 0 closes the dialog. The parent is then flagged
				// cancelled, which overrides the false set in frmInsert's finally block.
				if (frmInsert() == 0)
				{
					_formParent.setCancel(true);
					this.Close();
				}
			}

			if (_modo == CRUD.UPDATED)
			{
				int c = frmUpdate();

				if (c >= 0)
					this.Close();
			}
		}

		public override void frmClose()
		{
			this.Close();
		}

		public override int frmInsert()
		{
			try
			{
			   
			   Privenex.DAO.Seguimiento.Referencias n;

               // Refreshes errorProvider1 from the current text before errorProvider1 is passed to
               // isValidForm.
               txtReferencia_Validating(null,  null);

               if (TalsaNia.Dao.Helper.HelperValidation.isValidForm(this.Controls, this.errorProvider1))
               {
                   // A value that already exists is refused with -2 before any insert is
                   // attempted.
                   if (!ReferenciasDA.ExistByReferencia(this.txtReferencia.Text))
                   {

                       n = new Privenex.DAO.Seguimiento.Referencias();
                       n.Referencia = this.txtReferencia.Text;
  
                       return ReferenciasDA.ReferenciasInsert(n);
                   }
                   else
                   {
                       MessageBox.Show("La referencia esta seleccionada. Seleccione otra.",
                            "Referencias",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                            MessageBoxDefaultButton.Button1);
                       return -2;
                   }
			   }
			   else
			   {
					MessageBox.Show("Hay errores pendientes, complete el formulario.",
					     "Referencias",
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
						MessageBoxDefaultButton.Button1);

					return -2;
				}
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("frmReferencias->frmInsert() error:" + ex.Message);
				MessageBox.Show(ex.Message, "frmReferencias->frmInsert");
				return -1;
			}
			finally
			{
               // Runs after every return above, including -1 and -2, so the parent's cancel flag
               // is cleared whatever the outcome.
               if (_formParent != null)
               {
                   _formParent.setCancel(false);
               }
			}
		}

		public override void frmDelete()
		{
			try
			{
                    // Errors are logged and shown but not rethrown, so callers cannot tell a
                    // failed delete from a successful one.
                    ReferenciasDA.ReferenciasDeleteById(_id);
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("frmReferencias->frmDelete() error:" + ex.Message);
				MessageBox.Show(ex.Message, "frmReferencias->frmDelete()");
			}
			finally
			{
                    if (_formParent != null)
                    {
                        _formParent.setCancel(false);
                    }
			}
		}

		public override void frmLoad()
		{
			try
			{
                    // Cleared first, so that if the select throws, _Referencias is left null
                    // rather than holding the record from Load.
                    _Referencias = null;
                    _Referencias = Privenex.DAO.Seguimiento.ReferenciasDA.ReferenciasSelectById(_id);
					
                    if (this._Referencias != null)
                    {
					    this.txtReferencia.Text = _Referencias.Referencia;
                    }
                    else
                    { 
                        // When there is no record for _id, the dialog becomes an adding dialog, so
                        // the next frmEnter inserts instead of updating.
                        _modo = CRUD.SELECTD;
                    }
			}
			catch(Exception ex)
			{
				MyLog.getLog().Error("frmReferencias->frmLoad() error:" + ex.Message);
				MessageBox.Show(ex.Message, "frmReferencias->frmLoad()");
			}
			finally
			{
               if (_formParent != null)
               {
                   _formParent.setCancel(false);
               }
			}
        }

		public override void frmSelect()
		{
			System.Windows.Forms.MessageBox.Show("Sin Implementacion");
		}

		public override int frmUpdate()
		{
			try
			{
               this.txtReferencia_Validating(null, null);

               if (TalsaNia.Dao.Helper.HelperValidation.isValidForm(this.Controls, this.errorProvider1))
               {
                    // When the text is unchanged, the existence check is skipped because it would
                    // find this same record. For example, loaded ABC saved as ABC updates
                    // directly. ABC changed to XYZ updates only if XYZ is not already stored;
                    // otherwise it returns -2 and the dialog stays open.
                    if (_Referencias.Referencia == this.txtReferencia.Text)
                    {
                        if (_Referencias == null)
                            _Referencias = new Privenex.DAO.Seguimiento.Referencias();
                         
                        _Referencias.Referencia = txtReferencia.Text;
						
                        _formParent.setCancel(false);
                        return Privenex.DAO.Seguimiento.ReferenciasDA.ReferenciasUpDate(_Referencias);
                    }
                    else if (!ReferenciasDA.ExistByReferencia(this.txtReferencia.Text))
                    {
                        if (_Referencias == null)
                            _Referencias = new Privenex.DAO.Seguimiento.Referencias();

                        _Referencias.Referencia = txtReferencia.Text;

                        _formParent.setCancel(false);
                        return Privenex.DAO.Seguimiento.ReferenciasDA.ReferenciasUpDate(_Referencias);
                    }
                    else
                    {
                        MessageBox.Show("El código de referencia ingresado exite. ",
                            "Referencias",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                            MessageBoxDefaultButton.Button1);
                        return -2;
                    }
			   }				
               else
               {
                    MessageBox.Show("El código de referencia ingresado exite. ",
                         "Referencias",
                         MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                         MessageBoxDefaultButton.Button1);
                    return -2;
               } 		
			}
			catch (Exception ex)
			{
				MyLog.getLog().Error("frmReferencias->frmUpdate() error:" + ex.Message);
				MessageBox.Show(ex.Message, "frmReferencias->frmUpdate()");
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

		#endregion
		

		#endregion
     
          #region Combos

		private void LoadCombos()
		{
		}

          #endregion

		/// <summary>
		/// Reads the Tag of the current cell's row as an int. A result of -1 means the grid has no
		/// rows, and a null Tag converts to 0.
		/// </summary>
		private int getTagFromSelectedRow(DataGridView dgv)
		{
			if (dgv.RowCount > 0)
			{
					int result;
				DataGridViewCell cell = dgv.CurrentCell;

				result = Convert.ToInt32(dgv.Rows[cell.RowIndex].Tag);

				return result;
			}
			else
				return -1;	
		}

		public void setRet(int ret)
		{
			_value = ret;
		}

		public int getRet()
		{
			return _value;
		}

		public void setIndex(int value)
		{
			_index = value;
		}

		/// <summary>
		/// Must run before the form loads, because Load reads the mode and the _id set here.
		/// </summary>
		public void setFormParent(ICRUD f, CRUD modo)
		{
			_formParent = f;
               _modo = modo;
			_id = f.getID();
		}

		public bool getCancel()
		{
			return _cancel;
		}
		
		public void setCancel(bool cancel)
		{
			_cancel = cancel;
		}

		/// <summary>
		/// Returns _index, not _id, so a form that takes this one as parent through setFormParent
		/// receives the value given to setIndex.
		/// </summary>
		public int getID()
		{
			return _index;
		}

		public int getID2()
		{
			return _index2;
		}

		private void frmReferencias_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is on, so these keys reach the form before the text box.
			switch (e.KeyCode)
			{
				case Keys.Escape:
					e.Handled = true;
					frmClose();
					break;
				case Keys.Insert:
					e.Handled = true;
					frmEnter();
					break;
				// Delete is taken only in delete mode. Otherwise it is left unhandled, so the text
				// box can still use it for editing.
				case Keys.Delete:
					if (_modo == CRUD.DELETED)
					{
						e.Handled = true;
						frmEnter();
					}
					break;
				case Keys.F11:
					e.Handled = true;
					frmEnter();
					break;
			}
		}
	}
}
