using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Privenex.Util.Crud;
using Privenex.Util.Gui;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.DAO.Seguimiento.Factory;
using Privenex.DAO.Seguimiento.DA;

namespace Privenex.Seguimiento.Presupuesto
{
    public partial class frmListDivisas : Form, IParameters
    {
        List<Divisas> _listDivisas = null;
        DivisasDA _DivisasDA = null;

        IParameters _parent = null;
        Parameters _param = null;

        object _selectedObject = null;
        bool _isCancel = false;

        CRUD _paramMode;

        //----------------------------------------------------------------------
        public frmListDivisas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Definir el objeto seleccionado
        /// </summary>
        /// <param name="value">Objeto seleccionado</param>
        public void setSelectedObject(object value)
        {
            _selectedObject = value;
        }

        /// <summary>
        /// Obtener el objeto seleccionado
        /// </summary>
        public object getSelectedObject()
        {
            return _selectedObject;
        }

        /// <summary>
        /// Definir los parametros de comunicacion con el formulario
        /// </summary>
        public void setParameters(Parameters value)
        {
            _param = value;
        }

        /// <summary>
        /// Recibir los parametros de comunicacion del formulario
        /// </summary>
        public Parameters getParameters()
        {
            return _param;
        }

        /// <summary>
        /// Establecer quien es el padre del formulario
        /// </summary>
        public void setParent(IParameters parent, CRUD paramMode)
        {
            _parent = parent;
            // The mode decides what Enter and double click do, and whether the select button
            // stays.
            _paramMode = paramMode;
        }

        /// <summary>
        /// Recibir el objeto padre
        /// </summary>
        public IParameters getParent()
        {
            return _parent;
        }

        /// <summary>
        /// Verificar si se esta saliendo de la forma
        /// </summary>
        public bool isCancel()
        {
            return _isCancel;
        }

        /// <summary>
        /// Establecer si se esta saliendo de la forma
        /// </summary>
        public void cancel(bool value)
        {
            _isCancel = value;
        }

        /// <summary>
        /// Establecer la fila al hacer clic derecho
        /// </summary>
        private void CellMouseClick(DataGridViewCellMouseEventArgs e, DataGridView dgv)
        {
            // Si se realiza clic derecho sobre una fila
            if (e.Button == MouseButtons.Right && e.RowIndex > -1)
            {
                // Quitar las marcas anteriores
                foreach (DataGridViewRow row in dgv.SelectedRows)
                {
                    row.Selected = false;
                }

                // Inicializar los valores
                int firstColumn = 0;
                int firstRow = 0;
                // A right click marks that row alone, so the following actions apply to it.
                dgv.CurrentCell = dgv.Rows[e.RowIndex].Cells[0];
                dgv.Rows[e.RowIndex].Selected = true;

                // Calcular el ancho inicial de la posicion x del mouse
                for (int i = 0; i < e.ColumnIndex; i++)
                {
                    if (dgv.Columns[i].Displayed)
                    {
                        firstColumn = firstColumn + dgv.Columns[i].Width;
                    }
                }

                // Calcular el ancho inicial de la posicion y del mouse
                for (int i = 0; i < e.RowIndex; i++)
                {
                    if (dgv.Rows[i].Displayed)
                    {
                        firstRow = firstRow + dgv.Rows[i].Height;
                    }
                }

                // Colocar el objeto seleccionado
                _selectedObject = dgv.Rows[e.RowIndex].Tag;
            }
        }

        /// <summary>
        /// Obtener el id Tag de la fila seleccionada
        /// </summary>
        private Divisas getTagFromSelectedRow()
        {
            // With no rows there is nothing to read, so callers get null and skip the dialog.
            if (dgv.RowCount > 0)
            {
                Divisas obj;
                DataGridViewCell cell = dgv.CurrentCell;
                // The current cell's row decides the object, and its Tag holds the Divisas placed
                // there by llenarGrilla.
                obj = (Divisas)((DataGridView)dgv).Rows[cell.RowIndex].Tag;

                return obj;
            }

            return null;
        }

