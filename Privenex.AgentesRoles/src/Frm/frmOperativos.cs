/*
 * Edits the name of one Operativos record in a small WinForms dialog that a parent form drives
 * through the ICRUD interface. The parent must call setFormParent before the form loads, because
 * it supplies the CRUD mode and the record id that Load, the toolbar, the title and the save
 * methods all use. On Load the toolbar is cut down to the buttons the mode allows, and for UPDATE
 * and DELETE the stored name is shown. Toolbar clicks, the hidden buttons, F11 and the Insert,
 * Delete and Escape keys all lead into frmInsert, frmUpdate or frmDelete. Those methods call
 * OperativosDA and report back through the parent's cancel flag.
 */
using System;
using System.Windows.Forms;
using Privenex.Util.Crud;
using TalsaNia.Dao;

namespace Privenex.AgentesRoles.Frm
{
    public partial class frmOperativos : Form , ICRUD
    {
        #region Atributos

       /// <summary>
       /// Holds the record fetched in Load or frmLoad; frmUpdate reuses it, so the object passed to
       /// OperativosUpDate keeps whatever else was loaded besides Id and Nombre.
       /// </summary>
       private TalsaNia.Dao.Operativos _Operativos = new TalsaNia.Dao.Operativos();

       /// <summary>
       /// Record key copied from the parent's getID in setFormParent, -1 until then; it is the key
       /// for select, update and delete and the Id given to inserts.
       /// </summary>
       private int _id = -1 ;
       private ICRUD _formParent = null;
       private bool _cancel = false;
       /// <summary>
       /// Chosen by the parent; it picks the toolbar buttons, the title text, which load runs and
       /// what F11 and the keys do. frmLoad can switch it to INSERT when the record is missing.
       /// </summary>
       CRUD _modo;
       /// <summary>
       /// Returned by getID and set only through setIndex.
       /// </summary>
       private int _index = -1;
       private int _index2 = -1;
       private int _value = -1;

        #endregion //Atributos

        public frmOperativos()
        {
            InitializeComponent();
        }

        #region ICRUD Members

        #region setter and getter
        public void setRet(int ret)
        {
            this._value = ret;
        }

        public int getRet()
        {
            return this._value;
        }

        public void setIndex(int value)
        {
            _index = value;
        }

        /// <summary>
        /// Must run before the form is shown, since Load reads _modo and _id. It calls f.getID() at
        /// once, so f must not be null.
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
        /// Returns the index given to setIndex, not the record id taken from the parent; -1 if
        /// setIndex was never called.
        /// </summary>
        public int getID()
        {
            return _index;
        }

        public int getID2()
        {
            return _index2;
        }
        #endregion //setter and getter

        #region private tool region
        /// <summary>
        /// Flag test that is true only when every bit of value is set in _toolbar: with
        /// Insert|Exit, asking for Exit gives true but asking for Exit|Delete gives false.
        /// </summary>
        private bool isToolBar(eToolBar _toolbar, eToolBar value)
        {
            return (_toolbar & (value)) == (value);
        }

        /// <summary>
        /// Looks the item up by its Name key; the toolbar holds only strBtnInsert, strBtnDelete,
        /// strBtnUpdate, strBtnSelect and strBtnSalir, so other names match none of its items.
        /// </summary>
        private void RemoveItemToolBar(string nameItem)
        {
            toolStripMenu.Items.Remove(toolStripMenu.Items[nameItem]);
        }

