/*
 * Lists the access-profile records tied to a parent form in a grid and drives add, edit, delete,
 * select and close through child dialogs and callbacks. On load it fetches the list with
 * AccesosPerfilesDA.SelectBy, using the parent passed to setFormParent. llenarGrilla then rebuilds
 * the columns and rows and tags each row with its Generadorid. Edit, delete and select read that
 * tag from the current row into _index, which child dialogs can read back through getID, together
 * with _selectedObject. After a child dialog closes, the list is queried again and the grid is
 * refilled. Select reports the tag to the parent with setRet and clears the parent's cancel flag,
 * while close sets it.
 */
using System;
using Privenex.Util.Crud;
using System.Collections.Generic;
using System.Windows.Forms;
using TalsaNia.Dao;

namespace Privenex.Users.Frm
{
    public partial class frmListAccesosPerfiles : Form, ICRUD, IParameters
   {
      /// <summary>
      /// Cancel flag exposed through getCancel/setCancel; it is separate from _isCancel, which
      /// frmInsert checks after its child dialog closes.
      /// </summary>
      private bool _cancel=false;
      /// <summary>
      /// Generadorid of the row being acted on; -1 until a row is picked, and returned by getID so
      /// child dialogs can locate the record.
      /// </summary>
      private int _index = -1;
      
      /// <summary>
      /// Second id returned by getID2; nothing in this class assigns it, so it stays -1.
      /// </summary>
      private int _index2 = -1;

      /// <summary>
      /// Last result of SelectBy; frmUpdate and frmDelete search it by Generadorid, so it is
      /// reloaded together with every grid refill.
      /// </summary>
      private List<AccesosPerfiles> _listAccesosPerfiles = null;
      
      /// <summary>
      /// Caller set through setParent, distinct from _formParent, which is set through
      /// setFormParent.
      /// </summary>
      private IParameters _parent = null;
      private Parameters _param = null;
      
      /// <summary>
      /// Record handed to child dialogs through getSelectedObject; null when no entry in the list
      /// matches the Generadorid.
      /// </summary>
      private object _selectedObject = null;

    public frmListAccesosPerfiles()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Lets a child dialog return an int result, stored in _value, which starts at -1.
    /// </summary>
    public void setRet(int ret)
    {
        _value = ret;
    }

    public int getRet()
    {
        return _value;
    }

    private int _value = -1;

    private int _id;

    /// <summary>
    /// Must run before the form loads: the Load handler queries with _formParent, frmSelect and
    /// frmClose report back to it, and the mode decides whether the select button stays.
    /// </summary>
    public void setFormParent(ICRUD f, CRUD modo)
    {
        _formParent = f;
        _modo = modo;
        _id = f.getID();
    }

    private Privenex.Util.Crud.ICRUD _formParent;
    private CRUD _modo;

    public bool getCancel()
    {
        return this._cancel;
    }

    public void setCancel(bool cancel)
    {
        this._cancel = cancel;
    }


    /// <summary>
    /// Capturar la seleccion de la grilla
    /// </summary>
    private void CellMouseClick(DataGridViewCellMouseEventArgs e, DataGridView dgv)
    {
        int x = 0;
        int y = 0;

        // A right-click on a data row clears every other selection so only the clicked row stays
        // selected.
        if (e.Button == MouseButtons.Right && e.RowIndex > -1)
        {
            foreach (DataGridViewRow fila in dgv.SelectedRows)
                fila.Selected = false;

            dgv.Rows[e.RowIndex].Selected = true;
            for (int i = 0; i < e.ColumnIndex; i++)
            {
                if (dgv.Columns[i].Displayed)
                    x += dgv.Columns[i].Width;
            }
            for (int i = 0; i < e.RowIndex; i++)
            {
                if (dgv.Rows[i].Displayed)
                    y += dgv.Rows[i].Height;
            }

            // The row Tag holds the Generadorid written by llenarGrilla.
            _index = Convert.ToInt32(dgv.Rows[e.RowIndex].Tag);


        }
        // Runs for every button; a header click (RowIndex -1) leaves _index as it was.
        if (e.RowIndex > -1)
            _index = Convert.ToInt32(dgv.Rows[e.RowIndex].Tag);
        return;
    }

    /// <summary>
    /// Capturar el valor del tag seleccionado en la grilla 
    /// </summary>
    private int getTagFromSelectedRow()
    {
        // An empty grid yields -1, which the callers' _index > 0 checks reject; otherwise the row
        // of the current cell supplies the tag.
        if (dgv.RowCount > 0)
        {
            DataGridViewCell cell = dgv.CurrentCell;
            return Convert.ToInt32(dgv.Rows[cell.RowIndex].Tag);
        }
        else
            return -1;
    }



