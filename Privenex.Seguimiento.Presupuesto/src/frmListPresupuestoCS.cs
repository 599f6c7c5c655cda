/*
 * Lists budget quotes in a grid and sends add, edit, delete, select and close actions to a modal
 * detail form, refilling the grid after most of them. A parent set through setFormParent supplies
 * the mode and an id, and the grid's query depends on the user's level, on SelectByIdSeguimiento
 * with IdSeguimiento, and on that parent id. Each grid row's Tag holds the quote Id, which
 * getTagFromSelectedRow copies into _index and getID returns. Keys, buttons and double-clicks all
 * reach the actions through frmEnter or the frm methods. Selecting writes the chosen Id back to
 * the parent with setRet, and closing sets the parent's cancel flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Privenex.Util.Crud;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.DAO.Seguimiento;

namespace Privenex.Seguimiento.Presupuesto
{
    public partial class frmListPresupuesto : MyForm, ICRUD
    {
        #region Atributos
        /// <summary>
        /// Copy of the parent's getID taken when setFormParent runs; it is not refreshed later.
        /// </summary>
        private int _id;
        /// <summary>
        /// Instance created by newForm. While it is non-null, the detail dialogs hide this form and
        /// show it again afterwards. When the form was built with the plain constructor and _me is
        /// null, the dialog simply opens over it.
        /// </summary>
        private static Form _me = null;
        /// <summary>
        /// Result of the last query. frmUpdate looks up the selected Id in it, so it must match the
        /// grid's rows; llenarGrilla sets both in the same call.
        /// </summary>
        private List<SeguimientoPresupuesto> _listPresupuesto = null;
        /// <summary>
        /// Customs offices, loaded on the first getAduana call and reused by every later grid fill.
        /// </summary>
        private List<Aduanas> _aduanas = null;
        /// <summary>
        /// When true, llenarGrilla lists quotes for IdSeguimiento at every user level. Set it, and
        /// IdSeguimiento, before the form loads.
        /// </summary>
        private bool _SelectByIdSeguimiento = false;
        public int IdSeguimiento = -1;
        /// <summary>
        /// Read by frmInsert after its dialog returns, where false triggers a grid refresh.
        /// setCancel lets another form change it.
        /// </summary>
        private bool _cancel = false;
        /// <summary>
        /// Quote Id of the chosen row, with -1 meaning no choice. getID returns it.
        /// </summary>
        private int _index = -1;
        /// <summary>
        /// Never changed here, so getID2 returns -1.
        /// </summary>
        private int _index2 = -1;
        /// <summary>
        /// Stores whatever setRet receives; getRet returns it.
        /// </summary>
        private int _value = -1;
        #endregion Atributos

        #region Propiedades

        public bool SelectByIdSeguimiento { get { return _SelectByIdSeguimiento; } set { _SelectByIdSeguimiento = value; } }

        #endregion Propiedades

        #region Constructor

        /// <summary>
        /// Keeps at most one list open through this method: an existing instance is closed before a
        /// new one replaces it. The new form is returned without being shown.
        /// </summary>
        public static Form newForm()
        {
            if (_me == null)
            {
                _me = new frmListPresupuesto();
            }
            else
            {
                _me.Close();
                _me = new frmListPresupuesto();
            }
            return _me;
        }

        public frmListPresupuesto()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Eventos del Formulario

        /// <summary>
        /// These handlers fire before the grid sees the key because KeyPreview is set to true on
        /// the form.
        /// </summary>
        private void frmListPresupuesto_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    e.Handled = true;

                    frmClose();
                    break;

                case Keys.Delete:
                    e.Handled = true;

                    frmEnter(eToolBar.Borrar);
                    break;

                case Keys.Enter:
                    e.Handled = true;

                    // In Baja mode Enter goes through frmEnter(Baja), the delete path.
                    // Every other mode tries to select the row and return it to the parent.
                    switch (_modo)
                    {
                        case CRUD.Baja:
                            frmEnter(eToolBar.Baja);
                            break;

                        case CRUD.Select:
                            frmEnter(eToolBar.Seleccionar);
                            break;

                        // Modes such as Add or LOAD also treat Enter as a selection.
                        default:
                            frmEnter(eToolBar.Seleccionar);
                            break;
                    }
                    break;

                case Keys.Insert:
                    e.Handled = true;

                    frmEnter(eToolBar.Agregar);
                    break;
            }
        }

        /// <summary>
        /// The order matters. The toolbar is built first so that setPermisos can disable its items,
        /// and the grid is sized before it is filled.
        /// </summary>
        private void frmListPresupuesto_Load(object sender, EventArgs e)
        {
            TalsaNia.Dao.Usuarios user = TalsaNia.Dao.Factory.getLoginByUsuario("Admin", "<password>");

            //configura el toolbar
            setToolbar();

            //configura permisos
            setPermisos();

            //Cambiar el tamaño del formulario
            doResize();

            this.llenarGrilla();
        }

        #endregion Eventos del Formulario

        #region Eventos de los Controles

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

        private void frmListPresupuesto_Resize(object sender, EventArgs e)
        {
            this.doResize();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.frmClose();
        }

        /// <summary>
        /// Double-clicking a column header gives RowIndex -1, which is ignored. A data row's Tag is
        /// converted to its quote Id.
        /// </summary>
        private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                _index = Convert.ToInt32(((DataGridView)sender).Rows[e.RowIndex].Tag);
                if (_index != -1)
                {
                    // Goes to frmUpdate, which reads the current row again itself.
                    this.frmEnter(eToolBar.Editar);
                }
                else
                {
                    MessageBox.Show("Seleccione un presupuesto de la lista");
                }
            }
        }
        #endregion Eventos de los Controles

        #region Metodos

        /// <summary>
        /// Lets a form that has this one as its ICRUD parent pass a value back.
        /// </summary>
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

        //Establece los parámetros básicos del formuario (formulario padre, modo)
        public void setFormParent(ICRUD f, CRUD modo)
        {
            // Call this before the form loads. _modo drives the toolbar and the Enter key, and
            // _formParent drives the query in llenarGrilla.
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
            return this._index2;
        }

        //Establece los permisos por perfil, ABM, etc.
        public void setPermisos()
        {
            TalsaNia.Dao.AccesosPerfiles acceso = TalsaNia.Dao.Factory.getAccesosPerfilesPorModulo(this.getIdModulo());

            if (acceso != null)
            {
                if (acceso.Autorizacion != "1")
                {
                    MessageBox.Show("No tiene permiso para ingresar en el modulo", "Seguimiento",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1);
                    this.Close();
                }
                else
                {
                    if (acceso.Consulta != "1")
                    {
                        MessageBox.Show("No tiene permiso para consultas en el modulo", "Seguimiento",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information,
                            MessageBoxDefaultButton.Button1);
                        this.Close();
                    }

                    //Agregar
                    if (acceso.Alta != "1")
                    {
                        this.DisableItemToolBar(eToolBar.Agregar);
                    }

                    //Eliminar
                    if (acceso.Baja != "1")
                    {
                        this.DisableItemToolBar(eToolBar.Borrar);
                    }

                    //Modificar
                    if (acceso.Modificacion != "1")
                    {
                        this.DisableItemToolBar(eToolBar.Modificar);
                    }
                }
            }
            else
            {
                MessageBox.Show("No tiene permiso para ingresar en el modulo", "Seguimiento",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1);
                this.Close();
            }
        }

        /// <summary>
        /// Every permission lookup in this form uses module 100.
        /// </summary>
        protected override int getIdModulo()
        {
            return 100;
        }

        /// <summary>
        /// The flags are combined with bitwise OR into one argument. Select mode keeps Seleccionar
        /// and drops Agregar and Borrar. Every other mode drops Seleccionar and keeps the add and
        /// delete items.
        /// </summary>
        protected override void enableToolbar(ToolStrip  toolStripBar)
        {
            if (_modo == CRUD.Select)
            {
                this.RemoveItemToolBar(eToolBar.Buscar | eToolBar.Borrar | eToolBar.Editar | eToolBar.Agregar | eToolBar.Guardar);

            }
            else
            {
                this.RemoveItemToolBar(eToolBar.Buscar | eToolBar.Editar | eToolBar.Guardar | eToolBar.Seleccionar);
            }
        }
        
        //Obtener el tag de la fila seleccionada en el dgv
        private int getTagFromSelectedRow()
        {
            // The row comes from CurrentCell, not SelectedRows. An empty grid gives -1.
            if (dgv.RowCount > 0)
            {
                int index;
                DataGridViewCell cell = dgv.CurrentCell;
                index = Convert.ToInt32(dgv.Rows[cell.RowIndex].Tag);

                return index;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Searches the cached list by ID. When no office matches, an empty string is returned, so
        /// the cell shows blank.
        /// </summary>
        private string getAduana(string aduana)
        {
            if (_aduanas == null)
            {
                _aduanas = Privenex.DAO.Seguimiento.Factory.SqlFactoryDA.getAduanasDA().selectAll();
            }

            foreach (Aduanas ad in _aduanas)
            {
                if (aduana == ad.ID)
                {
                    return ad.Descripcion;
                }
            }

            return "";
        }

        private void llenarGrilla()
        {
            // At level 1 with a parent, quotes are filtered by SelectByEstado on the parent's id.
            // At other levels with a parent, SelectBy filters by the parent's id and the user's
            // group. With no parent, every level gets SelectAll.
            if (TalsaNia.Dao.Factory.getUsuarios().NivelId == 1)
            {
                if (_SelectByIdSeguimiento)
                {
                    _listPresupuesto = Privenex.DAO.Seguimiento.SeguimientoPresupuestoDA.SelectBy(15, TalsaNia.Dao.Factory.getUsuarios().Grupoid, IdSeguimiento);
                }
                else
                {
                    if (_formParent != null)
                    {
                        _listPresupuesto = Privenex.DAO.Seguimiento.SeguimientoPresupuestoDA.SelectByEstado(_formParent.getID());
                    }
                    else
                    {
                        _listPresupuesto = Privenex.DAO.Seguimiento.SeguimientoPresupuestoDA.SelectAll();
                    }
                }
            }
            else
            {
                if (_SelectByIdSeguimiento)
                {
                    _listPresupuesto = Privenex.DAO.Seguimiento.SeguimientoPresupuestoDA.SelectBy(15, TalsaNia.Dao.Factory.getUsuarios().Grupoid, IdSeguimiento);
                }
                else
                {
                    if (_formParent != null)
                    {
                        _listPresupuesto = Privenex.DAO.Seguimiento.SeguimientoPresupuestoDA.SelectBy(_formParent.getID(), TalsaNia.Dao.Factory.getUsuarios().Grupoid);
                    }
                    else
                    {
                        _listPresupuesto = Privenex.DAO.Seguimiento.SeguimientoPresupuestoDA.SelectAll();
                    }                    
                }
            }

            // Rows and columns are both cleared, so refilling after each dialog does not duplicate
            // columns.
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;

            DataGridViewTextBoxColumn col;
            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "Despachante";
            col.HeaderText = "Despachante";
            dgv.Columns.Add((DataGridViewColumn)col);
            col.Width = 130;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "Cliente";
            col.HeaderText = "Cliente";
            dgv.Columns.Add((DataGridViewColumn)col);
            col.Width = 130;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "eMail";
            col.HeaderText = "eMail";
            dgv.Columns.Add((DataGridViewColumn)col);
            col.Width = 130;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "VendedorComprador";
            col.HeaderText = "Vendedor / Comprador";
            dgv.Columns.Add((DataGridViewColumn)col);
            col.Width = 130;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "OrigenDestino";
            col.HeaderText = "Origen / Destino";
            dgv.Columns.Add((DataGridViewColumn)col);
            col.Width = 150;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "Aduana";
            col.HeaderText = "Aduana";
            dgv.Columns.Add((DataGridViewColumn)col);
            col.Width = 130;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "Contacto";
            col.HeaderText = "Contacto";
            dgv.Columns.Add((DataGridViewColumn)col);
            col.Width = 130;

            // The grid has no DataSource. Cells are written by hand, and index tracks the row just
            // added.
            int index = 0;
            if (_listPresupuesto != null)
            {
                foreach (SeguimientoPresupuesto presupuesto in _listPresupuesto)
                {
                    dgv.Rows.Add();
                    // Every selection path reads this Tag, so each row must carry its quote Id.
                    dgv.Rows[index].Tag = presupuesto.Id;

                    // j walks the columns 0 to 6 in the order they were added above. Adding or
                    // reordering a column needs the same change here.
                    int j = 0;
                    dgv[j++, index].Value = presupuesto.Despachante;
                    dgv[j++, index].Value = presupuesto.Cliente;
                    dgv[j++, index].Value = presupuesto.eMail;
                    dgv[j++, index].Value = presupuesto.VendedorComprador;
                    dgv[j++, index].Value = presupuesto.OrigenDestino;
                    // Shows the office description from the cached list instead of the stored
                    // code.
                    dgv[j++, index].Value = getAduana(presupuesto.Aduana);
                    dgv[j++, index].Value = presupuesto.Contacto;

                    index++;
                }
            }
        }


        /// <summary>
        /// Permission is checked again on each call, not taken from the toolbar state. This method
        /// always returns 0, so frmEnter always clears the parent's cancel flag after Agregar.
        /// </summary>
        public override int frmInsert()
        {
            //Verifica si tiene permisos para ese modo en ese modulo.
            if (TalsaNia.Dao.Factory.getAccesosPerfilesPorModulo(getIdModulo()).Alta == "1")
            {
                frmPresupuesto f = new frmPresupuesto();
                f.setFormParent(this, CRUD.Add);

                if (_me == null)
                {
                    f.ShowDialog();
                }
                else
                {
                    // Hiding leaves only the modal dialog visible. The list reappears once the
                    // dialog closes.
                    this.Hide();
                    f.ShowDialog();
                    this.Show();
                }

                // The grid is refilled only when the dialog left this form's cancel flag false.
                if (!this.getCancel())
                {
                    this.llenarGrilla();
                }
                return 0;
            }
            else
            {
                MessageBox.Show("No posee permisos de modificación en el módulo seleccionado.", "Seguimiento",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1);
                return 0;
            }
        }

        public override void frmDelete()
        {
            //Primero actualizo el valor del indice, porque si cargar la pantalla
            //esta variable esta a -1 y luego carga el valor con 8 y despues
            //comienza a evaluar cada una de las variables y le asigna -1 a las
            //no evaluadas.
            _index = getTagFromSelectedRow();

            // Carga el formulario de lectura
            if (_index != -1)
            {
                //Verifica si tiene permisos para ese modo en ese modulo.
                if (TalsaNia.Dao.Factory.getAccesosPerfilesPorModulo(getIdModulo()).Baja == "1")
                {
                    frmPresupuesto f = new frmPresupuesto();
                    // frmPresupuesto loads and deletes a quote in its UPDATE mode.
                    f.setFormParent(this, CRUD.UPDATE);

                    if (_me == null)
                    {
                        f.ShowDialog();
                    }
                    else
                    {
                        this.Hide();
                        f.ShowDialog();
                        this.Show();
                    }

                    // Refills every time, whatever the dialog did.
                    this.llenarGrilla();
                }
                else
                {
                    MessageBox.Show("No posee permisos de modificación en el módulo seleccionado.", "Seguimiento",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                MessageBox.Show("Seleccione un presupuesto de la lista");
            }
        }

        /// <summary>
        /// Flags the parent as cancelled so that it can tell closing apart from a selection, which
        /// clears the flag.
        /// </summary>
        public override void frmClose()
        {
            this.Close();
            
            if (_formParent != null)
            {
                _formParent.setCancel(true);
            }
        }

        public override void frmLoad()
        {
            MessageBox.Show("Sin Implementacion");
        }

        /// <summary>
        /// Needs the Consulta right. An Id of 0 or -1 returns silently, with no message, and leaves
        /// the form open.
        /// </summary>
        public override void frmSelect()
        {
            //Verifica si tiene permisos para ese modo en ese modulo.
            if (TalsaNia.Dao.Factory.getAccesosPerfilesPorModulo(getIdModulo()).Consulta == "1")
            {
                _index = getTagFromSelectedRow();

                if (_index > 0)
                {
                    if (_formParent != null)
                    {
                        // The parent receives the quote Id before its cancel flag is cleared and
                        // this form closes.
                        _formParent.setRet(_index);
                    }

                    if (_formParent != null)
                        _formParent.setCancel(false);

                    Close();
                }
            }
        }

        /// <summary>
        /// Always returns 0, whatever the outcome, so the checks on its result in frmEnter make no
        /// difference.
        /// </summary>
        public override int frmUpdate()
        {
            //Primero actualizo el valor del indice, porque si cargar la pantalla
            //esta variable esta a -1 y luego carga el valor con 8 y despues
            //comienza a evaluar cada una de las variables y le asigna -1 a las
            //no evaluadas.
            _index = getTagFromSelectedRow();

            // Carga el formulario de lectura
            if (_index != -1)
            {
                //Verifica si tiene permisos para ese modo en ese modulo.
                if (TalsaNia.Dao.Factory.getAccesosPerfilesPorModulo(getIdModulo()).Modificacion == "1")
                {
                    frmPresupuesto f = new frmPresupuesto();
                    // frmPresupuesto saves the budget under the folder it is given (none: Estado 0),
                    // so it is given the budget's own, as the folder list gives its folder.
                    f.IdSeguimiento = _listPresupuesto.Find(p => p.Id == _index).IdSeguimiento;
                    // frmPresupuesto edits in its LOAD mode; its UPDATE mode is the delete screen.
                    f.setFormParent(this, CRUD.LOAD);
                    if (_me == null)
                    {
                        f.ShowDialog();
                    }
                    else
                    {
                        this.Hide();
                        f.ShowDialog();
                        this.Show();
                    }

                    this.llenarGrilla();
                }
                else
                {
                    MessageBox.Show("No posee permisos de modificación en el módulo seleccionado.", "Seguimiento",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                MessageBox.Show("Seleccione un presupuesto de la lista");
            }

            return 0;
        }

        /// <summary>
        /// Single dispatcher for keys, double-click and toolbar. Buscar and Guardar do nothing, and
        /// values without a case here, such as Modificar, are ignored.
        /// </summary>
        public override void frmEnter(eToolBar toolbarButton)
        {
            switch (toolbarButton)
            {
                case eToolBar.Agregar:
                    if (frmInsert() < 0)
                    {

                    }
                    else
                    {
                        if (_formParent != null)
                        {
                            _formParent.setCancel(false);
                        }
                    }
                    break;

                case eToolBar.Buscar:
                    break;
                case eToolBar.Borrar:
                    frmDelete();
                    break;
                case eToolBar.Editar:
                    if (frmUpdate() < 0)
                    {

                    }
                    else
                    {
                        
                    }
                    break;
                case eToolBar.Guardar:
                    break;
                case eToolBar.SalirSinGuardar:
                    frmClose();
                    break;
                case eToolBar.Seleccionar:
                    frmSelect();
                    break;
            }
        }

        /// <summary>
        /// Fixed offsets keep the grid inside the window. For example, a form 900 wide and 600 high
        /// gives a grid 865 by 480 and puts the hint label at top 555, with left 450 - 155 = 295
        /// for its 311-pixel width, using integer division.
        /// </summary>
        private void doResize()
        {
            dgv.Top = 70;
            dgv.Left = 15;
            dgv.Height = this.Height - 120;
            dgv.Width = this.Width - 35;
            lblDescripcion.Top = 55;
            lblDescripcion.Left = 15;

            lblShort.Top = this.Height - 45;
            lblShort.Left = this.Width / 2 - lblShort.Width / 2;
        }
        #endregion Metodos
    }
}