        /// <summary>
        /// Each flag is tested on its own, so any combination removes every matching item in one
        /// call.
        /// </summary>
        protected void RemoveItemToolBar(eToolBar _toolbar)
        {
            if (isToolBar(_toolbar, eToolBar.apgbtnOpen))
                RemoveItemToolBar("strBtnOpen");

            if (isToolBar(_toolbar, eToolBar.apgbtnInsert))
                RemoveItemToolBar("strBtnInsert");

            if (isToolBar(_toolbar, eToolBar.apgbtnDelete))
                RemoveItemToolBar("strBtnDelete");

            if (isToolBar(_toolbar, eToolBar.apgbtnUpdate))
                RemoveItemToolBar("strBtnUpdate");

            if (isToolBar(_toolbar, eToolBar.apgbtnSave))
                RemoveItemToolBar("strBtnSave");

            if (isToolBar(_toolbar, eToolBar.apgbtnText))
                RemoveItemToolBar("");

            if (isToolBar(_toolbar, eToolBar.apgbtnSearch))
                RemoveItemToolBar("strBtnSearch");

            if (isToolBar(_toolbar, eToolBar.apgbtnPrint))
                RemoveItemToolBar("strBtnPrint");

            if (isToolBar(_toolbar, eToolBar.apgbtnExit))
                RemoveItemToolBar("strBtnSalir");

            if (isToolBar(_toolbar, eToolBar.apgbtnSelect))
                RemoveItemToolBar("strBtnSelect");

            if (isToolBar(_toolbar, eToolBar.apgbtnGoMail))
                RemoveItemToolBar("strBtnEmailGo");

            if (isToolBar(_toolbar, eToolBar.apgbtnEditSchedule))
                RemoveItemToolBar("strBtnEditSchedule");

            if (isToolBar(_toolbar, eToolBar.apgbtnDeleteSchedule))
                RemoveItemToolBar("strBtnDeleteSchedule");

            if (isToolBar(_toolbar, eToolBar.apgbtnAddSchedule))
                RemoveItemToolBar("strBtnAddSchedule");
        }

        /// <summary>
        /// When apgAll includes both kept flags, the XOR clears them and every other flag is
        /// removed; in INSERT mode only the insert and exit buttons stay. Modes not listed leave
        /// the toolbar whole, and the work is done on toolStripMenu through RemoveItemToolBar.
        /// </summary>
        protected void enableToolbar(ToolStrip toolStripBar)
        {
            switch(_modo)
            {
                case CRUD.CREATE_FROM:
                    RemoveItemToolBar(eToolBar.apgAll ^ (eToolBar.apgbtnExit | eToolBar.apgbtnSelect));
                    break;
                case CRUD.INSERT:
                    RemoveItemToolBar(eToolBar.apgAll ^ (eToolBar.apgbtnExit | eToolBar.apgbtnInsert));
                    break;
                case CRUD.UPDATE:
                    RemoveItemToolBar(eToolBar.apgAll ^ (eToolBar.apgbtnUpdate | eToolBar.apgbtnExit));
                    break;
                case CRUD.DELETE:
                    RemoveItemToolBar(eToolBar.apgAll ^ (eToolBar.apgbtnDelete | eToolBar.apgbtnExit));
                    break;
            }
         
        }

        #endregion //private tool region

        #region setTitulo
        /// <summary>
        /// The base text is set first so repeated calls don't pile up suffixes; modes not listed
        /// keep only "[ESC] Salir ".
        /// </summary>
        private void setTitulo()
        {
            lblShort.Text = "[ESC] Salir ";
            switch (_modo)
            {
                case CRUD.CREATE_FROM:
                    lblShort.Text += "- [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                    break;
                case CRUD.INSERT:
                    lblShort.Text += "- [F11] Agregar y Salir";
                    lblTitulo.Text = "Agregando Nueva Tarea.";
                    break;
                case CRUD.UPDATE:
                    lblShort.Text += "- [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                    break;
                case CRUD.DELETE:
                    lblShort.Text += "- [DEL] Borrar y Salir";
                    lblTitulo.Text = "Borrando la Tarea Seleccionada.";
                    break;        
            }
        }
        #endregion //setTitulo
       
        #region toolstrip

        /// <summary>
        /// The toolbar and title depend on _modo, so setFormParent must already have run. The
        /// record is fetched for every mode but INSERT, and UPDATE and DELETE then fetch it again
        /// in frmLoad, which fills the text box.
        /// </summary>
        private void frmOperativos_Load(object sender, EventArgs e)
        {
            LoadCombos();
            enableToolbar(toolStripMenu);
            Privenex.Util.Gui.DecorateGui.setFocus(this.Controls);
            Privenex.Util.Gui.DecorateGui.setEnterEventAllControl(this.Controls);
            setTitulo();

            if (_modo != CRUD.INSERT)
            {
                // In CREATE_FROM mode this is the only fetch of _Operativos before the user edits.
                _Operativos = OperativosDA.OperativosSelectById(_id);
            }

            btnInsert.Visible = false;
            btnDelete.Visible = false;
            btnUpdate.Visible = false;
            switch (_modo)
            { 
                case CRUD.CREATE_FROM :
                    frmLoadFrom();
                    break;
                case CRUD.INSERT :
                    break;
                case CRUD.UPDATE :
                    frmLoad();
                    break;
                case CRUD.DELETE :
                    frmLoad();
                    break;
            }
 
        } 

        #region ToolBar Events