    /// <summary>
    /// Llenar la grilla con el resultado de la consulta
    /// </summary>
    /// <param name="_listAccesosPerfiles"></param>
    private void llenarGrilla(List<AccesosPerfiles> _listAccesosPerfiles)
    {
         // Rows and columns are both cleared, so each call rebuilds the grid from scratch and can
         // safely follow every reload.
         dgv.Rows.Clear();

         dgv.Columns.Clear();
         dgv.AllowUserToAddRows = false;
         dgv.AutoGenerateColumns = false;
         dgv.AllowUserToDeleteRows = false;


         // Columns are added in the same order the row loop writes cells with col++, 13 in all;
         // adding or moving a column here needs the same change in the loop below.
         DataGridViewTextBoxColumn colGeneradorid = new DataGridViewTextBoxColumn();
         colGeneradorid.DataPropertyName = "Generadorid";
         colGeneradorid.HeaderText = "Generadorid";
         dgv.Columns.Add(colGeneradorid);
         colGeneradorid.Width = 100;
         DataGridViewTextBoxColumn colCreadopor = new DataGridViewTextBoxColumn();
         colCreadopor.DataPropertyName = "Creadopor";
         colCreadopor.HeaderText = "Creadopor";
         dgv.Columns.Add(colCreadopor);
         colCreadopor.Width = 100;
         DataGridViewTextBoxColumn colCreadoel = new DataGridViewTextBoxColumn();
         colCreadoel.DataPropertyName = "Creadoel";
         colCreadoel.HeaderText = "Creadoel";
         dgv.Columns.Add(colCreadoel);
         colCreadoel.Width = 100;
         DataGridViewTextBoxColumn colModificadopor = new DataGridViewTextBoxColumn();
         colModificadopor.DataPropertyName = "Modificadopor";
         colModificadopor.HeaderText = "Modificadopor";
         dgv.Columns.Add(colModificadopor);
         colModificadopor.Width = 100;
         DataGridViewTextBoxColumn colModificadoel = new DataGridViewTextBoxColumn();
         colModificadoel.DataPropertyName = "Modificadoel";
         colModificadoel.HeaderText = "Modificadoel";
         dgv.Columns.Add(colModificadoel);
         colModificadoel.Width = 100;
         DataGridViewTextBoxColumn colModuloID = new DataGridViewTextBoxColumn();
         colModuloID.DataPropertyName = "ModuloID";
         colModuloID.HeaderText = "ModuloID";
         dgv.Columns.Add(colModuloID);
         colModuloID.Width = 100;
         DataGridViewTextBoxColumn colModuloAcceso = new DataGridViewTextBoxColumn();
         colModuloAcceso.DataPropertyName = "ModuloAcceso";
         colModuloAcceso.HeaderText = "ModuloAcceso";
         dgv.Columns.Add(colModuloAcceso);
         colModuloAcceso.Width = 100;
         DataGridViewTextBoxColumn colAlta = new DataGridViewTextBoxColumn();
         colAlta.DataPropertyName = "Alta";
         colAlta.HeaderText = "Alta";
         dgv.Columns.Add(colAlta);
         colAlta.Width = 100;
         DataGridViewTextBoxColumn colModificacion = new DataGridViewTextBoxColumn();
         colModificacion.DataPropertyName = "Modificacion";
         colModificacion.HeaderText = "Modificacion";
         dgv.Columns.Add(colModificacion);
         colModificacion.Width = 100;
         DataGridViewTextBoxColumn colBaja = new DataGridViewTextBoxColumn();
         colBaja.DataPropertyName = "Baja";
         colBaja.HeaderText = "Baja";
         dgv.Columns.Add(colBaja);
         colBaja.Width = 100;
         DataGridViewTextBoxColumn colConsulta = new DataGridViewTextBoxColumn();
         colConsulta.DataPropertyName = "Consulta";
         colConsulta.HeaderText = "Consulta";
         dgv.Columns.Add(colConsulta);
         colConsulta.Width = 100;
         DataGridViewTextBoxColumn colAutorizacion = new DataGridViewTextBoxColumn();
         colAutorizacion.DataPropertyName = "Autorizacion";
         colAutorizacion.HeaderText = "Autorizacion";
         dgv.Columns.Add(colAutorizacion);
         colAutorizacion.Width = 100;
         DataGridViewTextBoxColumn colUsuarioId = new DataGridViewTextBoxColumn();
         colUsuarioId.DataPropertyName = "Usuarioid";
         colUsuarioId.HeaderText = "Usuarioid";
         dgv.Columns.Add(colUsuarioId);
         colUsuarioId.Width = 100;
       

        // index tracks the row just added, since Rows.Add() appends at the end; the first record
        // goes to row 0 with its Generadorid as Tag.
        int index = 0;
        // A null list leaves the grid with headers and no rows.
        if (_listAccesosPerfiles != null)
        {
            foreach (AccesosPerfiles accesosPerfiles in _listAccesosPerfiles)
            {
                dgv.Rows.Add();
                dgv.Rows[index].Tag = accesosPerfiles.Generadorid;
                int col = 0;
                dgv[col++, index].Value = accesosPerfiles.Generadorid;
                dgv[col++, index].Value = accesosPerfiles.Creadopor;
                dgv[col++, index].Value = accesosPerfiles.Creadoel;
                dgv[col++, index].Value = accesosPerfiles.Modificadopor;
                dgv[col++, index].Value = accesosPerfiles.Modificadoel;
                dgv[col++, index].Value = accesosPerfiles.ModuloID;
                dgv[col++, index].Value = accesosPerfiles.ModuloAcceso;
                dgv[col++, index].Value = accesosPerfiles.Alta;
                dgv[col++, index].Value = accesosPerfiles.Modificacion;
                dgv[col++, index].Value = accesosPerfiles.Baja;
                dgv[col++, index].Value = accesosPerfiles.Consulta;
                dgv[col++, index].Value = accesosPerfiles.Autorizacion;
                dgv[col++, index].Value = accesosPerfiles.Usuarioid;
                
                index++;
            }
        }
    }


