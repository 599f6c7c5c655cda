/*
 * A Windows form that creates, duplicates, edits, views or deletes one user record together with
 * its per-module permission rows. The caller sets a CRUD mode through setParent before showing it.
 * On load the form fills the level and group combos and sets the ribbon buttons for that mode. It
 * then builds _dicAccesosPerfiles, keyed by module id, from the database, from a copy of another
 * user's rows, or with every flag "1" for every module, and draws it with llenarGrilla. Each grid
 * row's Tag is the same AccesosPerfiles instance held in the dictionary, so flag toggles made by
 * cell clicks are what frmInsert or frmUpdate later write. frmEnter, reached by F11 or Guardar,
 * picks insert, update or delete by mode, and these report back through the parent's
 * cancel(false).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TalsaNia.Dao;
using Privenex.Util.Crud;
using TalsaNia.Dao.Helper;
using Privenex.Util.Log;
using Privenex.DAO.Seguimiento.Entities;

namespace Privenex.Users.Frm
{
    #region frmUsuarios methods
    /// <summary>
    /// Form de Usuarios
    /// </summary>
    public partial class frmUsuarios : Form, IParameters
    {
        /// <summary>
        /// External dataset for CRUD mode.
        /// </summary>
        private Usuarios _Usuarios = null;

        /// <summary>
        /// Permission rows keyed by ModuloID. loadModulos, loadCloneModulos or loadNewModulos
        /// replace it wholesale, and llenarGrilla, frmInsert, frmUpdate and frmDelete read it.
        /// Dictionary.Add throws ArgumentException if two rows share a ModuloID.
        /// </summary>
        private Dictionary<decimal ,AccesosPerfiles> _dicAccesosPerfiles = null;        
        /// <summary>
        /// Set by child forms through cancel(bool); frmUpdateAccesosPerfiles reads it after its
        /// child dialog closes to decide whether to copy the child's result.
        /// </summary>
        private bool _isCancel = false;
        /// <summary>
        /// Calling form. Load reads its selected object in every mode except insertar, and the save
        /// paths call its cancel method, so it has to be supplied through setParent before the form
        /// is shown.
        /// </summary>
        private IParameters _parent = null;
        private Parameters _param = null;
        /// <summary>
        /// frmUpdateAccesosPerfiles overwrites this with the AccesosPerfiles of the current grid
        /// row before opening the child form, so any value stored earlier through setSelectedObject
        /// is replaced there.
        /// </summary>
        private object _selectedObject = null;
        /// <summary>
        /// Mode from setParent. enableToolbar, Load and frmEnter switch on it, and the grid edit
        /// actions check it; frmLoad changes it to insertar when no user is loaded.
        /// </summary>
        private CRUD _paramMode;

        /// <summary>
        /// Set selected object.
        /// </summary>
        /// <param name="value">Selected object</param>
        public void setSelectedObject(object value)
        {
            _selectedObject = value;
        }

        /// <summary>
        /// Get selected object.
        /// </summary>
        /// <returns>selected object</returns>
        public object getSelectedObject()
        {
            return _selectedObject;
        }

        /// <summary>
        /// Set the CRUD parameter object.
        /// </summary>
        /// <param name="value">Crud parameter object</param>
        public void setParameters(Parameters value)
        {
            _param = value;
        }

        /// <summary>
        /// Get the CRUD parameter object.
        /// </summary>
        /// <returns>CRUD parameter object</returns>
        public Parameters getParameters()
        {
            return _param;
        }

        /// <summary>
        /// Set parrent form to enable callback.
        /// </summary>
        /// <param name="parent">Parrent form</param>
        public void setParent(IParameters parent, CRUD paramMode)
        {
            _parent = parent;
            // Load and enableToolbar read this mode once when the form loads, so setParent must be
            // called before the form is shown.
            _paramMode = paramMode;
        }

        /// <summary>
        /// Get Parent object.
        /// </summary>
        /// <returns>Parent object</returns>
        public IParameters getParent()
        {
            return _parent;
        }

        /// <summary>
        /// Return true if cancelled by the user.
        /// </summary>
        /// <returns>True if cancelled.</returns>
        public bool isCancel()
        {
            return _isCancel;
        }

        /// <summary>
        /// Set cancelation value.
        /// </summary>
        /// <param name="value">New cancelation value.</param>
        public void cancel(bool value)
        {
            // Child forms opened by this form call this with false to signal that their result
            // should be applied.
            _isCancel = value;
        }

        /// <summary>
        /// Simple constructor.
        /// </summary>
        public frmUsuarios()
        {
            // Creates the controls and wires every event handler; nothing else may touch controls
            // before this runs.
            InitializeComponent();
        }

        /// <summary>
        /// Deshabilitar botones segun en que estado este el formulario CRUD.        
        /// </summary>
        protected void enableToolbar()
        {
            // Maps each mode to a ribbon state. Only borrar enables Eliminar; insertar, duplicar
            // and actualizar enable both Guardar items; every listed mode keeps Lista enabled. Any
            // other value leaves the initial state, with Guardar and Eliminar disabled.
            switch (_paramMode)
            {
                case CRUD.visualizar:
                    PrepararPantallaVisualizacion();
                    break;
                case CRUD.insertar:
                    PrepararPantallaNuevoRegistro();
                    break;
                case CRUD.actualizar:
                    PrepararPantallaEdicion();
                    break;
                case CRUD.borrar:
                    PrepararPantallaEliminacion();
                    break;
                // duplicar saves through frmInsert in frmEnter, so it gets the same button layout
                // as a new record.
                case CRUD.duplicar:
                    PrepararPantallaNuevoRegistro();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Delete mode: besides Lista, Eliminar is the only action left enabled; both save items
        /// are off.
        /// </summary>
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

        /// <summary>
        /// On form load event.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void frmUsuarios_Load(object sender, EventArgs e)
        {
            // The combos have to be filled before frmLoad runs, because frmLoad selects items by
            // matching their ToString text with FindStringExact. With empty combos the match
            // returns -1 and nothing is selected.
            LoadCombos();
            enableToolbar();

            HelperVistas.SetFocus(this.Controls);
            HelperVistas.SetEnterEventAllControl(this.Controls);
            // The plain buttons are hidden in every mode; actions are reached through the ribbon
            // items and the key handler instead.
            btnInsert.Visible = false;
            btnDelete.Visible = false;
            btnUpdate.Visible = false;
            switch (_paramMode)
            {
                // duplicar starts a new empty user but copies the permission rows of the parent's
                // selected user. frmLoad is not called, so the text fields start blank.
                case CRUD.duplicar:
                    UsuariosEx myUsuariosEx = _parent.getSelectedObject() as UsuariosEx;
                    // frmInsert builds its own Usuarios from the controls. This empty instance is
                    // what frmUpdateAccesosPerfiles passes to the child form under "Usuario".
                    _Usuarios = new Usuarios();
                    loadCloneModulos(myUsuariosEx);
                    llenarGrilla(dgvAccesosPerfiles, _dicAccesosPerfiles);
                    break;
                // insertar gives the new user one permission row for every module, with every flag
                // set to "1".
                case CRUD.insertar:
                    _Usuarios = new Usuarios();
                    loadNewModulos();
                    llenarGrilla(dgvAccesosPerfiles, _dicAccesosPerfiles);
                    break;
                // The parent's selected object must be a UsuariosEx; the 'as' cast gives null
                // otherwise and the next line would throw. The user is re-read by Generadorid, so
                // the form edits current database values rather than the list's copy.
                case CRUD.actualizar:
                    myUsuariosEx = _parent.getSelectedObject() as UsuariosEx;
                    _Usuarios = UsuariosDA.UsuariosSelectById(myUsuariosEx.Generadorid);

                    loadModulos();
                    llenarGrilla(dgvAccesosPerfiles, _dicAccesosPerfiles);
                    frmLoad();
                    break;
                // The order of frmLoad and loadModulos does not matter here, because frmLoad
                // touches only the controls and loadModulos touches only the dictionary.
                case CRUD.visualizar:
                    myUsuariosEx = _parent.getSelectedObject() as UsuariosEx;
                    _Usuarios = UsuariosDA.UsuariosSelectById(myUsuariosEx.Generadorid);
                    frmLoad();
                    loadModulos();
                    llenarGrilla(dgvAccesosPerfiles, _dicAccesosPerfiles);
                    break;
                case CRUD.borrar:
                    // Delete mode hides the edit-permissions button and disables the grid, so rows
                    // are shown read-only and cell clicks cannot flip flags.
                    btnModificarAccesosPerfiles.Visible = false;
                    myUsuariosEx = _parent.getSelectedObject() as UsuariosEx;
                    _Usuarios = UsuariosDA.UsuariosSelectById(myUsuariosEx.Generadorid);
                    frmLoad();
                    loadModulos();
                    llenarGrilla(dgvAccesosPerfiles, _dicAccesosPerfiles);
                    dgvAccesosPerfiles.Enabled = false;
                    break;
                default:
                    break;
            }         
        }

        /// <summary>
        /// Replaces the dictionary with the stored rows for the given user id, keyed by ModuloID.
        /// An empty result gives an empty dictionary and an empty grid.
        /// </summary>
        private void loadModulos(decimal idUsuario)
        {
            List<AccesosPerfiles> mylistAccesosPerfiles = AccesosPerfilesDA.SelectByUsuarioid(idUsuario);
            _dicAccesosPerfiles = new Dictionary<decimal, AccesosPerfiles>();
            foreach (AccesosPerfiles myAccesosPerfiles in mylistAccesosPerfiles)
            {
                _dicAccesosPerfiles.Add(myAccesosPerfiles.ModuloID, myAccesosPerfiles);
            }
    
        }

        private void loadModulos()
        {
            // Uses the loaded user's Generadorid, so _Usuarios must already be assigned; Load sets
            // it on the line before each call.
            loadModulos(_Usuarios.Generadorid);
            
        }

        /// <summary>
        /// Builds the duplicate's rows from another user's rows. The module id and all six flags
        /// are copied, and Creadopor is set to the session user from Factory.getUsuarios().
        /// </summary>
        private void loadCloneModulos(UsuariosEx userToClone)
        {
            List<AccesosPerfiles> mylistAccesosPerfiles = AccesosPerfilesDA.SelectByUsuarioid(userToClone.Generadorid);
            _dicAccesosPerfiles = new Dictionary<decimal, AccesosPerfiles>();
            foreach (AccesosPerfiles myAccesosPerfiles in mylistAccesosPerfiles)
            {
                // A fresh object is built instead of reusing the loaded one, so only the module id
                // and flags carry over. The source row's Generadorid and Usuarioid are not copied;
                // frmInsert later sets Usuarioid to the new user's id.
                AccesosPerfiles myAccesosPerfiles2 = new AccesosPerfiles();
                myAccesosPerfiles2.ModuloID = myAccesosPerfiles.ModuloID;
                myAccesosPerfiles2.Creadopor = Factory.getUsuarios().Usuarioid;                
                myAccesosPerfiles2.Modificacion = myAccesosPerfiles.Modificacion;
                myAccesosPerfiles2.Alta = myAccesosPerfiles.Alta;
                myAccesosPerfiles2.Autorizacion = myAccesosPerfiles.Autorizacion;
                myAccesosPerfiles2.Baja = myAccesosPerfiles.Baja;
                myAccesosPerfiles2.Consulta = myAccesosPerfiles.Consulta;
                myAccesosPerfiles2.ModuloAcceso = myAccesosPerfiles.ModuloAcceso;
                _dicAccesosPerfiles.Add(myAccesosPerfiles2.ModuloID, myAccesosPerfiles2);                
            }

        }

        /// <summary>
        /// One row per module returned by ModulosDA.SelectAll. For example, with modules 10, 11 and
        /// 12 the dictionary gets three entries, each with all six flags "1". The grid then shows
        /// five checked boxes per row, because ModuloAcceso has no column.
        /// </summary>
        private void loadNewModulos()
        {
            List<Modulos> mylistModulos = ModulosDA.SelectAll();
            _dicAccesosPerfiles = new Dictionary<decimal, AccesosPerfiles>();
            foreach (Modulos myModulos in mylistModulos)
            {
                AccesosPerfiles myAccesosPerfiles = new AccesosPerfiles();
                myAccesosPerfiles.ModuloID = myModulos.Id_Modulo;
                myAccesosPerfiles.Creadopor = Factory.getUsuarios().Usuarioid;
                myAccesosPerfiles.Modificacion = "1";
                myAccesosPerfiles.Alta = "1";
                myAccesosPerfiles.Autorizacion = "1";
                myAccesosPerfiles.Baja = "1";
                myAccesosPerfiles.Consulta = "1";
                myAccesosPerfiles.ModuloAcceso = "1";
                _dicAccesosPerfiles.Add(myAccesosPerfiles.ModuloID, myAccesosPerfiles);                               
            }

        }

        /// <summary>
        /// Insert.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void strBtnInsert_Click(object sender, EventArgs e)
        {
            // Closes only when frmInsert returns a positive id; a -1 from failed validation or an
            // error keeps the form open with its error marks.
            if (frmInsert() > 0)
                Close();
        }

        /// <summary>
        /// Delete.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void strBtnDelete_Click(object sender, EventArgs e)
        {
            // frmDelete reports its own errors and returns nothing, so the form closes whatever
            // the outcome.
            frmDelete();
            Close();
        }

        /// <summary>
        /// Open.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void strBtnOpen_Click(object sender, EventArgs e)
        {
            // Closes regardless of frmUpdate's return value.
            frmUpdate();
            Close();
        }

        /// <summary>
        /// Insert.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            frmInsert();
            Close();
        }

        /// <summary>
        /// Load secondary dataset.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Copies the loaded user's values back into the controls, discarding unsaved edits to
            // those fields.
            frmLoad();
        }

        /// <summary>
        /// Open.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void btnUpdate_Click(object sender, EventArgs e)

        {
            frmUpdate();
            Close();
        }

        /// <summary>
        /// Delete.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Close Form.
        /// </summary>
        public void frmClose()
        {
            // Marks the parent as cancelled so the caller knows nothing was saved. With no parent
            // the method does nothing, and the form stays open.
            if (_parent != null)
            {
                _parent.cancel(true);
                Close();
            }
        }

        /// <summary>
        /// Keydown event.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void frmUsuarios_KeyDown(object sender, KeyEventArgs e)
        {
            // The form has KeyPreview enabled, so these keys reach this handler before the focused
            // control.
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    {
                        // Enter is marked handled so the focused control does not act on it;
                        // saving is bound to F11.
                        e.Handled = true;
                        break;
                    }

                case Keys.Escape:
                    {
                        frmClose();
                        e.Handled = true;
                        break;
                    }

                // Insert acts only when the grid has focus, but it is consumed wherever focus is.
                case Keys.Insert:
                    if (dgvAccesosPerfiles.Focused)
                    {
                        frmInsertAccesosPerfiles();
                    }
                    e.Handled = true;
                    break;
                // Delete is left unhandled, so the focused control, such as a text box, still
                // receives it; records are deleted only through the ribbon item.
                case Keys.Delete:
                    break;
                // F11 does the same as the Guardar ribbon item.
                case Keys.F11:
                    frmEnter();
                    e.Handled = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Close.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void strBtnSalir_Click(object sender, EventArgs e)
        {
            frmClose();
        }

        /// <summary>
        /// Insert/Update.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void strBtnUpdate_Click(object sender, EventArgs e)
        {
            // Closes only when frmUpdate reports success (1); -1 keeps the form open.
            if (frmUpdate() > 0)
                Close();
        }

        /// <summary>
        /// Depending on the mode CRUD this Enter
        /// must perform the corresponding operation.
        /// </summary>
        public void frmEnter()
        {
            // duplicar and insertar both insert, because a duplicate is a new user. frmInsert
            // returns -1 on failed validation or a database error, which keeps the form open; any
            // id of zero or more closes it.
            switch (_paramMode)
            {
                case CRUD.duplicar:
                case CRUD.insertar:
                    {
                        if (frmInsert() >= 0)
                        {
                            _parent.cancel(false);
                            Close();
                        }

                        break;
                    }

                case CRUD.actualizar:
                    {
                        // frmUpdate returns 1 on success and -1 otherwise, so only success closes
                        // the form.
                        if (frmUpdate() >= 0)
                        {
                            _parent.cancel(false);
                            Close();
                        }
                        break;
                    }

                case CRUD.borrar:
                    {
                        // Delete always closes afterwards; frmDelete shows its own error message
                        // if something fails.
                        frmDelete();
                        Close();
                        break;
                    }

                // In visualizar, enableToolbar disables Guardar, so F11 is the way into this case.
                // It calls frmInsert with whatever the controls currently hold.
                case CRUD.visualizar:
                    {
                        if (frmInsert() >= 0)
                        {
                            Close();
                            _parent.cancel(false);
                        }
                        break;
                    }
            }
        }

        private void dgvAccesosPerfiles_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each validator sets a message on errorProvider1 when the field is empty and clears it
        /// otherwise. None sets e.Cancel, so focus can always leave the field. frmInsert and
        /// frmUpdate call them directly with null arguments, so they must never read sender or e.
        /// </summary>
        private void txtUsuarioNombre_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(txtUsuarioNombre.Text))
                errorProvider1.SetError(txtUsuarioNombre, "Error");
            else
                errorProvider1.SetError(txtUsuarioNombre, "");
        }

        /// <summary>
        /// Same rule for the password box: an empty text marks an error.
        /// </summary>
        private void txtUsuarioPassord_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(txtUsuarioPassord.Text))
                errorProvider1.SetError(txtUsuarioPassord, "Error");
            else
                errorProvider1.SetError(txtUsuarioPassord, "");
        }

        private void btnAgregarAccesosPerfiles_Click(object sender, EventArgs e)
        {
            frmInsertAccesosPerfiles();
        }

        private void frmInsertAccesosPerfiles()
        {
        }

        private void btnModificarAccesosPerfiles_Click(object sender, EventArgs e)
        {
            frmUpdateAccesosPerfiles();
        }

        /// <summary>
        /// Allowed only in actualizar and duplicar. Opens the child form for the current grid row
        /// and passes it this form as parent in actualizar mode, plus _Usuarios under "Usuario". If
        /// the child leaves this form's cancel flag false, its selected AccesosPerfiles is taken as
        /// the result.
        /// </summary>
        private void frmUpdateAccesosPerfiles()
        {
            if (_paramMode == CRUD.actualizar || _paramMode == CRUD.duplicar)
            {
                // Null when the grid has no rows, in which case no dialog opens.
                _selectedObject = getTagFromSelectedRow(dgvAccesosPerfiles);
                if (_selectedObject != null)
                {
                    frmAccesosPerfiles myFrmAccesosPerfiles = new frmAccesosPerfiles();
                    Parameters myParamterAccesosPerfiles = new Parameters();
                    myParamterAccesosPerfiles.addParam("Usuario", _Usuarios);
                    myFrmAccesosPerfiles.setParameters(myParamterAccesosPerfiles);
                    myFrmAccesosPerfiles.setParent(this, CRUD.actualizar);
                    myFrmAccesosPerfiles.ShowDialog();
                    if (isCancel() == false)
                    {
                        AccesosPerfiles myAccesosPerfiles = (AccesosPerfiles)myFrmAccesosPerfiles.getSelectedObject();
                        // The result is matched by ModuloID. A module not in the dictionary
                        // changes nothing. Only the six flags are copied; the entry's ModuloID,
                        // Creadopor and ids stay as they were.
                        if (_dicAccesosPerfiles.ContainsKey(myAccesosPerfiles.ModuloID))
                        {
                            _dicAccesosPerfiles[myAccesosPerfiles.ModuloID].Modificacion = myAccesosPerfiles.Modificacion;
                            _dicAccesosPerfiles[myAccesosPerfiles.ModuloID].ModuloAcceso = myAccesosPerfiles.ModuloAcceso;
                            _dicAccesosPerfiles[myAccesosPerfiles.ModuloID].Autorizacion = myAccesosPerfiles.Autorizacion;
                            _dicAccesosPerfiles[myAccesosPerfiles.ModuloID].Alta = myAccesosPerfiles.Alta;
                            _dicAccesosPerfiles[myAccesosPerfiles.ModuloID].Baja = myAccesosPerfiles.Baja;
                            _dicAccesosPerfiles[myAccesosPerfiles.ModuloID].Consulta = myAccesosPerfiles.Consulta;                                
                        }                        
                        // Rebuilds the whole grid so the check boxes show the copied flags.
                        llenarGrilla(dgvAccesosPerfiles, _dicAccesosPerfiles);
                    }
                }
            }
            else
            {
                MessageBox.Show("Programar");
            }
        }

        private void btnEliminarAccesosPerfiles_Click(object sender, EventArgs e)
        {
            frmDeleteAccesosPerfiles();
        }

        /// <summary>
        /// Allowed only in insertar. Removing the row's module from the dictionary means frmInsert
        /// will not create a permission row for it; nothing is deleted from the database.
        /// </summary>
        private void frmDeleteAccesosPerfiles()
        {
            if (_paramMode == CRUD.insertar)
            {
                AccesosPerfiles myAccesosPerfiles = getTagFromSelectedRow(dgvAccesosPerfiles);
                if (_dicAccesosPerfiles.ContainsKey(myAccesosPerfiles.ModuloID))
                {
                    _dicAccesosPerfiles.Remove(myAccesosPerfiles.ModuloID);
                }
                llenarGrilla(dgvAccesosPerfiles, _dicAccesosPerfiles);
            }
            else
            {
                MessageBox.Show("Programar");
            }
            
        }

        private void dgvAccesosPerfiles_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void txtUsuarioSmartID_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The user code must be non-empty; no other format is checked here.
            if (string.IsNullOrEmpty(txtUsuarioSmartID.Text))
                errorProvider1.SetError(txtUsuarioSmartID, "Debe ingresar un codigo de usuario.");
            else
                errorProvider1.SetError(txtUsuarioSmartID, "");
        }

        /// <summary>
        /// Two checks: empty text gets one message; non-empty text must also pass
        /// HelperValidation.isValidEmail, or it gets a format message.
        /// </summary>
        private void txtEmail_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(txtEmail.Text))
                errorProvider1.SetError(txtEmail, "Debe ingresar el e-Mail del usuario.");
            else
            {
                if (HelperValidation.isValidEmail(txtEmail.Text))
                {
                    errorProvider1.SetError(txtEmail, "");
                }
                else
                {
                    errorProvider1.SetError(txtEmail, "Verifique el formato del e-Mali ingresado.");
                }
            }
        }

        private void cboNivelId_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // With the DropDownList style, Text stays empty until an item is chosen, so this check
            // amounts to "an item is selected".
            if (string.IsNullOrEmpty(cboNivelId.Text))
                errorProvider1.SetError(cboNivelId, "Debe seleccionar el nivel del usuario entre los disponibles.");
            else
                errorProvider1.SetError(cboNivelId, "");
        }

        private void cboGrupoid_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same rule as the level combo: a group must be selected from the list.
            if (string.IsNullOrEmpty(cboGrupoid.Text))
                errorProvider1.SetError(cboGrupoid, "Debe seleccionar el grupo del usuario.");
            else
                errorProvider1.SetError(cboGrupoid, "");
        }

        /// <summary>
        /// Toggles one permission flag. Columns 1 to 5 map to Autorizacion, Consulta, Alta,
        /// Modificacion and Baja, the same order llenarGrilla adds them. Column 0 and the header
        /// row (RowIndex -1) are ignored. The grid edits only programmatically, so this handler is
        /// the only way a check box changes.
        /// </summary>
        private void dgvAccesosPerfiles_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            // This is the same instance stored in _dicAccesosPerfiles, so the flip is what
            // frmInsert or frmUpdate later save.
            AccesosPerfiles _Accesos = getTagFromSelectedRow(dgvAccesosPerfiles);
            switch (e.ColumnIndex)
            {
                case 1:
                    // "1" becomes "0"; any other value, including null, becomes "1". The cell is
                    // flipped separately, so both change together. For example, Autorizacion "1"
                    // shown checked becomes "0" and unchecked.
                    _Accesos.Autorizacion = _Accesos.Autorizacion == "1" ? "0" : "1";
                    // The cast relies on llenarGrilla having stored a bool in every check box
                    // cell.
                    dgvAccesosPerfiles.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = !((bool)dgvAccesosPerfiles.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                    break;

                case 2:
                    _Accesos.Consulta = _Accesos.Consulta == "1" ? "0" : "1";
                    dgvAccesosPerfiles.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = !((bool)dgvAccesosPerfiles.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);

                    break;
                case 3:
                    _Accesos.Alta = _Accesos.Alta == "1" ? "0" : "1";
                    dgvAccesosPerfiles.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = !((bool)dgvAccesosPerfiles.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                    break;
                case 4:
                    _Accesos.Modificacion = _Accesos.Modificacion == "1" ? "0" : "1";
                    dgvAccesosPerfiles.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = !((bool)dgvAccesosPerfiles.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                    break;
                case 5:
                    _Accesos.Baja = _Accesos.Baja == "1" ? "0" : "1";
                    dgvAccesosPerfiles.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = !((bool)dgvAccesosPerfiles.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                    break;
                default:
                    break;
                    
            }
        }

        

        private void txtUsuarioSmtp_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The SMTP user must be non-empty before either save path accepts the form.
            if (string.IsNullOrEmpty(txtUsuarioSmtp.Text))
                errorProvider1.SetError(txtUsuarioSmtp, "Debe ingresar un el usuario del servidor smtp por el cual saldran los mail generados por el usuario.");
            else
                errorProvider1.SetError(txtUsuarioSmtp, "");
        }

        private void txtPasswordSmtp_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The SMTP password must be non-empty; the message text is shared with the SMTP user
            // field.
            if (string.IsNullOrEmpty(txtPasswordSmtp.Text))
                errorProvider1.SetError(txtPasswordSmtp, "Debe ingresar un el usuario del servidor smtp por el cual saldran los mail generados por el usuario.");
            else
                errorProvider1.SetError(txtPasswordSmtp, "");
        }

        private void btnTestMail_Click(object sender, EventArgs e)
        {
            // An empty port stays 0, which sendMailTest treats as keeping SmtpClient's own default
            // port. Non-numeric text makes Convert.ToInt32 throw FormatException, and this handler
            // does not catch it.
            int smtpPuerto = 0;
            if (txtSmtpPuerto.Text.Length > 0)
            {
                smtpPuerto = Convert.ToInt32(txtSmtpPuerto.Text);
            }
            // Tests the values currently typed in the form, not the saved user record. The mail
            // goes to the user's own address.
            if (sendMailTest(txtUsuarioNombre.Text, txtEmail.Text, txtSmtpServer.Text, txtUsuarioSmtp.Text, txtPasswordSmtp.Text, chkSmtpEnableSsl.Checked, smtpPuerto))
			{
			    MessageBox.Show("Se pudo enviar el mail. ", "Test Envio De Mails", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
			}		
            else
            {
                MessageBox.Show("Error no se pudo enviar el mail. ", "Test Envio De Mails", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Sends one empty test message through the given SMTP settings. Returns true once Send
        /// returns, or false after logging and showing any exception. It is static and uses no form
        /// state, so it can be called without an instance.
        /// </summary>
        public static bool sendMailTest(string user, string mailUser, string smtpServer, string smtpUser, string smtpPassUser, bool useSll, int portSll)
        {
            try
            {
                String emailOrigen = mailUser;
                // Sender and recipient are the same address, so the test lands in the mailbox
                // being configured.
                String emailDestino = mailUser;
                String subject = "Test mail usuario: " + user;

                // Envío del mail
                System.Net.Mail.MailMessage correo = new System.Net.Mail.MailMessage();
                correo.From = new System.Net.Mail.MailAddress(emailOrigen);
                correo.To.Add(emailDestino);
                correo.Subject = subject;
                // The test mail has no text; Mono's SmtpClient needs an empty body rather than none.
                correo.Body = "";

                // Without a port override, SmtpClient keeps its default port of 25.
                System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient(smtpServer);
                smtp.EnableSsl = useSll == true ? true : false;
                // A port of 0 or less keeps the default port.
                if (portSll > 0)
                {
                    smtp.Port = portSll;
                }
                // This has to come before Credentials is assigned: setting UseDefaultCredentials
                // also resets Credentials, so reversing the order would discard the supplied
                // login.
                smtp.UseDefaultCredentials = false;
                smtp.Credentials = new System.Net.NetworkCredential(smtpUser, smtpPassUser);
                smtp.Send(correo);
                return true;
            }
            catch (Exception ex)
            {
                // The exception is logged and shown but not rethrown; the caller only sees false.
                MyLog.getLog().Error("Error:" + ex.Message);
                MessageBox.Show(ex.Message, "MailPresupuestoAdapter->sendMail");
                return false;
            }
        }

         private void btiGuardar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The ribbon Guardar item and F11 share the same mode-driven save path.
            frmEnter();
        }

        private void btiEliminar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Closes whatever frmDelete's outcome; errors have already been shown.
            frmDelete();
            Close();
        }

        private void briCerrar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Cerrar behaves like Escape: the parent is marked cancelled and the form closes.
            frmClose();
        }

        private void btiLista_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Lista also closes as a cancel, without saving.
            frmClose();
        }

    }
    #endregion

    #region frmUsuarios fields
    partial class frmUsuarios
    {

        /// <summary>
        /// Especifico de .NET onform designer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Specified in .net</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form releases the window handle and the child controls.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUsuarios));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            this.lblNivelId = new System.Windows.Forms.Label();
            this.cboNivelId = new System.Windows.Forms.ComboBox();
            this.lblGrupoid = new System.Windows.Forms.Label();
            this.cboGrupoid = new System.Windows.Forms.ComboBox();
            this.lblUsuarioNombre = new System.Windows.Forms.Label();
            this.txtUsuarioNombre = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblUsuarioSmartID = new System.Windows.Forms.Label();
            this.txtUsuarioSmartID = new System.Windows.Forms.TextBox();
            this.lblUsuarioPassord = new System.Windows.Forms.Label();
            this.txtUsuarioPassord = new System.Windows.Forms.TextBox();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider();
            this.btnEliminarAccesosPerfiles = new System.Windows.Forms.Button();
            this.btnModificarAccesosPerfiles = new System.Windows.Forms.Button();
            this.btnAgregarAccesosPerfiles = new System.Windows.Forms.Button();
            this.lblUsuarioSmtp = new System.Windows.Forms.Label();
            this.txtUsuarioSmtp = new System.Windows.Forms.TextBox();
            this.lblPasswordSmtp = new System.Windows.Forms.Label();
            this.txtPasswordSmtp = new System.Windows.Forms.TextBox();
            this.btnTestMail = new System.Windows.Forms.Button();
            this.txtSmtpPuerto = new System.Windows.Forms.TextBox();
            this.chkSmtpEnableSsl = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dgvAccesosPerfiles = new Privenex.Users.Frm.MyDataGridView();
            this.lblSmtpServer = new System.Windows.Forms.Label();
            this.txtSmtpServer = new System.Windows.Forms.TextBox();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.imageCollection2 = new DevExpress.Utils.ImageCollection();
            this.btiLista = new DevExpress.XtraBars.BarButtonItem();
            this.btiGuardar = new DevExpress.XtraBars.BarButtonItem();
            this.btiGuardarSalir = new DevExpress.XtraBars.BarButtonItem();
            this.briCerrar = new DevExpress.XtraBars.BarButtonItem();
            this.btiEliminar = new DevExpress.XtraBars.BarButtonItem();
            this.rpAduana = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgUsuarioPrincipal = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgUsuarioAdmin = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgVentana = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAccesosPerfiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNivelId
            // 
            this.lblNivelId.AutoSize = true;
            this.lblNivelId.Location = new System.Drawing.Point(222, 164);
            this.lblNivelId.Name = "lblNivelId";
            this.lblNivelId.Size = new System.Drawing.Size(34, 13);
            this.lblNivelId.TabIndex = 12;
            this.lblNivelId.Text = "Nivel:";
            // 
            // cboNivelId
            // 
            this.cboNivelId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNivelId.FormattingEnabled = true;
            this.cboNivelId.Location = new System.Drawing.Point(320, 156);
            this.cboNivelId.Name = "cboNivelId";
            this.cboNivelId.Size = new System.Drawing.Size(126, 21);
            this.cboNivelId.TabIndex = 4;
            this.cboNivelId.Validating += new System.ComponentModel.CancelEventHandler(this.cboNivelId_Validating);
            // 
            // lblGrupoid
            // 
            this.lblGrupoid.AutoSize = true;
            this.lblGrupoid.Location = new System.Drawing.Point(479, 164);
            this.lblGrupoid.Name = "lblGrupoid";
            this.lblGrupoid.Size = new System.Drawing.Size(39, 13);
            this.lblGrupoid.TabIndex = 14;
            this.lblGrupoid.Text = "Grupo:";
            // 
            // cboGrupoid
            // 
            this.cboGrupoid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGrupoid.FormattingEnabled = true;
            this.cboGrupoid.Location = new System.Drawing.Point(561, 156);
            this.cboGrupoid.Name = "cboGrupoid";
            this.cboGrupoid.Size = new System.Drawing.Size(126, 21);
            this.cboGrupoid.TabIndex = 5;
            this.cboGrupoid.Validating += new System.ComponentModel.CancelEventHandler(this.cboGrupoid_Validating);
            // 
            // lblUsuarioNombre
            // 
            this.lblUsuarioNombre.AutoSize = true;
            this.lblUsuarioNombre.Location = new System.Drawing.Point(1, 137);
            this.lblUsuarioNombre.Name = "lblUsuarioNombre";
            this.lblUsuarioNombre.Size = new System.Drawing.Size(47, 13);
            this.lblUsuarioNombre.TabIndex = 16;
            this.lblUsuarioNombre.Text = "Nombre:";
            // 
            // txtUsuarioNombre
            // 
            this.txtUsuarioNombre.Location = new System.Drawing.Point(89, 130);
            this.txtUsuarioNombre.MaxLength = 80;
            this.txtUsuarioNombre.Name = "txtUsuarioNombre";
            this.txtUsuarioNombre.Size = new System.Drawing.Size(126, 20);
            this.txtUsuarioNombre.TabIndex = 0;
            this.txtUsuarioNombre.Validating += new System.ComponentModel.CancelEventHandler(this.txtUsuarioNombre_Validating);
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(1, 164);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(38, 13);
            this.lblEmail.TabIndex = 18;
            this.lblEmail.Text = "E-mail:";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(89, 157);
            this.txtEmail.MaxLength = 300;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(126, 20);
            this.txtEmail.TabIndex = 3;
            this.txtEmail.Validating += new System.ComponentModel.CancelEventHandler(this.txtEmail_Validating);
            // 
            // lblUsuarioSmartID
            // 
            this.lblUsuarioSmartID.AutoSize = true;
            this.lblUsuarioSmartID.Location = new System.Drawing.Point(222, 137);
            this.lblUsuarioSmartID.Name = "lblUsuarioSmartID";
            this.lblUsuarioSmartID.Size = new System.Drawing.Size(46, 13);
            this.lblUsuarioSmartID.TabIndex = 20;
            this.lblUsuarioSmartID.Text = "Usuario:";
            // 
            // txtUsuarioSmartID
            // 
            this.txtUsuarioSmartID.Location = new System.Drawing.Point(320, 130);
            this.txtUsuarioSmartID.MaxLength = 50;
            this.txtUsuarioSmartID.Name = "txtUsuarioSmartID";
            this.txtUsuarioSmartID.Size = new System.Drawing.Size(126, 20);
            this.txtUsuarioSmartID.TabIndex = 1;
            this.txtUsuarioSmartID.Validating += new System.ComponentModel.CancelEventHandler(this.txtUsuarioSmartID_Validating);
            // 
            // lblUsuarioPassord
            // 
            this.lblUsuarioPassord.AutoSize = true;
            this.lblUsuarioPassord.Location = new System.Drawing.Point(479, 137);
            this.lblUsuarioPassord.Name = "lblUsuarioPassord";
            this.lblUsuarioPassord.Size = new System.Drawing.Size(56, 13);
            this.lblUsuarioPassord.TabIndex = 22;
            this.lblUsuarioPassord.Text = "Password:";
            // 
            // txtUsuarioPassord
            // 
            this.txtUsuarioPassord.Location = new System.Drawing.Point(561, 130);
            this.txtUsuarioPassord.MaxLength = 50;
            this.txtUsuarioPassord.Name = "txtUsuarioPassord";
            this.txtUsuarioPassord.PasswordChar = '*';
            this.txtUsuarioPassord.Size = new System.Drawing.Size(126, 20);
            this.txtUsuarioPassord.TabIndex = 2;
            this.txtUsuarioPassord.Validating += new System.ComponentModel.CancelEventHandler(this.txtUsuarioPassord_Validating);

            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(429, -1);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(84, 22);
            this.btnInsert.TabIndex = 50;
            this.btnInsert.Text = "Agregar";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Visible = false;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(339, 1);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(84, 20);
            this.btnLoad.TabIndex = 50;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Visible = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(529, 2);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(83, 21);
            this.btnUpdate.TabIndex = 50;
            this.btnUpdate.Text = "Actualizar";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Visible = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(238, 1);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(83, 22);
            this.btnDelete.TabIndex = 50;
            this.btnDelete.Text = "Borrar";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // btnEliminarAccesosPerfiles
            // 
            this.btnEliminarAccesosPerfiles.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnEliminarAccesosPerfiles.FlatAppearance.BorderSize = 0;
            this.btnEliminarAccesosPerfiles.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.btnEliminarAccesosPerfiles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEliminarAccesosPerfiles.Image = global::Privenex.Users.Properties.Resources.Borrar_16;
            this.btnEliminarAccesosPerfiles.Location = new System.Drawing.Point(737, 180);
            this.btnEliminarAccesosPerfiles.Name = "btnEliminarAccesosPerfiles";
            this.btnEliminarAccesosPerfiles.Size = new System.Drawing.Size(20, 20);
            this.btnEliminarAccesosPerfiles.TabIndex = 173;
            this.btnEliminarAccesosPerfiles.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnEliminarAccesosPerfiles.UseVisualStyleBackColor = true;
            this.btnEliminarAccesosPerfiles.Visible = false;
            this.btnEliminarAccesosPerfiles.Click += new System.EventHandler(this.btnEliminarAccesosPerfiles_Click);
            // 
            // btnModificarAccesosPerfiles
            // 
            this.btnModificarAccesosPerfiles.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnModificarAccesosPerfiles.FlatAppearance.BorderSize = 0;
            this.btnModificarAccesosPerfiles.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.btnModificarAccesosPerfiles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnModificarAccesosPerfiles.Image = global::Privenex.Users.Properties.Resources.Open_16;
            this.btnModificarAccesosPerfiles.Location = new System.Drawing.Point(737, 161);
            this.btnModificarAccesosPerfiles.Name = "btnModificarAccesosPerfiles";
            this.btnModificarAccesosPerfiles.Size = new System.Drawing.Size(20, 20);
            this.btnModificarAccesosPerfiles.TabIndex = 6;
            this.btnModificarAccesosPerfiles.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnModificarAccesosPerfiles.UseVisualStyleBackColor = false;
            this.btnModificarAccesosPerfiles.Click += new System.EventHandler(this.btnModificarAccesosPerfiles_Click);
            // 
            // btnAgregarAccesosPerfiles
            // 
            this.btnAgregarAccesosPerfiles.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAgregarAccesosPerfiles.FlatAppearance.BorderSize = 0;
            this.btnAgregarAccesosPerfiles.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.btnAgregarAccesosPerfiles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAgregarAccesosPerfiles.Image = global::Privenex.Users.Properties.Resources.Agregar_161;
            this.btnAgregarAccesosPerfiles.Location = new System.Drawing.Point(737, 137);
            this.btnAgregarAccesosPerfiles.Name = "btnAgregarAccesosPerfiles";
            this.btnAgregarAccesosPerfiles.Size = new System.Drawing.Size(20, 20);
            this.btnAgregarAccesosPerfiles.TabIndex = 171;
            this.btnAgregarAccesosPerfiles.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAgregarAccesosPerfiles.UseVisualStyleBackColor = true;
            this.btnAgregarAccesosPerfiles.Visible = false;
            this.btnAgregarAccesosPerfiles.Click += new System.EventHandler(this.btnAgregarAccesosPerfiles_Click);
            // 
            // lblUsuarioSmtp
            // 
            this.lblUsuarioSmtp.AutoSize = true;
            this.lblUsuarioSmtp.Location = new System.Drawing.Point(236, 191);
            this.lblUsuarioSmtp.Name = "lblUsuarioSmtp";
            this.lblUsuarioSmtp.Size = new System.Drawing.Size(73, 13);
            this.lblUsuarioSmtp.TabIndex = 175;
            this.lblUsuarioSmtp.Text = "Usuario Smtp:";
            // 
            // txtUsuarioSmtp
            // 
            this.txtUsuarioSmtp.Location = new System.Drawing.Point(320, 184);
            this.txtUsuarioSmtp.MaxLength = 100;
            this.txtUsuarioSmtp.Name = "txtUsuarioSmtp";
            this.txtUsuarioSmtp.Size = new System.Drawing.Size(126, 20);
            this.txtUsuarioSmtp.TabIndex = 7;
            this.txtUsuarioSmtp.Validating += new System.ComponentModel.CancelEventHandler(this.txtUsuarioSmtp_Validating);
            // 
            // lblPasswordSmtp
            // 
            this.lblPasswordSmtp.AutoSize = true;
            this.lblPasswordSmtp.Location = new System.Drawing.Point(477, 191);
            this.lblPasswordSmtp.Name = "lblPasswordSmtp";
            this.lblPasswordSmtp.Size = new System.Drawing.Size(83, 13);
            this.lblPasswordSmtp.TabIndex = 177;
            this.lblPasswordSmtp.Text = "Password Smtp:";
            // 
            // txtPasswordSmtp
            // 
            this.txtPasswordSmtp.Location = new System.Drawing.Point(561, 184);
            this.txtPasswordSmtp.MaxLength = 100;
            this.txtPasswordSmtp.Name = "txtPasswordSmtp";
            this.txtPasswordSmtp.PasswordChar = '*';
            this.txtPasswordSmtp.Size = new System.Drawing.Size(126, 20);
            this.txtPasswordSmtp.TabIndex = 8;
            this.txtPasswordSmtp.Validating += new System.ComponentModel.CancelEventHandler(this.txtPasswordSmtp_Validating);
            // 
            // btnTestMail
            // 
            this.btnTestMail.Location = new System.Drawing.Point(616, 210);
            this.btnTestMail.Name = "btnTestMail";
            this.btnTestMail.Size = new System.Drawing.Size(71, 21);
            this.btnTestMail.TabIndex = 11;
            this.btnTestMail.Text = "Test Mail";
            this.btnTestMail.UseVisualStyleBackColor = true;
            this.btnTestMail.Click += new System.EventHandler(this.btnTestMail_Click);
            // 
            // txtSmtpPuerto
            // 
            this.txtSmtpPuerto.Location = new System.Drawing.Point(528, 211);
            this.txtSmtpPuerto.Name = "txtSmtpPuerto";
            this.txtSmtpPuerto.Size = new System.Drawing.Size(67, 20);
            this.txtSmtpPuerto.TabIndex = 10;
            // 
            // chkSmtpEnableSsl
            // 
            this.chkSmtpEnableSsl.AutoSize = true;
            this.chkSmtpEnableSsl.Location = new System.Drawing.Point(267, 214);
            this.chkSmtpEnableSsl.Name = "chkSmtpEnableSsl";
            this.chkSmtpEnableSsl.Size = new System.Drawing.Size(179, 17);
            this.chkSmtpEnableSsl.TabIndex = 9;
            this.chkSmtpEnableSsl.Text = "Activar SSL para servidor SMTP";
            this.chkSmtpEnableSsl.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(460, 218);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 13);
            this.label5.TabIndex = 181;
            this.label5.Text = "Smtp Puerto:";
            // 
            // dgvAccesosPerfiles
            // 
            this.dgvAccesosPerfiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvAccesosPerfiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAccesosPerfiles.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvAccesosPerfiles.Location = new System.Drawing.Point(4, 237);
            this.dgvAccesosPerfiles.Name = "dgvAccesosPerfiles";
            this.dgvAccesosPerfiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAccesosPerfiles.Size = new System.Drawing.Size(767, 255);
            this.dgvAccesosPerfiles.TabIndex = 7;
            this.dgvAccesosPerfiles.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAccesosPerfiles_CellClick);
            this.dgvAccesosPerfiles.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvAccesosPerfiles_CellMouseDoubleClick);
            this.dgvAccesosPerfiles.Click += new System.EventHandler(this.dgvAccesosPerfiles_Click);
            // 
            // lblSmtpServer
            // 
            this.lblSmtpServer.AutoSize = true;
            this.lblSmtpServer.Location = new System.Drawing.Point(6, 191);
            this.lblSmtpServer.Name = "lblSmtpServer";
            this.lblSmtpServer.Size = new System.Drawing.Size(68, 13);
            this.lblSmtpServer.TabIndex = 183;
            this.lblSmtpServer.Text = "Smtp Server:";
            // 
            // txtSmtpServer
            // 
            this.txtSmtpServer.Location = new System.Drawing.Point(89, 184);
            this.txtSmtpServer.MaxLength = 50;
            this.txtSmtpServer.Name = "txtSmtpServer";
            this.txtSmtpServer.Size = new System.Drawing.Size(126, 20);
            this.txtSmtpServer.TabIndex = 6;

            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ApplicationButtonText = null;
            this.ribbonControl1.Dock = System.Windows.Forms.DockStyle.None;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.ExpandCollapseItem.Name = "";
            this.ribbonControl1.Images = this.imageCollection2;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.btiLista,
            this.btiGuardar,
            this.btiGuardarSalir,
            this.briCerrar,
            this.btiEliminar});
            this.ribbonControl1.LargeImages = this.imageCollection2;
            this.ribbonControl1.Location = new System.Drawing.Point(4, 2);
            this.ribbonControl1.MaxItemId = 6;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rpAduana});
            this.ribbonControl1.SelectedPage = this.rpAduana;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.ShowOnMultiplePages;
            this.ribbonControl1.Size = new System.Drawing.Size(769, 118);
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // imageCollection2
            // 
            this.imageCollection2.ImageSize = new System.Drawing.Size(32, 32);
            this.imageCollection2.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection2.ImageStream")));
            this.imageCollection2.Images.SetKeyName(1, "SaveAndClose_32x32.png");
            this.imageCollection2.Images.SetKeyName(2, "save-as-32x32.png");
            this.imageCollection2.Images.SetKeyName(3, "close-32x32.png");
            this.imageCollection2.Images.SetKeyName(4, "Remove_32x32.png");
            // 
            // btiLista
            // 
            this.btiLista.Caption = "Lista de Usuarios";
            this.btiLista.Id = 1;
            this.btiLista.LargeImageIndex = 0;
            this.btiLista.Name = "btiLista";
            toolTipTitleItem1.Text = "Volver a la lista principal";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Esta accion no realiza ningun cambio en los datos.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.btiLista.SuperTip = superToolTip1;
            this.btiLista.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btiLista_ItemClick);
            // 
            // btiGuardar
            // 
            this.btiGuardar.Caption = "Guardar [F11]";
            this.btiGuardar.Enabled = false;
            this.btiGuardar.Id = 2;
            this.btiGuardar.LargeImageIndex = 2;
            this.btiGuardar.Name = "btiGuardar";
            toolTipTitleItem2.Text = "Grabar la informacion en la base de datos";
            superToolTip2.Items.Add(toolTipTitleItem2);
            this.btiGuardar.SuperTip = superToolTip2;
            this.btiGuardar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btiGuardar_ItemClick);
            // 
            // btiGuardarSalir
            // 
            this.btiGuardarSalir.Caption = "Guadar y Salir";
            this.btiGuardarSalir.Id = 3;
            this.btiGuardarSalir.LargeImageIndex = 1;
            this.btiGuardarSalir.Name = "btiGuardarSalir";
            // 
            // briCerrar
            // 
            this.briCerrar.Caption = "Cerrar [ESC]";
            this.briCerrar.Id = 4;
            this.briCerrar.LargeImageIndex = 3;
            this.briCerrar.Name = "briCerrar";
            toolTipTitleItem3.Text = "Volver sin realizar ninguna modificacion";
            superToolTip3.Items.Add(toolTipTitleItem3);
            this.briCerrar.SuperTip = superToolTip3;
            this.briCerrar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.briCerrar_ItemClick);
            // 
            // btiEliminar
            // 
            this.btiEliminar.Caption = "Eliminar [DEL]";
            this.btiEliminar.Enabled = false;
            this.btiEliminar.Id = 5;
            this.btiEliminar.LargeImageIndex = 4;
            this.btiEliminar.Name = "btiEliminar";
            toolTipTitleItem4.Text = "Eliminar el registro seleccionado";
            superToolTip4.Items.Add(toolTipTitleItem4);
            this.btiEliminar.SuperTip = superToolTip4;
            this.btiEliminar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btiEliminar_ItemClick);
            // 
            // rpAduana
            // 
            this.rpAduana.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgUsuarioPrincipal,
            this.rpgUsuarioAdmin,
            this.rpgVentana});
            this.rpAduana.Name = "rpAduana";
            this.rpAduana.Text = "Usuarios y Permisos";
            // 
            // rpgUsuarioPrincipal
            // 
            this.rpgUsuarioPrincipal.ItemLinks.Add(this.btiLista);
            this.rpgUsuarioPrincipal.Name = "rpgUsuarioPrincipal";
            this.rpgUsuarioPrincipal.Text = "Principal";
            // 
            // rpgUsuarioAdmin
            // 
            this.rpgUsuarioAdmin.ItemLinks.Add(this.btiGuardar);
            this.rpgUsuarioAdmin.ItemLinks.Add(this.btiEliminar);
            this.rpgUsuarioAdmin.Name = "rpgUsuarioAdmin";
            this.rpgUsuarioAdmin.Text = "Administrar";
            // 
            // rpgVentana
            // 
            this.rpgVentana.ItemLinks.Add(this.briCerrar);
            this.rpgVentana.Name = "rpgVentana";
            this.rpgVentana.Text = "Acciones";

            // 
            // frmUsuarios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 494);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.ribbonControl1);
            this.Controls.Add(this.lblSmtpServer);
            this.Controls.Add(this.txtSmtpServer);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtSmtpPuerto);
            this.Controls.Add(this.chkSmtpEnableSsl);
            this.Controls.Add(this.btnTestMail);
            this.Controls.Add(this.lblPasswordSmtp);
            this.Controls.Add(this.txtPasswordSmtp);
            this.Controls.Add(this.lblUsuarioSmtp);
            this.Controls.Add(this.txtUsuarioSmtp);
            this.Controls.Add(this.btnEliminarAccesosPerfiles);
            this.Controls.Add(this.btnModificarAccesosPerfiles);
            this.Controls.Add(this.btnAgregarAccesosPerfiles);
            this.Controls.Add(this.dgvAccesosPerfiles);
            this.Controls.Add(this.lblNivelId);
            this.Controls.Add(this.cboNivelId);
            this.Controls.Add(this.lblGrupoid);
            this.Controls.Add(this.cboGrupoid);
            this.Controls.Add(this.lblUsuarioNombre);
            this.Controls.Add(this.txtUsuarioNombre);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblUsuarioSmartID);
            this.Controls.Add(this.txtUsuarioSmartID);
            this.Controls.Add(this.lblUsuarioPassord);
            this.Controls.Add(this.txtUsuarioPassord);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmUsuarios";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Usuarios";
            this.Load += new System.EventHandler(this.frmUsuarios_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmUsuarios_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAccesosPerfiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MyDataGridView dgvAccesosPerfiles;
        private System.Windows.Forms.ComboBox cboNivelId;
        private System.Windows.Forms.Label lblNivelId;
        private System.Windows.Forms.ComboBox cboGrupoid;
        private System.Windows.Forms.Label lblGrupoid;
        private System.Windows.Forms.TextBox txtUsuarioNombre;
        private System.Windows.Forms.Label lblUsuarioNombre;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtUsuarioSmartID;
        private System.Windows.Forms.Label lblUsuarioSmartID;
        private System.Windows.Forms.TextBox txtUsuarioPassord;
        private System.Windows.Forms.Label lblUsuarioPassord;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDelete;
        /// <summary>
        /// Shared by all validators; isValidForm inspects it together with the controls to decide
        /// whether a save may go ahead.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Button btnEliminarAccesosPerfiles;
        private System.Windows.Forms.Button btnModificarAccesosPerfiles;
        private System.Windows.Forms.Button btnAgregarAccesosPerfiles;
        private System.Windows.Forms.Label lblPasswordSmtp;
        private System.Windows.Forms.TextBox txtPasswordSmtp;
        private System.Windows.Forms.Label lblUsuarioSmtp;
        private System.Windows.Forms.TextBox txtUsuarioSmtp;
        private System.Windows.Forms.Button btnTestMail;
        /// <summary>
        /// No validator is attached; both save paths parse its text with Convert.ToInt32.
        /// </summary>
        private System.Windows.Forms.TextBox txtSmtpPuerto;
        private System.Windows.Forms.CheckBox chkSmtpEnableSsl;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblSmtpServer;
        private System.Windows.Forms.TextBox txtSmtpServer;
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

        /// <summary>
        /// Perform the update operation.
        /// </summary>
        /// <returns>-1 == Error.</returns>
        public int frmUpdate()
        {
            // Runs all eight validators to refresh the error marks, then asks isValidForm. If
            // valid, it copies the controls into _Usuarios, writes the user, then writes every
            // permission row. Returns 1 on success and -1 on invalid input or any exception.
            try
            {
                // Null arguments are fine because the validators read only their controls.
                txtUsuarioNombre_Validating(null, null);
                txtEmail_Validating(null, null);
                txtUsuarioSmartID_Validating(null, null);
                txtUsuarioPassord_Validating(null, null);
                cboNivelId_Validating(null, null);
                cboGrupoid_Validating(null, null);
                txtUsuarioSmtp_Validating(null, null);
                txtPasswordSmtp_Validating(null, null);

                if (HelperValidation.isValidForm(this.Controls, errorProvider1))
                {
                    // Makes an instance when none was loaded, so the field copies below have a
                    // target.
                    if (_Usuarios == null)
                    {
                        _Usuarios = new Usuarios();
                    }
                    // A combo with no selection keeps the user's previous NivelId or Grupoid,
                    // whereas frmInsert stores -1.
                    if (cboNivelId.SelectedItem != null)
                    {
                        _Usuarios.NivelId = ((NivelUsuario)cboNivelId.SelectedItem).ID;
                    }
                    if (cboGrupoid.SelectedItem != null)
                    {
                        _Usuarios.Grupoid = ((Grupos)cboGrupoid.SelectedItem).Grupoid;
                    }
                    _Usuarios.UsuarioNombre = txtUsuarioNombre.Text;
                    _Usuarios.Email = txtEmail.Text;
                    _Usuarios.UsuarioSmartID = txtUsuarioSmartID.Text;
                    _Usuarios.UsuarioPassord = txtUsuarioPassord.Text;
                    _Usuarios.UsuarioSmtp = txtUsuarioSmtp.Text;
                    _Usuarios.PasswordSmtp = txtPasswordSmtp.Text;
                    // Empty text stores 0. Non-numeric text throws FormatException, which the
                    // catch turns into a message and -1.
                    if (txtSmtpPuerto.Text != "")
                    {
                        _Usuarios.SmtpPuerto = Convert.ToInt32(txtSmtpPuerto.Text);
                    }
                    else
                    {
                        _Usuarios.SmtpPuerto = 0;
                    }
                    // Stored as 1 or 0; frmLoad treats exactly 1 as checked.
                    if (chkSmtpEnableSsl.Checked == true)
                    {
                        _Usuarios.SmtpEnableSsl = 1;
                    }
                    else
                    {
                        _Usuarios.SmtpEnableSsl = 0;
                    }
                    _Usuarios.SmtpServer = txtSmtpServer.Text;

                    // The user row is written first, then one update call per permission row. If a
                    // later call throws, rows already written stay written and the catch returns
                    // -1.
                    UsuariosDA.UsuariosUpDate(_Usuarios);
                    foreach (KeyValuePair<decimal, AccesosPerfiles> pair in _dicAccesosPerfiles)
                    {
                        AccesosPerfilesDA.AccesosPerfilesUpDate(pair.Value);
                    }

                    // The finally block below also clears the parent's flag, so after this method
                    // it is false on every path: success, invalid form or exception.
                    _parent.cancel(false);
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("frmUsuarios->frmUpdate() error:" + e.Message);
                MessageBox.Show(e.Message, "frmUsuarios->frmUpdate()");
                return -1;
            }
            finally
            {
                // Runs on every path, including failed validation and exceptions.
                if (_parent != null)
                    _parent.cancel(false);
            }
        }

        /// <summary>
        /// Perform the insert operation.
        /// </summary>
        /// <returns>-1 == Error else code of the new record.</returns>
        public int frmInsert()
        {
            // The validators and the validity check run outside the try. An invalid form returns
            // -1 from the else branch without touching the parent's cancel flag.
            txtUsuarioNombre_Validating(null, null);
            txtEmail_Validating(null, null);
            txtUsuarioSmartID_Validating(null, null);
            txtUsuarioPassord_Validating(null, null);
            cboNivelId_Validating(null, null);
            cboGrupoid_Validating(null, null);
            txtUsuarioSmtp_Validating(null, null);
            txtPasswordSmtp_Validating(null, null);

            if (HelperValidation.isValidForm(this.Controls, errorProvider1))
            {
                try
                {
                    Usuarios myUsuarios = new Usuarios();
                    // No selection stores the sentinel -1 for the level; the group below follows
                    // the same rule.
                    if (cboNivelId.SelectedItem != null)
                    {
                        myUsuarios.NivelId = ((NivelUsuario)cboNivelId.SelectedItem).ID;
                    }
                    else
                    {
                        myUsuarios.NivelId = -1;
                    }
                    if (cboGrupoid.SelectedItem != null)
                    {
                        myUsuarios.Grupoid = ((Grupos)cboGrupoid.SelectedItem).Grupoid;
                    }
                    else
                    {
                        myUsuarios.Grupoid = -1;
                    }
                    myUsuarios.UsuarioNombre = txtUsuarioNombre.Text;
                    myUsuarios.Email = txtEmail.Text;
                    myUsuarios.UsuarioSmartID = txtUsuarioSmartID.Text;
                    myUsuarios.UsuarioPassord = txtUsuarioPassord.Text;
                    myUsuarios.UsuarioSmtp = txtUsuarioSmtp.Text;
                    myUsuarios.PasswordSmtp = txtPasswordSmtp.Text;
                    if (chkSmtpEnableSsl.Checked == true)
                    {
                        myUsuarios.SmtpEnableSsl = 1;
                    }
                    else
                    {
                        myUsuarios.SmtpEnableSsl = 0;
                    }
                    // Empty text stores port 0; non-numeric text throws FormatException into the
                    // catch below.
                    if (txtSmtpPuerto.Text.Length > 0)
                    {
                        myUsuarios.SmtpPuerto = Convert.ToInt32(txtSmtpPuerto.Text);
                    }
                    else
                    {
                        myUsuarios.SmtpPuerto = 0;
                    }
                    myUsuarios.SmtpServer = txtSmtpServer.Text;
                    // The user must be inserted first, because its returned value is taken as the
                    // new id and stamped on every permission row.
                    int idNuevoUsuario = (int)UsuariosDA.UsuariosInsert(myUsuarios);

                    // Each row gets the new user's id, then is inserted. For example, if the
                    // insert returns 42 and there are three modules, three rows are inserted with
                    // Usuarioid 42. In duplicar these are the clones; in insertar they are the
                    // all-"1" rows.
                    foreach (KeyValuePair<decimal, AccesosPerfiles> pair in _dicAccesosPerfiles)
                    {
                        pair.Value.Usuarioid = idNuevoUsuario;
                        AccesosPerfilesDA.AccesosPerfilesInsert(pair.Value);
                    }

                    // frmEnter closes on any value of zero or more; strBtnInsert_Click closes only
                    // on a positive value.
                    return idNuevoUsuario;
                }
                catch (Exception e)
                {
                    MyLog.getLog().Error("frmUsuarios->frmInsert() error:" + e.Message);
                    MessageBox.Show(e.Message, "frmUsuarios->frmInsert");
                    return -1;
                }
                finally
                {
                    // Clears the parent's flag after success or an exception, but not on the
                    // invalid-form path above.
                    if (_parent != null)
                    {
                        _parent.cancel(false);
                    }
                }
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Perform the delete operation.
        /// </summary>
        public void frmDelete()
        {
            // Deletes each loaded permission row by its own Generadorid, then the user row. The
            // rows come from loadModulos in borrar mode, so they carry stored ids.
            try
            {
                foreach (KeyValuePair<decimal, AccesosPerfiles> pair in _dicAccesosPerfiles)
                {
                    AccesosPerfilesDA.AccesosPerfilesDeleteById(pair.Value.Generadorid);
                }
                UsuariosDA.UsuariosDeleteById(_Usuarios.Generadorid);
            }
            catch (Exception e)
            {
                // Errors are logged and shown but not returned, so callers close the form either
                // way.
                MyLog.getLog().Error("frmUsuarios->frmDelete() error:" + e.Message);
                MessageBox.Show(e.Message, "frmUsuarios->frmDelete()");
            }
            finally
            {

                // The parent's flag is cleared whether or not the deletes succeeded.
                if (_parent != null)
                    _parent.cancel(false);
            }
            
        }

        /// <summary>
        /// Perform the load secondary dataset operation.
        /// </summary>
        public void frmLoad()
        {
            // Copies the loaded user into the controls. Level and group are fetched by id and
            // selected by exact ToString text; if no item matches, FindStringExact gives -1 and
            // the selection is cleared. A null lookup result makes ToString throw, and the catch
            // reports it.
            try
            {
                if (_Usuarios != null)
                {
                    NivelUsuario NivelUsuario = NivelUsuarioDA.NivelUsuarioSelectById(_Usuarios.NivelId);
                    this.cboNivelId.SelectedIndex = cboNivelId.FindStringExact(NivelUsuario.ToString());
                    Grupos Grupos = GruposDA.GruposSelectById(_Usuarios.Grupoid);
                    this.cboGrupoid.SelectedIndex = cboGrupoid.FindStringExact(Grupos.ToString());
                    this.txtUsuarioNombre.Text = _Usuarios.UsuarioNombre;
                    this.txtEmail.Text = _Usuarios.Email;
                    this.txtUsuarioSmartID.Text = _Usuarios.UsuarioSmartID;
                    this.txtUsuarioPassord.Text = _Usuarios.UsuarioPassord;
                    this.txtUsuarioSmtp.Text = _Usuarios.UsuarioSmtp;
                    this.txtPasswordSmtp.Text = _Usuarios.PasswordSmtp;
                    // Exactly 1 checks the box; any other stored value leaves it unchecked.
                    this.chkSmtpEnableSsl.Checked = _Usuarios.SmtpEnableSsl == 1 ? true : false;
                    // A stored 0 is shown as "0", which both save paths read back as 0.
                    this.txtSmtpPuerto.Text = _Usuarios.SmtpPuerto.ToString();
                    this.txtSmtpServer.Text = _Usuarios.SmtpServer;
                }
                else
                {
                    // With no loaded user the mode becomes insertar, so a later frmEnter inserts.
                    // enableToolbar is not run again, so the ribbon keeps its state.
                    this._paramMode = CRUD.insertar;
                }

            }
            catch (Exception e)
            {
                MyLog.getLog().Error("frmUsuarios->frmLoad() error:" + e.Message);
                MessageBox.Show(e.Message, "frmUsuarios->frmLoad()");
            }
            finally
            {
                // Clears the parent's flag on both the success and error paths.
                if (_parent != null)
                {
                    _parent.cancel(false);
                }

            }
        }

        #region Methods
        /// <summary>
        /// The entities themselves are added as items. The combos show their ToString text, which
        /// frmLoad matches on, and the save paths cast SelectedItem back to NivelUsuario or Grupos.
        /// Null lists are skipped. Items are appended without clearing, so a second call would
        /// duplicate them.
        /// </summary>
        private void LoadCombos()
        {
            List<NivelUsuario> listNivelUsuario = NivelUsuarioDA.SelectAll();
            if (listNivelUsuario != null)
            {
                foreach (NivelUsuario myNivelUsuario in listNivelUsuario)
                {
                    cboNivelId.Items.Add(myNivelUsuario);
                }
            }

            List<Grupos> listGrupos = GruposDA.SelectAll();
            if (listGrupos != null)
            {
                foreach (Grupos myGrupos in listGrupos)
                {
                    cboGrupoid.Items.Add(myGrupos);
                }
            }
        }

        /// <summary>
        /// Rebuilds columns and rows from scratch on every call: one text column for the module
        /// name, then five check box columns whose order dgvAccesosPerfiles_CellClick's column
        /// switch depends on. Rows are filled by hand, not by binding, so DataPropertyName plays no
        /// part in the values shown.
        /// </summary>
        private void llenarGrilla(DataGridView dgv, Dictionary<decimal, AccesosPerfiles> _listAccesosPerfiles)
        {
            dgv.Rows.Clear();
            dgv.Columns.Clear();            
            // The new-row placeholder is turned off so the grid shows only permission rows and
            // every row has an AccesosPerfiles Tag.
            dgv.AllowUserToAddRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;

            DataGridViewTextBoxColumn dgvModuloID = new DataGridViewTextBoxColumn();
            dgvModuloID.DataPropertyName = "ModuloID";
            dgvModuloID.HeaderText = "Modulo";
            dgv.Columns.Add(dgvModuloID);
            dgvModuloID.Width = 230;

            DataGridViewCheckBoxColumn dgvAutorizacion = new DataGridViewCheckBoxColumn();
            dgvAutorizacion.DataPropertyName = "Autorizacion";
            dgvAutorizacion.HeaderText = "Autorizacion";
            dgv.Columns.Add(dgvAutorizacion);
            dgvAutorizacion.Width = 70;

            DataGridViewCheckBoxColumn dgvConsulta = new DataGridViewCheckBoxColumn();
            dgvConsulta.DataPropertyName = "Consulta";
            dgvConsulta.HeaderText = "Consulta";
            dgv.Columns.Add(dgvConsulta);
            dgvConsulta.Width = 70;

            DataGridViewCheckBoxColumn dgvAlta = new DataGridViewCheckBoxColumn();
            dgvAlta.DataPropertyName = "Alta";
            dgvAlta.HeaderText = "Alta";
            dgv.Columns.Add(dgvAlta);
            dgvAlta.Width = 70;

            DataGridViewCheckBoxColumn dgvModificacion = new DataGridViewCheckBoxColumn();
            dgvModificacion.DataPropertyName = "Modificacion";
            dgvModificacion.HeaderText = "Modificacion";
            dgv.Columns.Add(dgvModificacion);
            dgvModificacion.Width = 70;

            DataGridViewCheckBoxColumn dgvBaja = new DataGridViewCheckBoxColumn();
            dgvBaja.DataPropertyName = "Baja";
            dgvBaja.HeaderText = "Baja";
            dgv.Columns.Add(dgvBaja);
            dgvBaja.Width = 70;
            
            // Row order follows the dictionary's enumeration, which Dictionary does not promise to
            // keep stable.
            int myIterator = 0;
            if (_listAccesosPerfiles != null)
            {
                foreach (KeyValuePair<decimal, AccesosPerfiles> pair in _listAccesosPerfiles)
                {
                    dgv.Rows.Add();
                    AccesosPerfiles myAccesosPerfiles = pair.Value;
                    // The Tag is the same instance as the dictionary value, which links grid edits
                    // to what gets saved.
                    dgv.Rows[myIterator].Tag = myAccesosPerfiles;
                    int j = 0;

                    // One module lookup per row. The name is Modulo, unless the module has a
                    // SolapaSeguimiento whose lookup gives a non-null Label. For example, a module
                    // with no solapa shows its Modulo text, while one whose solapa label is
                    // "Documentos" shows "Solapa - Documentos".
                    Modulos myModulos = ModulosDA.ModulosSelectById(myAccesosPerfiles.ModuloID);
                    string myModulo = myModulos.Modulo;
                    string mySolapa = myModulos.SolapaSeguimiento;
                    if (mySolapa != null)
                    {
                        SolapasNombresV2 mySolapasNombresV2 = Privenex.DAO.Seguimiento.Factory.SqlFactoryDA.getSolapasNombresV2DA().selectById(mySolapa);
                        if (mySolapasNombresV2 != null)
                        {
                            if (mySolapasNombresV2.Label != null)
                            {
                                myModulo = "Solapa - " + mySolapasNombresV2.Label;
                            }
                        }
                    }

                    // j walks columns 0 to 5 in the order they were added above.
                    dgv[j++, myIterator].Value = myModulo;

                    // Only the exact string "1" shows as checked; "0", null or any other value is
                    // unchecked.
                    dgv[j++, myIterator].Value = myAccesosPerfiles.Autorizacion == "1" ? true : false;
                    dgv[j++, myIterator].Value = myAccesosPerfiles.Consulta == "1" ? true : false;
                    dgv[j++, myIterator].Value = myAccesosPerfiles.Alta == "1" ? true : false;
                    dgv[j++, myIterator].Value = myAccesosPerfiles.Modificacion == "1" ? true : false;
                    dgv[j++, myIterator].Value = myAccesosPerfiles.Baja == "1" ? true : false;
                    myIterator++;
                }
            }
        }

        /// <summary>
        /// If there is any rows and there one selected then return the data set object.
        /// </summary>
        /// <param name="dgv">DatagridView of Datasets.</param>
        /// <returns>Object located in the row selected or null if there are not any row selected.</returns>
        private AccesosPerfiles getTagFromSelectedRow(DataGridView dgv)
        {
            // Uses the row of the grid's current cell. Returns null when the grid has no rows,
            // which callers must allow for.
            if (dgv.RowCount > 0)
            {
                DataGridViewCell myCurrentCell = dgv.CurrentCell;
                return (AccesosPerfiles)dgv.Rows[myCurrentCell.RowIndex].Tag;
            }
            else
            {
                return null;
            }
        }

        #endregion


    }
    #endregion

}
