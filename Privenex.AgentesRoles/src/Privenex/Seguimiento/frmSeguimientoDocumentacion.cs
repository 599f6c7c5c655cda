/*
 * A Windows Forms screen that shows, in a tabbed grid, the documents linked to a parent record and
 * gates its buttons by the user's profile permissions. A host first hands over the parent and the
 * edit mode through setFormParent. frmRefresh then queries SeguimientoDocumentosDA.SelectBy with
 * that parent and rebuilds the grid, storing each entity in its row's Tag so selection helpers can
 * read it back. On load, system parameters decide which tab pages remain. The permission module is
 * chosen by whether the form is docked in tabs, so setDockInTabs should run before setPermisos or
 * any button click.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Privenex.DAO.Seguimiento;
using Privenex.DAO.Seguimiento.Entities;
using TalsaNia.Dao;
using log4net;
using Privenex.Util;
using Privenex.Util.Crud;
using Privenex.AgentesRoles.Frm;
using System.Diagnostics;


namespace Privenex.Seguimiento
{
    public partial class frmSeguimientoDocumentacion : Form, ICRUD, IFormTab
    {
        public string carpeta;
        /// <summary>
        /// Holds the parent's ID, copied once in setFormParent.
        /// </summary>
        private int _id;
        /// <summary>
        /// Returned by getID and set only through setIndex; it stays -1 until the host sets it.
        /// </summary>
        private int _index = -1;
        /// <summary>
        /// Returned by getID2 and starts at -1.
        /// </summary>
        private int _index2 = -1;
        /// <summary>
        /// Set together with _modo in setFormParent and passed to SelectBy, so it must be set
        /// before any refresh.
        /// </summary>
        private ICRUD _formParent;
        private CRUD _modo;
        /// <summary>
        /// Holds the value given to setRet for the host to read back with getRet; it stays -1 until
        /// then.
        /// </summary>
        private int _value = -1;
        private Form _frmTabs = null;
        /// <summary>
        /// Switches getIdModulo between the documents module code and the agenda module code.
        /// </summary>
        private bool _DockInTabs = false; 
        private bool _cancel = false;
        private string nroOficColorGrid = "";
        private SeguimientoEstado4 _SeguimientoEstado4 = new SeguimientoEstado4();
        private SeguimientoEstado1 _SeguimientoEstado1 = null;
        private SeguimientoOperaciones _SeguimientoOperaciones = null;
        private int cont = 0;

        #region Implementacion de interface IFormTab
        public Form FrmTabs
        {
            get { return _frmTabs; }
            set { _frmTabs = value; }
        }
        #endregion

        /// <summary>
        /// True when either parameter flag is anything other than exactly 1. With AutoArchivoEnable
        /// 1 and DocumentosEnable 0 it is true; with both at 1 it is false.
        /// </summary>
        public bool solapaAdjuntable()
        {
            return (ParametrosDA.Parametro.AutoArchivoEnable != 1 ||
                ParametrosDA.Parametro.DocumentosEnable != 1);
        }

        public void setDockInTabs(bool value) { _DockInTabs = value; }

        public void setRet(int ret) { _value = ret; }

        public int getRet() { return _value; }

        public void setIndex(int value) { _index = value; }

        /// <summary>
        /// Calls f.getID() at once, so f must not be null.
        /// </summary>
        public void setFormParent(ICRUD f, CRUD modo)
        {
            _formParent = f;
            _modo = modo;
            _id = f.getID();
        }

        public bool getCancel() { return _cancel; }

        public void setCancel(bool cancel) { _cancel = cancel; }

        public int getID() { return _index; }

        public int getID2() { return _index2; }

        public void frmResize() { }

        public int getIdModulo()
        {
            if (_DockInTabs)
                return (int)CodigoModulos.PERMISOS_OPERACIONES_DOCUMENTOS;
            else
                return (int)CodigoModulos._104_PERMISOS_AGENDA;
        }

        /// <summary>
        /// Every flag is compared with the string "1", so any other value, null included, counts as
        /// denied. A missing profile, or Autorizacion or Consulta not "1", shows a message and
        /// closes the form. The later checks still run after Close is called. A denied Modificacion
        /// disables the PDF button.
        /// </summary>
        public void setPermisos()
        {
            TalsaNia.Dao.AccesosPerfiles ap = Factory.getAccesosPerfilesPorModulo(getIdModulo());
            if (ap != null)
            {
                if (ap.Autorizacion != "1")
                {
                    MessageBox.Show("No tiene permiso para ingresar en el modulo", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Close();
                }
                else
                {
                    if (ap.Consulta != "1")
                    {
                        MessageBox.Show("No tiene permiso para consultas en el modulo", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.Close();
                    }
                    if (ap.Alta != "1")
                    {

                    }

                    if (ap.Baja != "1")
                    {

                    }

                    if (ap.Modificacion != "1")
                    {
                        btnPdfOficializacion.Enabled = false;
                    }
                }
            }
            else
            {
                MessageBox.Show("No tiene permiso para ingresar en el modulo", "Seguimiento", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                this.Close();
            }
        }

        public frmSeguimientoDocumentacion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Tabs are removed only when a flag is exactly 0, while solapaAdjuntable tests for "not
        /// 1". A flag of 2 therefore keeps its tab here, yet makes solapaAdjuntable return true.
        /// </summary>
        private void frmSeguimientoDocumentacion_Load(object sender, EventArgs e)
        {

            if (ParametrosDA.Parametro.DocumentosEnable == 0)
            {
                tabDocumentacion.TabPages.Remove(tabDocumentacion.TabPages["tpDocumentos"]);
            }

            if (ParametrosDA.Parametro.AutoArchivoEnable == 0)
            {
                tabDocumentacion.TabPages.Remove(tabDocumentacion.TabPages["tpSeti"]);
            }

            switch (_modo)
            {
                case CRUD.INSERTAR:
                case CRUD.MODIFICAR:
                    if (_modo == CRUD.INSERTAR)
                    {
                    }
                    else
                    {
                    }
                    break;
                case CRUD.NONE:
                    break;
            }
        }

        public void frmLoad()
        {
        }
        private void llenarGrillaF3101()
        {
        }

        /// <summary>
        /// Fetches the parent's documents and renders them into the documents grid.
        /// </summary>
        private void llenarGrillaDocumentos()
        {
            List<SeguimientoDocumentos> _listSeguimientoDocumentos = SeguimientoDocumentosDA.SelectBy(
                _formParent);
            llenarGrillaDocumentos(_listSeguimientoDocumentos, dgvSeguimientoDocumentos);
        }

        /// <summary>
        /// Rebuilds the grid from scratch on every call, so repeated refreshes never stack
        /// duplicate columns.
        /// </summary>
        private void llenarGrillaDocumentos(List<SeguimientoDocumentos> _listSeguimientoDocumentos, DataGridView dgv)
        {
            //cambio titulo pestaña
            TabPage tpDocumentos = tabDocumentacion.TabPages["tpDocumentos"];
            // The tab lookup is by key and gives null when Load removed the page, in which case
            // the title is skipped. A null list is shown as "Documentos (0)" with an empty grid.
            if (tpDocumentos != null)
                tpDocumentos.Text = "Documentos (" + (_listSeguimientoDocumentos != null ? _listSeguimientoDocumentos.Count : 0).ToString() + ")";

            dgv.Rows.Clear();
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;


            DataGridViewColumn column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = "Archivo";
            column.HeaderText = "Archivo";
            dgv.Columns.Add(column);
            column.Width = 600;


            column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = "Descripcion";
            column.HeaderText = "Descripcion";
            dgv.Columns.Add(column);
            column.Width = 400;

            // y is the index of the row just added. Rows are appended in list order, so it matches
            // each new row.
            int y = 0;
            if (_listSeguimientoDocumentos != null)
            {
                foreach (SeguimientoDocumentos s in _listSeguimientoDocumentos)
                {
                    dgv.Rows.Add();
                    // The entity kept in Tag is what getTagFromSelectedRowDocumentos later casts
                    // back.
                    dgv.Rows[y].Tag = s;
                    int x = 0;

                    // The order of the x++ writes must match the order in which the columns were
                    // added: Nombre goes to the Archivo column and Descripcion to the Descripcion
                    // column.
                    dgv[x++, y].Value = s.Nombre;
                    dgv[x++, y].Value = s.Descripcion;
                    y++;
                }
            }
        }


        private void dgvAutoArchivo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        { }
        private void showMsgEstado(int id)
        {
        }

        private void btnPdfOficializacion_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Decides by keyboard focus. When neither grid has focus, for example once a toolbar
        /// button takes it, the result is null.
        /// </summary>
        private DataGridView getGridSelected()
        {
            if (dgvAutoArchivo.Focused)
                return dgvAutoArchivo;
            if (dgvSeguimientoDocumentos.Focused)
                return dgvSeguimientoDocumentos;
            return null;
        }

        /// <summary>
        /// Gives the Tag of the row holding the current cell, or null for a null grid or a grid
        /// with no rows.
        /// </summary>
        private object getTagFromSelectedRow(DataGridView dgv)
        {
            if (dgv != null)
            {
                if (dgv.RowCount > 0)
                {
                    DataGridViewCell c = dgv.CurrentCell;
                    return dgv.Rows[c.RowIndex].Tag;
                }
                else
                    return null;
            }
            else
                return null;
        }

        /// <summary>
        /// The designer sets KeyPreview, so the form sees Enter before the focused control does.
        /// Setting Handled stops further processing of the key.
        /// </summary>
        private void frmSeguimientoDocumentacion_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    frmEnter();
                    e.Handled = true;
                    break;
            }
        }

        private void frmEnter()
        {
        }

        /// <summary>
        /// UseShellExecute makes the OS open the file with its associated application. A path that
        /// does not exist only shows an error message.
        /// </summary>
        private void openFile(string fullPath)
        {
            if (File.Exists(fullPath))
            {
                Process p = new Process();
                p.StartInfo.UseShellExecute = true;
                p.StartInfo.FileName = fullPath;
                p.Start();
            }
            else
            {
                MessageBox.Show("No se puedo acceder al pdf almacenado. ",
                    "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private bool estaSeleccionadoUnArchivo()
        {
            return true;
        }

        /// <summary>
        /// Unlike getTagFromSelectedRow, this also returns null when there is no current cell. The
        /// cast holds for rows filled by llenarGrillaDocumentos, whose Tags are
        /// SeguimientoDocumentos.
        /// </summary>
        private SeguimientoDocumentos getTagFromSelectedRowDocumentos()
        {
            DataGridView dgv = dgvSeguimientoDocumentos;
            if (dgv != null)
            {
                if (dgv.RowCount > 0)
                {
                    DataGridViewCell c = dgv.CurrentCell;
                    if (c != null)
                    {
                        object oReturn = dgv.Rows[c.RowIndex].Tag;
                        return (SeguimientoDocumentos)oReturn;
                    }
                    else
                        return null;

                }
                else
                    return null;
            }
            else
                return null;
        }

        public int frmUpdateDocumentos() { return 0; }

        public int frmInsertDocumentos() { return 0; }

        private void btnAgregar_Click(object sender, EventArgs e)
        { }
                    
        public void frmClean()
        {
                  
        }

        /// <summary>
        /// The profile is fetched again on each click, so a permission change takes effect without
        /// reopening the form. This button checks Alta.
        /// </summary>
        private void BtnIntervencionNuevo_Click(object sender, EventArgs e)
        {
            if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Alta == "1")
            {
                frmInsertDocumentos();
            }
            else
                MessageBox.Show("No posee permisos de modificación en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// RowIndex is -1 for the column header, so double-clicking a header does nothing.
        /// </summary>
        private void dgvSeguimientoIntervenciones_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                frmEnter();
        }

        /// <summary>
        /// Gated on the Modificacion flag of the current module's profile.
        /// </summary>
        private void BtnCertificacionModificar_Click(object sender, EventArgs e)
        {
            if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Modificacion == "1")
            {
                frmUpdateDocumentos();
            }
            else
                MessageBox.Show("No posee permisos de modificación en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Refills both grids. The documents query depends on setFormParent having run first.
        /// </summary>
        public void frmRefresh()
        {
            llenarGrillaF3101();
            llenarGrillaDocumentos();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            
        }

        public void frmDeleteDocumentos()
        {
            

        }

        /// <summary>
        /// Gated on the Baja flag of the current module's profile.
        /// </summary>
        private void BtnCertificacionBorrar_Click(object sender, EventArgs e)
        {
            if (Factory.getAccesosPerfilesPorModulo(getIdModulo()).Baja == "1")
            {
                frmDeleteDocumentos();
            }
            else
                MessageBox.Show("No posee permisos de modificación en el módulo seleccionado.", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

        }

        private void button2_Click(object sender, EventArgs e)
        {
        }
    }
}