    #region FormUtil

    private void frmListAccesosPerfiles_Resize(object sender, EventArgs e)
    {
        doResize();
    }

    private void doResize()
    {
        // The layout follows the form size: with Height 600 and Width 800, the grid gets a height
        // of 480 and a width of 765.
        dgv.Top = 70;
        dgv.Left = 15;
        dgv.Height = Height-120;
        dgv.Width = Width-35;

        lblDescripcion.Top = 55;
        lblDescripcion.Left = 15;

        // The shortcut label sits 45 pixels above the bottom edge and is centred: 800/2 - 466/2
        // puts it at Left 167.
        lblShort.Top = Height-45;
        lblShort.Left = Width / 2 - lblShort.Width / 2;
    }


    private void frmListAccesosPerfiles_Load(object sender, EventArgs e)
    {
        _listAccesosPerfiles = AccesosPerfilesDA.SelectBy(this._formParent);
        llenarGrilla(_listAccesosPerfiles);
        doResize();

        // In plain list mode there is nothing to hand back, so the select toolbar button is
        // removed; Enter then opens the record instead (see KeyDown).
        if (_modo == CRUD.LIST)
        {
            this.toolStripMenu.Items.Remove(this.toolStripMenu.Items["strBtnSelect"]);
        }
    }
    #endregion

    #region EventosControles
    private void dgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        CellMouseClick(e, (DataGridView)sender);
    }



    private void btnAgregar_Click(object sender, EventArgs e)
    {   
        frmInsert();
    }

    /// <summary>
    /// Opens the detail dialog in insert mode with this form as its parent; returns 0 in every
    /// case.
    /// </summary>
    public int frmInsert()
    {   
        frmAccesosPerfiles frm = new frmAccesosPerfiles();
        frm.setParent(this, CRUD.INSERT);
        frm.ShowDialog();

        // Reloads only when the child cleared the cancel flag (cancel/isCancel); an unchanged flag
        // from an earlier action also counts.
        if (!isCancel())
        {
            this._listAccesosPerfiles = AccesosPerfilesDA.SelectBy(this._formParent);
            llenarGrilla(this._listAccesosPerfiles);
        }
        return 0;
    }

    private void btnModificar_Click(object sender, EventArgs e)
    {   
        frmUpdate();
    }