        /// <summary>
        /// llenar la grilla
        /// </summary>
        private void llenarGrilla(List<Divisas> _listDivisas)
        {
            // Columns are rebuilt on every fill, so row and column indexes always start at 0 in
            // list order.
            dgv.Rows.Clear();
            dgv.Columns.Clear();

            // Formato segun la necesidad del formulario
            dgv.AllowUserToAddRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;

            // Cell values are written by hand below, so DataPropertyName only names the property
            // and does not bind it.
            DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();

            iDDataGridViewTextBoxColumn.DataPropertyName = "ID";
            iDDataGridViewTextBoxColumn.HeaderText = "ID";
            dgv.Columns.Add(iDDataGridViewTextBoxColumn);
            iDDataGridViewTextBoxColumn.Width = 100;

            DataGridViewTextBoxColumn descripciOnDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();

            descripciOnDataGridViewTextBoxColumn.DataPropertyName = "Descripcion";
            descripciOnDataGridViewTextBoxColumn.HeaderText = "Descripcion";
            dgv.Columns.Add(descripciOnDataGridViewTextBoxColumn);
            descripciOnDataGridViewTextBoxColumn.Width = 300;

            int row = 0;

            // A null list leaves an empty grid with headers only.
            if (_listDivisas != null)
            {
                foreach (Divisas obj in _listDivisas)
                {
                    dgv.Rows.Add();
                    // Row index follows list order, and the Tag keeps the whole entity for later
                    // update, delete or select.
                    dgv.Rows[row].Tag = obj;

                    int column = 0;

                    dgv[column++, row].Value = obj.ID;
                    dgv[column++, row].Value = obj.Descripcion;

                    row++;
                }
            }
        }

        /// <summary>
        /// Redimensionar la pantalla de acuerdo con el papa
        /// </summary>
        private void frmListDivisas_Resize(object sender, EventArgs e)
        {
            doResize();
        }

        /// <summary>
        /// Redimencionar los objetos de la forma
        /// </summary>
        private void doResize()
        {
                // The grid sits 5 px below the search box. With a 20 px text box, Top = 70 + 20 +
                // 5 = 95. A form 458 px high gives a grid Height of 458 - 150 = 308.
                dgv.Top  = 70 + txtBuscar.Height + 5;
                dgv.Left = 15;
                dgv.Height = this.Height - 150;
                dgv.Width  = this.Width  - 35;

                // The box leaves room for the button plus 50 px. With a form 505 px wide, the grid
                // is 470 wide, the box is 470 - 93 - 50 = 327, and the button Left is 15 + 327 +
                // 30 = 372. The button then ends at 465, 20 px short of the grid's right edge at
                // 485.
                txtBuscar.Width = dgv.Width - btnBuscar.Width - 50;
                txtBuscar.Top = 70;
                txtBuscar.Left = 15;
                
                btnBuscar.Top = 70;
                btnBuscar.Left = txtBuscar.Left + txtBuscar.Width + 30; 

                lblDescripcion.Top= 55;
                lblDescripcion.Left = 15;

                lblShort.Top = this.Height - 45;
                // The shortcut hint is centred horizontally on the form's outer width.
                lblShort.Left = (this.Width / 2) - (lblShort.Width / 2);
        }

        /// <summary>
        /// Manejar la carga de la forma
        /// </summary>
        private void frmListDivisas_Load(object sender, EventArgs e)
        {
            // The data access object is only created here, and every handler that queries through
            // _DivisasDA relies on Load having run first.
            _DivisasDA = SqlFactoryDA.getDivisasDA();

            _listDivisas = _DivisasDA.selectAll();
            llenarGrilla(_listDivisas);

            doResize();

            // A form opened without setParent leaves _paramMode at the enum's default value, and
            // this check and the key handling go by that value.
            if (_paramMode == CRUD.MAINTENANCE)
            {
                // In maintenance mode the select button is removed, and Enter and double click
                // open the update dialog instead.
                toolStripMenu.Items.Remove(toolStripMenu.Items["strBtnSelect"]);
            }
        }

        /// <summary>
        /// Establecer la fila al hacer clic derecho
        /// </summary>
        private void dgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            CellMouseClick(e, (DataGridView)sender);
        }

        /// <summary>
        /// Opcion de menu para insertar un objeto
        /// </summary>
        private void btnAgregar_Click(object sender, EventArgs e)
        {
            frmInsert();
        }

        /// <summary>
        /// Insertar un registro
        /// </summary>
        public int frmInsert()
        {
            frmDivisas _frmDivisas = new frmDivisas();
            _frmDivisas.setParent(this, CRUD.INSERT);

            _frmDivisas.ShowDialog();

            // The dialog gets this form as its parent, and the grid is reloaded only if it called
            // cancel(false) on this form. _isCancel is never reset here, so the value left by the
            // previous dialog or selection still counts.
            if (!isCancel())
            {
                _listDivisas = _DivisasDA.selectAll();
                llenarGrilla(_listDivisas);
            }

            return 0;
        }

       

