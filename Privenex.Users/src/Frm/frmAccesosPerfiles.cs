/*
 * Drives a single-record form for a profile's access rights, with one module combo and six check
 * boxes, whose behaviour is picked by the CRUD mode the caller passes to setParent. On load the
 * form fills the module combo, enables the ribbon buttons for that mode, then reads or builds the
 * record through the data methods defined in the designer partial. Saving through the ribbon, F11,
 * Insert or Delete goes to frmEnter, which dispatches on the same mode. Results go back through
 * the IParameters interface: the edited record is stored as the selected object, and the parent's
 * cancel flag is cleared.
 */
using System;
using System.Windows.Forms;
using Privenex.Util.Log;
using TalsaNia.Dao.Helper;
using TalsaNia.Dao;

namespace Privenex.Users.Frm
{
    public partial class frmAccesosPerfiles : Form, Privenex.Util.Crud.IParameters
    {
        /// <summary>
        /// Set only through cancel(), which other forms call on this one when it acts as their
        /// parent; this form writes its own outcome to the parent's flag instead.
        /// </summary>
        private bool _isCancel = false;
        public void setSelectedObject(Object value) { _selectedObject = value; }
        public Object getSelectedObject() { return _selectedObject; }
        public void setParameters(Privenex.Util.Crud.Parameters value) { _param = value; }
        public Privenex.Util.Crud.Parameters getParameters() { return _param; }
        /// <summary>
        /// Must be called after construction and before the form is shown, because the Load handler
        /// reads _paramMode and frmLoad reads _parent.
        /// </summary>
        public void setParent(Privenex.Util.Crud.IParameters parent, Privenex.Util.Crud.CRUD paramMode) { _parent = parent; _paramMode = paramMode; }
        public Privenex.Util.Crud.IParameters getParent() { return _parent; }
        public bool isCancel() { return _isCancel; }
        public void cancel(bool value) { _isCancel = value; }
        private Privenex.Util.Crud.IParameters _parent = null;
        private Privenex.Util.Crud.Parameters _param = null;
        /// <summary>
        /// frmUpdate stores the updated record here so the caller can read it after the form
        /// closes; strBtnSelect stores a newly built, unsaved record here.
        /// </summary>
        private Object _selectedObject = null;
        /// <summary>
        /// Left at the enum's default until setParent assigns it, so a form shown without setParent
        /// takes whichever case matches that default.
        /// </summary>
        private Privenex.Util.Crud.CRUD _paramMode;

        private System.Windows.Forms.ComboBox cboModuloID;
        private System.Windows.Forms.Label lblModuloID;
        private System.Windows.Forms.CheckBox chkModuloAcceso;
        private System.Windows.Forms.CheckBox chkAlta;
        private System.Windows.Forms.CheckBox chkModificacion;
        private System.Windows.Forms.CheckBox chkBaja;
        private System.Windows.Forms.CheckBox chkConsulta;
        private System.Windows.Forms.CheckBox chkAutorizacion;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.Utils.ImageCollection imageCollection2;
        private DevExpress.XtraBars.BarButtonItem btiLista;
        private DevExpress.XtraBars.BarButtonItem btiGuardar;
        private DevExpress.XtraBars.BarButtonItem btiGuardarSalir;
        private DevExpress.XtraBars.BarButtonItem briCerrar;
        private DevExpress.XtraBars.BarButtonItem btiEliminar;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpAduana;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgUsuarioPrincipal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgUsuarioAdmin;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgVentana;
        #region Crud Operations------------------------------Toolbar-------------------------------------------
        /**
         * Evaluar que botones del toolbar seran habilitados a la ventana
         */
        #region Toolbard
        private bool isToolBar(Privenex.Util.Crud.eToolBar _toolbar, Privenex.Util.Crud.eToolBar value){return (_toolbar & value) == value;}