    public int frmUpdate()
    {
        // Only rows with a positive tag are edited; the record is looked up in the cached list
        // before the dialog opens, so the dialog can read it through getSelectedObject.
        _index = getTagFromSelectedRow();
        if (_index > 0)
        {   
            _selectedObject = _listAccesosPerfiles.Find(a => a.Generadorid == _index);
            frmAccesosPerfiles frm = new frmAccesosPerfiles();
            frm.setParent(this, CRUD.UPDATE);
            frm.ShowDialog();

            // Unlike frmInsert, this reloads the grid after the dialog whatever the cancel flag
            // says.
            this._listAccesosPerfiles = AccesosPerfilesDA.SelectBy(this._formParent);
            llenarGrilla(this._listAccesosPerfiles);
        }
        return 0;
    }

    private void btnEliminar_Click(object sender, EventArgs e)
    {   
        frmDelete();
    }

    public void frmDelete()
    {
        // Same flow as frmUpdate, but the dialog opens in delete mode, and the reload afterwards
        // drops the removed row.
        _index = getTagFromSelectedRow();
        if (_index > 0)
        {   
            _selectedObject = _listAccesosPerfiles.Find(a => a.Generadorid == _index);
            frmAccesosPerfiles frm = new frmAccesosPerfiles();
            frm.setParent(this, CRUD.DELETE);
            frm.ShowDialog();

            this._listAccesosPerfiles = AccesosPerfilesDA.SelectBy(this._formParent);
            llenarGrilla(this._listAccesosPerfiles);
        }
    }

    public void frmSelect()
    {
        // Hands the selected Generadorid to the calling form and closes; with no row or a
        // non-positive tag nothing happens and the form stays open.
        _index = getTagFromSelectedRow();
        if (_index > 0)
        {
            if (_formParent != null)
            {
                _formParent.setRet(_index);
            }
            if (_formParent != null)
                _formParent.setCancel(false);
            
            this.Close();
        }
    }

    public void frmClose()
    {
        // Marks the caller as cancelled so it can tell closing apart from selecting.
        if (_formParent != null)
            _formParent.setCancel(true);
        
        this.Close();
    }

    #endregion

    private void strBtnInsert_Click(object sender, EventArgs e)
    {
        frmInsert();
    }

    private void strBtnDelete_Click(object sender, EventArgs e)
    {
        frmDelete();
    }

    private void strBtnOpen_Click(object sender, EventArgs e)
    {
        frmUpdate();
    }

    private void strBtnSalir_Click(object sender, EventArgs e)
    {
        frmClose();
    }

    private void strBtnSelect_Click(object sender, EventArgs e)
    {
        frmSelect();
    }

    private void dgv_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        // RowIndex is -1 for a double-click on a header, which is ignored.
        if (e.RowIndex < 0)
        {
            return;
        }
        frmSelect();
    }
    #region Interfaz ICRUD y IParameters

    public void setIndex(int value)
    {
        _index = value;
    }

    public void setSelectedObject(object value)
    {
        _selectedObject = value;
    }

    public object getSelectedObject()
    {
        return _selectedObject;
    }

    public void setParameters(Parameters value)
    {
        _param = value;
    }

    public Parameters getParameters()
    {
        return _param;
    }

    public void setParent(IParameters parent, CRUD paramMode)
    {
        _parent = parent;
        _paramMode = paramMode;
    }

    public IParameters getParent()
    {
        return _parent;
    }

    /// <summary>
    /// Returns the current row tag, the value child dialogs use to find the record; -1 before any
    /// row is chosen.
    /// </summary>
    public int getID()
    {
        return _index;
    }

    public int getID2()
    {
        return _index2;
    }

    private bool _isCancel = false;

    public bool isCancel()
    {
        return _isCancel;
    }

    /// <summary>
    /// Set by child dialogs; frmInsert reloads only when this is false.
    /// </summary>
    public void cancel(bool value)
    {
        _isCancel = value;
    }


    #endregion

    private CRUD _paramMode;

    private void frmListAccesosPerfiles_KeyDown(object sender, KeyEventArgs e)
    {
        // KeyPreview is on, so these keys reach the form even while the grid has focus; each
        // handled key sets Handled so the grid does not act on it too.
        switch (e.KeyCode)
        {
            case Keys.Escape: frmClose(); e.Handled = true; break;
            // Enter edits the record in LIST mode and selects it in SELECT or any other mode.
            case Keys.Return: switch (_modo) { case CRUD.LIST: frmUpdate(); break; case CRUD.SELECT: frmSelect(); break; default: frmSelect(); break; } e.Handled = true; break;
            case Keys.F6: frmUpdate(); e.Handled = true; break;
            case Keys.Delete: frmDelete(); e.Handled = true; break;
            case Keys.Insert: frmInsert(); e.Handled = true; break;
        }
    }
    }
}
