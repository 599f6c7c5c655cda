/*
 * Lists the budget concepts in a read-only DevExpress grid, filled from ConceptosDA.SelectBy with
 * the parent form as argument. Toolbar buttons, hidden buttons, keys and a grid double-click all
 * call the ICRUD methods frmInsert, frmUpdate, frmDelete, frmSelect and frmClose. Each edit opens
 * a modal frmConceptos with this form as its ICRUD parent, so the dialog can read the chosen id
 * through getID; afterwards the list is reloaded and rebound. setFormParent must run first,
 * because frmClose calls setCancel on the parent without a null check. Choosing a row sends its Id
 * back to the parent through setRet.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Privenex.DAO.Seguimiento;
using Privenex.Util.Crud;
using TalsaNia.Dao;
using Privenex.DAO;
using Privenex.Util;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;

namespace Privenex.Seguimiento.Presupuesto
{
    public partial class frmListConceptos : Form, ICRUD
    {
        #region Globalbes

        /// <summary>
        /// Copied from the parent's getID in setFormParent.
        /// </summary>
        private int _id;
        /// <summary>
        /// Gets the chosen concept id through setRet and the cancel state through setCancel.
        /// </summary>
        private ICRUD _formParent = null;
        private CRUD _modo;     

        /// <summary>
        /// frmInsert reloads the grid only when this is false after its dialog closes; the dialog
        /// gets this form as parent, so it can change the flag through setCancel.
        /// </summary>
        private bool _cancel = false;
        /// <summary>
        /// Id of the concept that a child dialog should work on, read back through getID; -1 until
        /// a row is chosen or setIndex runs.
        /// </summary>
        private int _index = -1;
        /// <summary>
        /// Never assigned in this class, so getID2 returns -1.
        /// </summary>
        private int _index2 = -1;
        private int _value = -1;
        /// <summary>
        /// Replaced by a fresh query after every dialog, import or load, then rebound.
        /// </summary>
        List<Conceptos> _listConceptos = null;

        #endregion

        #region Propiedes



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
        /// Calls f.getID() at once, so f must not be null.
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

        public int getID()
        {
            return _index;
        }

        public int getID2()
        {
            return _index2;
        }

        #endregion

        #region Constructor

        public frmListConceptos()
        {
            InitializeComponent();

            
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Acts only on a right click on a data row: it clears the selection, selects that row and
        /// takes the id from the row's Tag. The loops add up the widths of displayed columns left
        /// of the click and the heights of displayed rows above it; with columns of 100 and 80
        /// before column 2, auxWidthGrid ends at 180. Convert.ToInt32 turns a null Tag into 0.
        /// </summary>
        private void CellMouseClick(DataGridViewCellMouseEventArgs e, DataGridView dgv)
        {
            int auxWidthGrid = 0;
            int auxHeightGrid = 0;

            if (e.Button == MouseButtons.Right && e.RowIndex > -1)
            {

                foreach (DataGridViewRow filaM in dgv.SelectedRows)
                {
                    filaM.Selected = false;
                }
                dgv.Rows[e.RowIndex].Selected = true;

                for (int i = 0; i < e.ColumnIndex; i++)
                {
                    if (dgv.Columns[i].Displayed) auxWidthGrid += dgv.Columns[i].Width;
                }
                for (int i = 0; i < e.RowIndex; i++)
                {
                    if (dgv.Rows[i].Displayed) auxHeightGrid += dgv.Rows[i].Height;
                }
                _index = Convert.ToInt32(dgv.Rows[e.RowIndex].Tag);
            }

        }

        /// <summary>
        /// Returns null when no row has focus or the focused row is not a Conceptos, and callers
        /// check for that.
        /// </summary>
        private Conceptos getTagFromSelectedRow()
        {
            // se usa as para casteaar el row actual con mi clase almacenada
            return gridView1.GetFocusedRow() as Conceptos;
        }

        /// <summary>
        /// Setting the data source regenerates columns from the bound type, so the Id column is
        /// hidden again on every refill.
        /// </summary>
        private void llenarGrilla(List<Conceptos> _list)
        {
            gridControl1.DataSource = _list;
            this.gridView1.Columns["Id"].Visible = false;
            
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Loads the data before setting the grid options. The options make the grid view-only,
        /// keep the find panel open and hide the group panel.
        /// </summary>
        private void frmListConceptos_Load(object sender, EventArgs e)
        {
            _listConceptos = ConceptosDA.SelectBy(this._formParent);
            gridView1.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            gridView1.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsFind.AlwaysVisible = true;
            gridView1.OptionsView.ShowAutoFilterRow = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsView.ColumnAutoWidth = true;

            this.llenarGrilla(this._listConceptos);
        }

        private void dgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.CellMouseClick(e, (DataGridView)sender);
        }

        #region Botones

        private void btnAgregar_Click(object sender, EventArgs e)
        {
            this.frmInsert();
        }

        private void btnModificar_Click(object sender, EventArgs e)
        {
            this.frmUpdate();
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            this.frmDelete();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.frmClose();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            this.frmSelect();
        }

        #endregion

        /// <summary>
        /// Behaves like frmUpdate, except that a double-click with no focused concept shows a
        /// message instead of doing nothing.
        /// </summary>
        private void dgv_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                Conceptos itemSelect = this.getTagFromSelectedRow();
                if (itemSelect != null)
                {
                    _index = itemSelect.Id;
                    frmConceptos f = new frmConceptos();
                    f.setFormParent(this, CRUD.UPDATE);
                    f.ShowDialog();
                   _listConceptos = ConceptosDA.SelectBy(this._formParent);
                    this.llenarGrilla(this._listConceptos);
                }
                else
                {
                    MessageBox.Show("Seleccione un presupuesto de la lista");
                }
            }              
        }
        #region Evento ICRUD

        /// <summary>
        /// Values without a case here do nothing.
        /// </summary>
        public void frmEnter(eToolBar toolbarButton)
        {
            switch (toolbarButton)
            {

                case eToolBar.INSERT:
                    this.frmInsert();
                    break;

                case eToolBar.DELETE:
                    this.frmDelete();
                    break;

                case eToolBar.UPDATE:
                    this.frmUpdate();
                    break;

                case eToolBar.CLOSE:
                    this.frmClose();
                    break;

               
                case eToolBar.SELECT:
                    this.frmSelect();
                    break;

        }
        }

        /// <summary>
        /// The grid is reloaded only if the cancel flag is false after the dialog closes. The
        /// method returns 0 in every case.
        /// </summary>
        public int  frmInsert()
        {
            frmConceptos f = new frmConceptos();
            f.setFormParent(this, CRUD.INSERT);
            f.ShowDialog();

            if (!this.getCancel())
            {
                _listConceptos = ConceptosDA.SelectBy(this._formParent);
                this.llenarGrilla(this._listConceptos);
            }
            return 0;
        }

        /// <summary>
        /// Does nothing when no row has focus. The parent receives the id before Close, and its
        /// cancel flag is cleared after Close, so it sees a completed selection.
        /// </summary>
        public  void frmSelect()
        {
            Conceptos itemSelect = this.getTagFromSelectedRow();
            if (itemSelect != null)
            {
                _index = itemSelect.Id;
                if(this._formParent != null)
                {
                    _formParent.setRet(_index);
                }
                
                this.Close();
                if (this._formParent != null)
                    _formParent.setCancel(false);
            }
        }
        /// <summary>
        /// A concept is inserted only if ExistByConcepto finds no concept with that name; new rows
        /// get Iva and Gravado set to 0. With 10 source records, 3 of them already present, the
        /// message reports 7. The message and the reload run even when the user answers No, and
        /// then they report 0.
        /// </summary>
        public void frmImportar()
        {
            int añadidos = 0;
            int existentes = 0;
            if (MessageBox.Show("Desea importar los conceptos desde el sistema Zaltano?", "Importar Conceptos", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                List<Privenex.Zaltano.DAL.Entities.conpresu> ls = Privenex.Zaltano.DAL.DA.SqlFactoryDA.getconpresuDA().selectAll();
                if (ls != null)
                {
                    foreach (Privenex.Zaltano.DAL.Entities.conpresu cp in ls)
                    {
                        if (!ConceptosDA.ExistByConcepto(cp.Concepto))
                        {
                            Conceptos c = new Conceptos();
                            c.Concepto = cp.Concepto;
                            c.Iva = 0;
                            c.Gravado = 0;
                            ConceptosDA.ConceptosInsert(c);
                            añadidos++;
                        }
                        else
                        {
                            existentes++;
                        }
                    }
                }
            }
            MessageBox.Show("Se importaron " + añadidos.ToString() + " conceptos desde el Zaltano.", "Importar Conceptos", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            
            _listConceptos = ConceptosDA.SelectBy(this._formParent);
            this.llenarGrilla(this._listConceptos);
        }

        /// <summary>
        /// Opens the dialog in DELETE mode for the focused concept and reloads the list whether or
        /// not it was removed.
        /// </summary>
        public  void frmDelete()
        {
            Conceptos itemSelect = this.getTagFromSelectedRow();
            if (itemSelect != null)
            {
                _index = itemSelect.Id;
                frmConceptos f = new frmConceptos();
                f.setFormParent(this, CRUD.DELETE);
                f.ShowDialog();
                _listConceptos = ConceptosDA.SelectBy(this._formParent);
                this.llenarGrilla(this._listConceptos);
            }
        
        }

        /// <summary>
        /// Marks the parent as cancelled before closing, so a caller that waits on this form sees
        /// no selection.
        /// </summary>
        public  void frmClose()
        {
            _formParent.setCancel(true);
            this.Close();
        }

        /// <summary>
        /// Same flow as frmDelete in UPDATE mode; the grid reloads after the dialog whatever its
        /// outcome. The method returns 0.
        /// </summary>
        public  int frmUpdate()
        {
            Conceptos itemSelect = this.getTagFromSelectedRow();
            if (itemSelect != null)
            {
                _index = itemSelect.Id;
                frmConceptos f = new frmConceptos();
                f.setFormParent(this, CRUD.UPDATE);
                f.ShowDialog();
                _listConceptos = ConceptosDA.SelectBy(this._formParent);
                this.llenarGrilla(this._listConceptos);
            }
            return 0;
        
        }

        public void frmLoad()
        {
            MessageBox.Show("Sin Implementacion");
        }
 
        #endregion

        /// <summary>
        /// KeyPreview is on, so these keys reach the form before the focused control. Setting
        /// Handled keeps the key from also acting in the grid.
        /// </summary>
        private void frmListConceptos_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    this.frmClose();
                    e.Handled = true;
                    break;
                // Enter confirms the focused row as the selection.
                case Keys.Return: // enter
                    this.frmSelect();
                    e.Handled = true;
                    break;

                case Keys.Insert:
                    this.frmInsert();
                    e.Handled = true;
                    break;

                case Keys.Delete:
                    // In a text box, such as the grid's find box, the key edits the text.
                    if (this.ActiveControl is TextBoxBase) break;
                    this.frmDelete();
                    e.Handled = true;
                    break;


                // F3 matches the shortcut listed on the form's help label.
                case Keys.F3:
                    this.frmUpdate();
                    e.Handled = true;
                    break;      
      


            }
   
        }

        #region ToolStrip

        private void strBtnInsert_Click(object sender, EventArgs e)
        {
            this.frmInsert();
        }

        private void strBtnDelete_Click(object sender, EventArgs e)
        {
            this.frmDelete();
        }

        private void strBtnUpdate_Click(object sender, EventArgs e)
        {
            this.frmUpdate();
        }

        private void strBtnSelect_Click(object sender, EventArgs e)
        {
            this.frmSelect();
        }
        private void strBtnImportar_Click(object sender, EventArgs e)
        {
            this.frmImportar();
        }

        private void strBtnSalir_Click(object sender, EventArgs e)
        {
            this.frmClose();
        }

        #endregion
   
        #endregion
    }
}