        /**
         * Habilitar botones del toolbar
         */
        protected void enableToolbar()
        {
            // Only btiLista, btiGuardar, btiGuardarSalir and btiEliminar change here; briCerrar
            // stays enabled in every mode.
            switch (_paramMode)
            {
                case Privenex.Util.Crud.CRUD.SELECT: PrepararPantallaVisualizacion(); break;
                case Privenex.Util.Crud.CRUD.INSERT: PrepararPantallaNuevoRegistro(); break;
                case Privenex.Util.Crud.CRUD.UPDATE: PrepararPantallaEdicion(); break;
                case Privenex.Util.Crud.CRUD.DELETE: PrepararPantallaEliminacion(); break;
            }
        }

        public void PrepararPantallaEliminacion()
        {
            btiEliminar.Enabled = true;
            btiGuardar.Enabled = false;
            btiGuardarSalir.Enabled = false;
            btiLista.Enabled = true;
        }

        public void PrepararPantallaVisualizacion()
        {
            btiEliminar.Enabled = false;
            btiGuardar.Enabled = false;
            btiGuardarSalir.Enabled = false;
            btiLista.Enabled = true;
        }

        public void PrepararPantallaEdicion()
        {
            btiEliminar.Enabled = false;
            btiGuardar.Enabled = true;
            btiGuardarSalir.Enabled = true;
            btiLista.Enabled = true;
        }

        public void PrepararPantallaNuevoRegistro()
        {
            btiEliminar.Enabled = false;
            btiGuardar.Enabled = true;
            btiGuardarSalir.Enabled = true;
            btiLista.Enabled = true;
        }
        #endregion Toolbard

        /**
         * Agregar titulo a la barra de titulo de la ventana 
         */
        private void setTitulo()
        {
            switch (_paramMode)
            {
                case Privenex.Util.Crud.CRUD.SELECT: break;
                case Privenex.Util.Crud.CRUD.INSERT: break;
                case Privenex.Util.Crud.CRUD.UPDATE: break;
                case Privenex.Util.Crud.CRUD.DELETE: break;
            }
        }
        #endregion Crud Operations
        /// <summary>
        /// InitializeComponent wires every event handler, but the mode-dependent work waits for the
        /// Load event, so setParent can still be called after this constructor returns.
        /// </summary>
        public frmAccesosPerfiles()
        {
            InitializeComponent();
        }

        private void frmAccesosPerfiles_Load(object sender, EventArgs e)
        {
            //Llenar combo de catalogo
            LoadCombos();
            //Habilitar botones del toolbar
            enableToolbar();
            //Le aplica el evento enter a todos los controles
            HelperVistas.SetFocus(this.Controls);
            //Le suma el evento enter a todos los controles
            HelperVistas.SetEnterEventAllControl(this.Controls);
            //Pone un nombre a la barra de titulo
            setTitulo();
            // These are already hidden by the designer; hiding them again leaves the ribbon and
            // the keyboard as the only ways to act.
            btnInsert.Visible = false;
            btnDelete.Visible = false;
            btnUpdate.Visible = false;
            switch (_paramMode)
            {
                // SELECT only points the combo at the record's module and clears all six boxes; it
                // does not read the stored flags.
                case Privenex.Util.Crud.CRUD.SELECT:
                    frmLoadFrom();
                    break;
                case Privenex.Util.Crud.CRUD.INSERT:
                    // In INSERT mode the form opens blank, so this only builds an object from the
                    // empty controls; the result is discarded.
                    frmInsert();
                    break;
                case Privenex.Util.Crud.CRUD.UPDATE:
                    frmLoad();
                    break;
                case Privenex.Util.Crud.CRUD.DELETE:
                    frmLoad();
                    break;
            }
        }

        private void strBtnInsert_Click(object sender, EventArgs e)
        {
            // Keeps the unsaved object built from the controls in the shared field that frmUpdate
            // and frmDelete also use.
            _AccesosPerfiles = frmInsert();
            Close();
        }

        private void strBtnDelete_Click(object sender, EventArgs e)
        {
            frmDelete();
            Close();
        }

        private void strBtnOpen_Click(object sender, EventArgs e)
        {
            frmUpdate();
            Close();
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            frmInsert();
            Close();
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            frmLoad();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            frmUpdate();
            Close();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            frmDelete();
            Close();
        }