        /// <summary>
        /// Closes only on a nonnegative insert result; on failure frmInsert has already shown the
        /// error and the dialog stays open.
        /// </summary>
        private void strBtnInsert_Click(object sender, EventArgs e)
        {
            if (frmInsert() >= 0)
                this.Close();
        }

        /// <summary>
        /// frmDelete handles its own errors, so the dialog closes whether or not the delete worked.
        /// </summary>
        private void strBtnDelete_Click(object sender, EventArgs e)
        {
            frmDelete();
            this.Close();
        }

        private void strBtnOpen_Click(object sender, EventArgs e)
        {
            frmUpdate();
            this.Close();
        }

        #endregion

        #region btn events

        /// <summary>
        /// Unlike the toolbar insert, this closes whatever frmInsert returned.
        /// </summary>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            frmInsert();
            this.Close();
        }

        /// <summary>
        /// Reloads the stored record into the text box, dropping unsaved edits, and keeps the
        /// dialog open.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            frmLoad();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            frmUpdate();
            this.Close();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            frmDelete();
            this.Close();
        }

        #endregion

        #region frmEnter F11
        /// <summary>
        /// Commits according to _modo. Each setCancel(false) here repeats what the finally blocks
        /// of frmInsert, frmUpdate and frmDelete already do.
        /// </summary>
        public void frmEnter()
        {
            switch (_modo)
            {
                case CRUD.INSERT:
                    if (frmInsert() >= 0)
                    {
                        _formParent.setCancel(false);
                        this.Close();
                    }
                    break;
                case CRUD.UPDATE :
                    // frmUpdate returns 1 on success and -1 on error, so the window stays open
                    // when the update fails.
                    if (frmUpdate() >= 0)
                    {
                        _formParent.setCancel(false);
                        this.Close();
                    }
                    break;
                case CRUD.DELETE:
                    // Close leaves the parent's cancel flag as frmDelete set it.
                    frmDelete();
                    this.Close();
                    break;
                // CREATE_FROM inserts a new record under the same _id instead of updating the
                // loaded one.
                case CRUD.CREATE_FROM:
                    if (frmInsert() >= 0)
                    {
                        this.Close();
                        _formParent.setCancel(false);
                    }
                    break;
            }
         
        }
        #endregion

        #region formClose
        /// <summary>
        /// Cancel path: it flags the parent as cancelled, then closes. With no parent set it
        /// neither flags nor closes, so Escape and the exit button do nothing.
        /// </summary>
        public void frmClose()
        {
            if (_formParent != null)
            {
                _formParent.setCancel(true);
                this.Close();
            }
        }
        #endregion   //frmClose
     
        #region frmOperativos_KeyDown
        /// <summary>
        /// KeyPreview, set in the designer, sends keys to the form before the focused control, so
        /// these shortcuts work while typing in txtNombre.
        /// </summary>
        private void frmOperativos_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                   e.Handled = true;
                   frmClose();
                    break;
                case Keys.Enter:
                   e.Handled = true;
                   // Enter saves through frmUpdate in UPDATE mode only and does not close the window.
                   if (_modo == CRUD.UPDATE)
                       frmUpdate();
                    break;
                // Handled is set only after a successful insert; on failure the key goes on to the
                // focused control.
                case Keys.Insert:
                    if (_modo == CRUD.INSERT)
                    {
                        if (frmInsert() >= 0)
                        {
                            e.Handled = true;
                            _formParent.setCancel(false);
                            this.Close();
                        }
                    }
                    break;
                // Outside DELETE mode the key is left to the text box for normal deletion of
                // characters.
                case Keys.Delete:
                    if (_modo == CRUD.DELETE)
                    {
                        frmDelete();
                        e.Handled = true;
                        this.Close();
                    }
                    break;
                case  Keys.F11:
                    frmEnter();
                    e.Handled = true;
                    break;
            }
        }
        #endregion   //frmOperativos_KeyDown

        #region toolbarSalir_Click
       /// <summary>
       /// Same cancel path as Escape.
       /// </summary>
       private void strBtnSalir_Click(object sender, EventArgs e)
        {
            frmClose();
        }
        #endregion //toolbarSalir_Click

        #region hamber

        /// <summary>
        /// Closes only when frmUpdate returns 1.
        /// </summary>
        private void strBtnUpdate_Click(object sender, EventArgs e)
        {
            if (frmUpdate() >= 0)
                this.Close();
        }

        private void strBtnSelect_Click(object sender, EventArgs e)
        {

        }

       #endregion //hamber
        #endregion  //ToolStrip

        #region frmUpdate
        /// <summary>
        /// Returns 1 on success and -1 when any step throws. It reuses the loaded _Operativos, or a
        /// new one if none was loaded, and overwrites only Id and Nombre before writing.
        /// </summary>
        public int frmUpdate()
        {
            try
            {
                if (_Operativos == null)
                {
                    _Operativos = new TalsaNia.Dao.Operativos();
                }

                _Operativos.Id = _id;
                _Operativos.Nombre = txtNombre.Text;
                OperativosDA.OperativosUpDate(_Operativos);
                // Called without a null check, so this needs setFormParent to have run; without a
                // parent the exception lands in the catch and the method returns -1.
                _formParent.setCancel(false);
                return 1;
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("frmOperativos->frmUpdate() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmOperativos->frmUpdate()");
                return -1;
            }
            finally
            {
                // Clears the parent's cancel flag on success and failure alike, so the parent
                // never sees a cancel after a failed save.
                if (_formParent != null)
                { _formParent.setCancel(false); }
            }
        }
               
        #endregion //frmUpdate

        #region frmInsert
        /// <summary>
        /// Builds a fresh object so the insert carries only _id and the typed name. It returns
        /// OperativosInsert's value unchanged, callers treat a negative value as failure, and an
        /// exception gives -1.
        /// </summary>
        public int frmInsert()
        {
            try
            {

                TalsaNia.Dao.Operativos unoperativos = new TalsaNia.Dao.Operativos();
                unoperativos.Id = _id;
                unoperativos.Nombre = txtNombre.Text;
                return TalsaNia.Dao.OperativosDA.OperativosInsert(unoperativos);
                
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("frmOperativos->frmInsert() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmOperativos->frmInsert");

                return -1;
            }
            finally
            {
                if (_formParent != null) { _formParent.setCancel(false); }
            }
     
        }
            
        #endregion //frmInsert

        #region frmDelete
       /// <summary>
       /// Returns nothing: failures are logged and shown but not passed back, so callers cannot
       /// tell a failed delete from a good one.
       /// </summary>
       public void frmDelete()
        {
            try
            {
                
                TalsaNia.Dao.OperativosDA.OperativosDeleteById(_id);
               
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("frmOperativos->frmDelete() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmOperativos->frmDelete()");
                
            }
            finally
            {
                if (_formParent != null)
                { _formParent.setCancel(false); }
            }
        }
      #endregion //frmDelete
     
        #region frmLoad
       /// <summary>
       /// Fetches by _id. When found, the name goes into the text box; when not found, _modo
       /// becomes INSERT, so a later F11 inserts, but the toolbar and title set in Load stay as
       /// they were. On an exception txtNombre keeps its previous text.
       /// </summary>
       public void frmLoad()
        {
            try
            {
                _Operativos = null;
                _Operativos = TalsaNia.Dao.OperativosDA.OperativosSelectById(_id);
                if (_Operativos != null)
                {
                    _Operativos.Id = _id;
                    txtNombre.Text = _Operativos.Nombre;

                }
                else
                { _modo = CRUD.INSERT; }
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("frmOperativos->frmLoad() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmOperativos->frmLoad()");
            }
            finally
            {
                if (_formParent != null)
                { _formParent.setCancel(false); }
            }
        }
            
        #endregion //frmLoad

        #region frmLoadFrom
        public void frmLoadFrom()
        {
            System.Windows.Forms.MessageBox.Show("Implementar el load segun la clave foranea","frmOperativos->frmLoadFrom()");
        }
        #endregion //frmLoadFrom
        
        #region LoadCombos
       private void LoadCombos()
       { }
        
       #endregion //LoadCombos
     
       #region getTagFromSelectedRow
        /// <summary>
        /// Returns the Tag of the current cell's row as an int, or -1 when the grid has no rows.
        /// Convert.ToInt32 turns a null Tag into 0 and a string Tag such as "12" into 12.
        /// </summary>
        private int getTagFromSelectedRow(DataGridView dgv)
        {
            if (dgv.RowCount > 0)
            {
                int ret;
                DataGridViewCell dgvc = dgv.CurrentCell;
                ret = Convert.ToInt32(dgv.Rows[dgvc.RowIndex].Tag);
                return ret;
            }
            return -1;

        }
        #endregion //getTagFromSelectedRow

        #endregion //ICRUD Members

    }
}