        /// <summary>
        /// Opcion de menu para actualizar objetos
        /// </summary>
        private void btnModificar_Click(object sender, EventArgs e)
        {
            frmUpdate();
        }

        /// <summary>
        /// Opcion de menu para actualizar objetos
        /// </summary>
        public int frmUpdate()
        {
            // Recibir el objeto seleccionado
            _selectedObject = getTagFromSelectedRow();

            // Validar que no sea null
            if (_selectedObject != null)
            {
                // Hacer el update
                frmDivisas _frmDivisas = new frmDivisas();
                // _selectedObject is set just before this, so while the dialog is open
                // getSelectedObject returns the row's Divisas being edited.
                _frmDivisas.setParent(this, CRUD.UPDATE);

                // Abrir la forma
                _frmDivisas.ShowDialog();

                // Recargar la grilla
                _listDivisas = _DivisasDA.selectAll();
                llenarGrilla(_listDivisas);
            }
            return 0;
        }
        /// <summary>
        /// Opcion de menu para eliminar objetos
        /// </summary>
        private void btnEliminar_Click(object sender, EventArgs e)
        {
            frmDelete();
        }

        /// <summary>
        /// Opcion de menu para eliminar objetos
        /// </summary>
        public void frmDelete()
        {
            // Recibir el objeto seleccionado
            _selectedObject = getTagFromSelectedRow();

            // Validar si no es null
            if (_selectedObject != null)
            {
                // Hacer el borrado
                frmDivisas _frmDivisas = new frmDivisas();
                _frmDivisas.setParent(this, CRUD.DELETE);

                // Abrir la forma
                _frmDivisas.ShowDialog();

                // Recargar la grilla
                _listDivisas = _DivisasDA.selectAll();
                llenarGrilla(_listDivisas);
            }
        }

        /// <summary>
        /// Opcion de menu para seleccionar objetos
        /// </summary>
        public void frmSelect()
        {
            // Recibir el objeto seleccionado
            _selectedObject = getTagFromSelectedRow();

            // Validar si no es null
            if (_selectedObject != null)
            {
                // Colocar el objeto seleccionado
                if (_parent != null)
                {
                    // The chosen Divisas is handed to the caller before closing. cancel(false)
                    // then marks the close as a real choice, while frmClose reports cancel(true).
                    _parent.setSelectedObject(_selectedObject);
                }

                // Cancelar
                if (_parent != null) _parent.cancel(false);

                // Cerrar el formulario
                this.Close();
            }
        }

        /// <summary>
        /// Opcion salida del formulario
        /// </summary>
        public void frmClose()
        {
            // cancelar
            if (_parent != null) _parent.cancel(true);

            // Cerrar el formulario
            this.Close();
        }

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
            // A double click on the column header has RowIndex -1 and is ignored.
            if (e.RowIndex < 0)
            {
                return;
            }

            switch (_paramMode)
            {
                case CRUD.MAINTENANCE:
                    frmUpdate();
                    break;
              
                case CRUD.SELECT:
                    frmSelect();
                    break;
                
                // Every mode other than MAINTENANCE selects, including INSERT, UPDATE and DELETE.
                default:
                    frmSelect();
                    break;
            }
        }

        private void frmListDivisas_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // The form has KeyPreview set, so it sees these keys before the focused control,
                // including while typing in txtBuscar.
                case Keys.Return: //ENTER
                    switch (_paramMode)
                    {
                        case CRUD.MAINTENANCE:
                            frmUpdate();
                            break;
                           
                        case CRUD.SELECT:
                            frmSelect();
                            break;
                        
                        default:
                            frmSelect();
                            break;
                    }
                    // Marking the key as handled keeps the focused control from also acting on it.
                    e.Handled = true;
                    break;

                case Keys.Escape: //ESC
                    frmClose();
                    e.Handled = true;
                    break;
                
                case Keys.F6:
                    frmUpdate();
                    e.Handled = true;
                    break;
                
                case Keys.Delete:
                    if (txtBuscar.Focused) break;
                    frmDelete();
                    e.Handled = true;
                    break;
                
                case Keys.Insert:
                    frmInsert();
                    e.Handled = true;
                    break;
            }
        }

        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            // The same text is passed as both search arguments, and each keystroke runs a new
            // query and rebuilds the grid.
            _listDivisas = _DivisasDA.searchBy(txtBuscar.Text, txtBuscar.Text);
            llenarGrilla(_listDivisas);
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            _listDivisas = _DivisasDA.searchBy(txtBuscar.Text, txtBuscar.Text);
            llenarGrilla(_listDivisas);
        }
    }
}