        public void frmClose()
        {
            // Without a parent, Escape and the Cerrar button leave the form open, because Close is
            // reached only inside this check.
            if (_parent != null)
            {
                _parent.cancel(true);
                Close();
            }
        }


        /**
         * Manejar el evento teclepa abajo del form
         *  para manejar los eventos enter,insert, delete y escape
         */
        private void frmAccesosPerfiles_KeyDown(object sender, KeyEventArgs e)
        {
            // Works because the designer sets KeyPreview, so the form sees these keys before the
            // focused control does; Insert, Delete and F11 all go to frmEnter, so the mode and not
            // the key decides the action.
            switch (e.KeyCode)
            {
                case Keys.Escape: e.Handled = true; frmClose(); break;
                case Keys.Insert: e.Handled = true; frmEnter(); break;
                case Keys.Delete: e.Handled = true; frmEnter(); break;
                case Keys.F11: e.Handled = true; frmEnter(); break;
            }
        }

        private void strBtnSalir_Click(object sender, EventArgs e)
        {
            frmClose();
        }

        private void strBtnUpdate_Click(object sender, EventArgs e)
        {
            frmUpdate();
            Close();
        }

        /**
         * Procesa la opcion de grabar o actualizar registros depende de
         * el parametro de llamada si es insertar o actualizar
         */
        public void frmEnter()
        {
            switch (_paramMode)
            {
                case Privenex.Util.Crud.CRUD.INSERT:
                    if (frmInsert() != null){
                        _parent.cancel(false);
                        Close();
                    }
                    break;

                case Privenex.Util.Crud.CRUD.UPDATE:
                    // frmUpdate returns 1 on every path, including its catch block, so this test
                    // always passes and the form closes even after an error message.
                    if (frmUpdate() >= 0){
                        _parent.cancel(false);
                        Close();
                    }
                    break;

                // Deletes with the Generadorid of the record loaded by frmLoad in DELETE mode,
                // then closes whether or not the delete raised an error.
                case Privenex.Util.Crud.CRUD.DELETE:
                    frmDelete();
                    _parent.cancel(false);
                    Close();
                    break;

                case Privenex.Util.Crud.CRUD.SELECT:
                    // Here Close runs before the parent's flag is cleared, the reverse of the
                    // INSERT branch.
                    if (frmInsert() != null) {
                        Close();
                        _parent.cancel(false);
                    }                    
                    break;

            }
        }

        private void strBtnSelect_Click(object sender, EventArgs e)
        {
            setSelectedObject(frmInsert());
            Close();
        }

        private void chkModuloAcceso_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkAutorizacion_CheckedChanged(object sender, EventArgs e)
        {
            doChecked();
        }

        private void chkConsulta_CheckedChanged(object sender, EventArgs e)
        {
            doChecked();
        }

        /// <summary>
        /// Sets up a chain: Consulta is editable only while Autorizacion is checked, and the other
        /// four boxes only while both are checked. Example: Autorizacion checked and Consulta
        /// unchecked leaves Consulta enabled and Alta, Modificacion, Baja and ModuloAcceso
        /// disabled. Disabling a box keeps its Checked value, so frmUpdate still saves it. The rule
        /// runs only on a CheckedChanged event, so a record loaded with both boxes false leaves
        /// every box enabled.
        /// </summary>
        private void doChecked()
        {
            chkConsulta.Enabled = chkAutorizacion.Checked;
            chkModuloAcceso.Enabled = chkAlta.Enabled = chkModificacion.Enabled = chkBaja.Enabled = chkAutorizacion.Checked && chkConsulta.Checked;
        }

        private void btiGuardar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmEnter();
        }

        private void briCerrar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.frmClose();
        }

        private void btiEliminar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Unlike frmEnter, this does not go through the mode switch, so it deletes whenever
            // the button is enabled, which enableToolbar allows only in DELETE mode.
            frmDelete();
            Close();
        }
    }
}
