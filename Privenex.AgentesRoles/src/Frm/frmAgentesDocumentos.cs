/*
 * Windows Forms dialog that adds, edits or deletes one document record attached to an agent,
 * according to the CRUD mode a parent passes through setParent. The parent must call setParent
 * before the form loads, because the Load handler switches on that mode either to fill the
 * controls from the parent's selected record or to take the agent for a new one. On insert, a
 * chosen file is first checked, then copied by a copy dialog into a per-agent folder under the
 * configured documents root, getting a numeric suffix when the name is taken. The record stores
 * that root and the relative path separately. Every data action finishes by setting the parent's
 * cancel flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Privenex.DAO.Seguimiento;
using Privenex.Util.Gui;
using Privenex.Util.Log;
using Privenex.Util.Crud;
using System.Security.Cryptography;


namespace Privenex.AgentesRoles.Frm
{
    /// <summary>
    /// Implements IParameters, so it can also act as a parent: it holds its own selected object,
    /// Parameters value and cancel flag. Its data methods, however, read the record from _parent's
    /// selected object, not from _selectedObject.
    /// </summary>
    public class frmAgentesDocumentos : Form,IParameters
    {
        private System.Windows.Forms.TextBox txtReferencia;
        private System.Windows.Forms.Label lblReferencia;
        private System.Windows.Forms.DateTimePicker dtpFechaOriginal;
        private System.Windows.Forms.Label lblFechaOriginal;
        private System.Windows.Forms.DateTimePicker dtpFechaCopia;
        private System.Windows.Forms.Label lblFechaCopia;
        private System.Windows.Forms.ComboBox cboIdTipoDocumento;
        private System.Windows.Forms.Label lblIdTipoDocumento;
        private System.Windows.Forms.TextBox txtFullPath;
        private System.Windows.Forms.Label lblFullPath;
        private System.Windows.Forms.TextBox txtDescripcion;
        private System.Windows.Forms.Label lblDescripcion;
        private System.Windows.Forms.Label lblShort;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button btnSelect;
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
        /// Designer container for the error provider and the image collection; Dispose releases it
        /// together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Assigned only in INSERT mode by the Load handler. frmInsert uses its Generadorid as the
        /// record's agent id and its Documento_Numero as the folder name, so an insert needs it
        /// set.
        /// </summary>
        private TalsaNia.Dao.Agentes _Agente = null;
        /// <summary>
        /// Full path of the file chosen in frmSelectArchivo. It stays empty until a file within the
        /// size limit is picked, and while it is empty frmInsert stores a record with no file.
        /// </summary>
        private string _FilePath = "";

        private string _NroCarpeta = null;
        public string NroCarpeta
        {
            get { return _NroCarpeta; }
            set { _NroCarpeta = value; }
        }

        public string Operacion = "";
        public string Cliente = "";

        // Codigo Padre, IParameters //
        private IParameters _parent = null;
        private Parameters _param = null;
        private object _selectedObject = null;
        /// <summary>
        /// Set only by setParent. setTitulo, the Load handler and frmEnter all branch on it, so
        /// setParent must run before the form is shown.
        /// </summary>
        private CRUD _paramMode;

        public frmAgentesDocumentos()
        {
            // InitializeComponent also wires every event handler, including Load, which does the
            // mode-dependent setup.
            InitializeComponent();
        }

        /// <summary>
        /// Flag test: true only when every bit of value is set in _toolbar. For bits 0b0110 tested
        /// against 0b0100 the result is true; tested against 0b1001 it is false.
        /// </summary>
        private bool isToolBar(eToolBar _toolbar, eToolBar value)
        {
            return ((_toolbar & value) == value);
        }

        /// <summary>
        /// The shortcut hint always starts with "[ESC] Salir". LOAD and UPDATE show the same texts.
        /// </summary>
        private void setTitulo()
        {
            lblShort.Text = "[ESC] Salir ";
            // A mode outside these four cases leaves lblTitulo with its designer text and lblShort
            // with only the ESC hint.
            switch (_paramMode)
            {
                case Privenex.Util.Crud.CRUD.UPDATE:
                    lblShort.Text += "- [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                    break;
                case Privenex.Util.Crud.CRUD.INSERT:
                    lblShort.Text += "- [F11] Agregar y Salir";
                    lblTitulo.Text = "Agregando Nueva Tarea.";
                    break;
                case Privenex.Util.Crud.CRUD.LOAD:
                    lblShort.Text += "- [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando la Tarea Seleccionada.";
                    break;
                case Privenex.Util.Crud.CRUD.DELETE:
                    lblShort.Text += "- [DEL] Borrar y Salir";
                    lblTitulo.Text = "Borrando la Tarea Seleccionada.";
                    break;
            }
        }

        /// <summary>
        /// Prepara la pantalla para los datos
        /// seleccionados/visualizados
        /// </summary>
        public void PrepararPantallaEliminacion()
        {
            btiEliminar.Enabled = true;
            btiGuardar.Enabled = false;
            btiGuardarSalir.Enabled = false;
            btiLista.Enabled = true;

            // The file selector is hidden and disabled, so no file can be picked while deleting.
            lblFullPath.Enabled = false;
            lblFullPath.Visible = false;
            txtFullPath.Enabled = false;
            txtFullPath.Visible = false;
            btnSelect.Enabled = false;
            btnSelect.Visible = false;
         }

        /// <summary>
        /// Prepara la pantalla para los datos 
        /// seleccionados/visualizados
        /// </summary>
        public void PrepararPantallaVisualizacion()
        {
            // Only the ribbon buttons change; the file selector keeps whatever state it already
            // had.
            btiEliminar.Enabled = false;
            btiGuardar.Enabled = false;
            btiGuardarSalir.Enabled = false;
            btiLista.Enabled = true;
         }

        /// <summary>
        /// Prepara la pantalla para los datos
        /// seleccionados/visualizados
        /// </summary>
        public void PrepararPantallaEdicion()
        {
            btiEliminar.Enabled = false;
            btiGuardar.Enabled = true;
            btiGuardarSalir.Enabled = true;
            btiLista.Enabled = true;

            // frmUpdate never reads _FilePath, so an edit cannot replace a stored file. The
            // selector is hidden to match that.
            lblFullPath.Enabled = false;
            lblFullPath.Visible = false;
            txtFullPath.Enabled = false;
            txtFullPath.Visible = false;
            btnSelect.Enabled = false;
            btnSelect.Visible = false;

         }

          /// <summary>
        /// Prepara la pantalla para los nuevos datos
        /// </summary>
        public void PrepararPantallaNuevoRegistro()
        {
            // The file selector is left visible because frmInsert is the method that reads
            // _FilePath.
            btiEliminar.Enabled = false;
            btiGuardar.Enabled = true;
            btiGuardarSalir.Enabled = true;
            btiLista.Enabled = true;
       }

        private void frmSeguimientoDocumentos_Load(object sender, EventArgs e)
        {
            // LoadCombos must run before frmLoad, because frmLoad selects the combo item by
            // searching the items already added.
            LoadCombos();
            DecorateGui.setFocus(Controls);
            DecorateGui.setEnterEventAllControl(Controls);
            setTitulo();

            // The plain buttons are hidden, so the ribbon items are the actions the user sees.
            btnInsert.Visible = false;
            btnDelete.Visible = false;
            btnUpdate.Visible = false;

            // INSERT takes the agent from the parent's selected object. LOAD and DELETE instead
            // expect the parent's selected object to be an existing AgentesDocumentos.
            switch (_paramMode)
            {
                // This branch only shows frmLoadFrom's message and calls no Preparar method, so
                // btiGuardar keeps its designer state, which is disabled.
                case Privenex.Util.Crud.CRUD.UPDATE:
                    frmLoadFrom();
                    break;
                case Privenex.Util.Crud.CRUD.INSERT:
                    // The direct cast throws InvalidCastException when the parent's selected
                    // object is of another type. A null passes here and only fails later, when
                    // frmInsert reads _Agente.
                    _Agente = (TalsaNia.Dao.Agentes)_parent.getSelectedObject();
                    this.PrepararPantallaNuevoRegistro();
                    break;
                case Privenex.Util.Crud.CRUD.LOAD:
                    frmLoad();
                    this.PrepararPantallaEdicion();
                    break;
                case Privenex.Util.Crud.CRUD.DELETE:
                    frmLoad();
                    this.PrepararPantallaEliminacion();
                    break;
            }
        }
        /// <summary>
        /// Items are the TiposDocumentos objects themselves, so SelectedItem can be cast back to
        /// read Id. A null list leaves the combo empty.
        /// </summary>
        private void LoadCombos()
        {
            List<TiposDocumentos> lista = TiposDocumentosDA.SelectAll();
            if (lista != null)
            {
                foreach (TiposDocumentos tipoDocumento in lista)
                {
                    cboIdTipoDocumento.Items.Add(tipoDocumento);
                }
            }
        }
        /// <summary>
        /// Returns the Tag of the current cell's row as an int, or -1 when the grid has no rows. A
        /// null Tag converts to 0, so -1 is produced only by an empty grid.
        /// </summary>
        private int getTagFromSelectedRow(DataGridView dgv)
        {
            if (dgv.RowCount > 0)
            {
                int tag;
                DataGridViewCell dgvCell = dgv.CurrentCell;
                tag = Convert.ToInt32(dgv.Rows[dgvCell.RowIndex].Tag);
                return tag;
            }

            return -1;
        }
        private void strBtnInsert_Click(object sender, EventArgs e)
        {
            // Closes unless frmInsert returns -1. That includes a failed file check and a
            // cancelled copy, because retval then stays -1.
            if (frmInsert() != -1) Close();
         }

        private void strBtnDelete_Click(object sender, EventArgs e)
        {
            // frmDelete returns nothing, so the form closes whether or not the delete succeeded.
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
            // Unlike strBtnInsert_Click and frmEnter, this closes even when the insert returned
            // -1.
            frmInsert();
            Close();
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Refills the controls without closing. Through frmLoad it also sets the parent's
            // cancel flag to true.
            frmLoad();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Closes regardless of frmUpdate's result.
            frmUpdate();
            Close();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            frmDelete();
            Close();
        }
        /// <summary>
        /// Closes only when a parent has been set, and marks the parent as cancelled first.
        /// </summary>
        public void frmClose()
        {
            if (_parent != null)
            {
                // With no parent nothing happens and the form stays open. This also applies to the
                // Cerrar and Lista ribbon items, which both route here.
                _parent.cancel(true);
                Close();
            }
        }
        //Parametros padre
        public void setSelectedObject(object value)
        {
            // Kept for callers that read it back through getSelectedObject. frmLoad, frmUpdate and
            // frmDelete use _parent's selected object instead.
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
            // Must be called before the form loads: the Load handler switches on paramMode and, in
            // INSERT mode, dereferences _parent.
            _parent = parent;
            _paramMode = paramMode;
        }
        public IParameters getParent()
        {
            return _parent;
        }
        /// <summary>
        /// This form's own cancel flag, changed only by cancel. The data methods set the parent's
        /// flag, not this one.
        /// </summary>
        private bool _isCancel = false;
        public bool isCancel()
        {
            return _isCancel;
        }
        public void cancel(bool value)
        {
            _isCancel = value;
        }
        
        /// <summary>
        /// Expects the parent's selected object to be an AgentesDocumentos. Returns 0 on success
        /// and -1 when the data layer reports a failed update or on any exception, after logging
        /// it and showing it.
        /// </summary>
        public int frmUpdate()
        {
            try
            {
                // A wrong-typed selected object makes the as-cast yield null. The next assignment
                // then throws, and the catch turns that into -1 with a message.
                TalsaNia.Dao.DTO.AgentesDocumentos dto = _parent.getSelectedObject() as TalsaNia.Dao.DTO.AgentesDocumentos;

                dto.Referencia = txtReferencia.Text;
                // The date is parsed back from the picker's displayed text with the current
                // culture, so any time-of-day part the display omits is lost.
                dto.FechaOriginal = Convert.ToDateTime(dtpFechaOriginal.Text);
                dto.FechaCopia = Convert.ToDateTime(dtpFechaCopia.Text);

                // With no type selected, the record keeps the document type it already had.
                if (cboIdTipoDocumento.SelectedItem !=null)
                {
                    dto.IdTipoDocumento = ((TiposDocumentos)(cboIdTipoDocumento.SelectedItem)).Id;
                }
                dto.Descripcion = txtDescripcion.Text;

                // Only a negative update result counts as failure. A result of 0 or a positive
                // count returns 0, which frmEnter treats as success and closes.
                if (TalsaNia.Dao.SqlGenericaFactoryDA.getAgentesDocumentosDA().update(dto) < 0) return -1;

                    return 0;
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("frmSeguimientoDocumentos->frmUpdate() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmSeguimientoDocumentos->frmUpdate()");
                return -1;
            }
            finally
            {
                // Runs on success and on failure alike, so the parent always ends with its cancel
                // flag false after an update attempt.
                if (_parent != null)
                {
                    _parent.cancel(false);
                }
            }
        }
        public bool tienePermisos(string fullPath)
        {
            try
            {
                // The FileStream(path, FileMode) constructor asks for read-write access and shares
                // only reading. A missing file, a read-only file, or one another process holds
                // open for writing therefore makes it throw, and the method returns false.
                using (Stream fileStream = new FileStream(fullPath, FileMode.Open))
                {
                     fileStream.Close();
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("El documentos seleccionado no se puede adjuntar. Verifique si se encuentra abierto. "
                    , "Seleccionar Documentos", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                MyLog.getLog().Error("frmSeguimientoDocumentos->tienePermisos()" + ex.ToString());
                return false;
            }
             
        }
        /// <summary>
        /// Returns the data layer's insert result, or -1 when the file check fails, the copy dialog
        /// is cancelled or any exception occurs. Example: with _FilePath set and the copy
        /// cancelled, retval stays -1, and both strBtnInsert_Click and frmEnter keep the form open
        /// so the user can retry.
        /// </summary>
        public decimal frmInsert()
        {
            try
            {
                decimal retval = -1;

                // The || short-circuits: with an empty path tienePermisos is not called and no
                // file is touched.
                if (_FilePath.Trim().Length == 0 || tienePermisos(_FilePath))
                {
                    TalsaNia.Dao.DTO.AgentesDocumentos dto = new TalsaNia.Dao.DTO.AgentesDocumentos();

                    // Throws when _Agente is null, for example outside INSERT mode. The catch then
                    // shows the error and returns -1.
                    dto.IdAgente = _Agente.Generadorid;
                    dto.Referencia = txtReferencia.Text;
                    dto.FechaOriginal = Convert.ToDateTime(dtpFechaOriginal.Text);
                    dto.FechaCopia = Convert.ToDateTime(dtpFechaCopia.Text);

                  
                    if (cboIdTipoDocumento.SelectedItem != null)
                    {
                        dto.IdTipoDocumento = ((TiposDocumentos)(cboIdTipoDocumento.SelectedItem)).Id;
                    }
                    else
                    {
                        // -1 is stored when no document type is chosen.
                        dto.IdTipoDocumento = -1;
                    }

                    dto.Descripcion = txtDescripcion.Text;

                   string fileNameOrigen = _FilePath;
                    // An empty path inserts the record with no file data. A non-empty path copies
                    // the file first and inserts only if the copy was not cancelled.
                    if (fileNameOrigen.Trim().Length > 0)
                    {
                        string comentario = txtDescripcion.Text;
                        // Removes characters invalid in file or path names and all hyphens, so the
                        // agent number becomes a single folder level.
                        string nroCarpeta = cleanFolderNameInvalidChar(_Agente.Documento_Numero);

                        // root path destino
                        string rootDestino = Privenex.DAO.Seguimiento.ParametrosDA.Parametro.PathDocumentos;

                        // full path destino
                        string fileNameDestino = getFullPathDestino(rootDestino, fileNameOrigen, nroCarpeta);

                        // RootPath and the relative Path are stored separately, so a record's file
                        // is found by combining them again.
                        String fullPathDestino = Path.Combine(rootDestino, fileNameDestino);
                        // getFullPathDestino has already created the folders at this point, so
                        // they remain even if the copy is cancelled. If the source vanished after
                        // tienePermisos, that method returns null, Path.Combine throws
                        // ArgumentNullException, and the catch returns -1.
                        frmCopiarDocumento frmCopiar = new frmCopiarDocumento();
                        frmCopiar.FullPathOrigen= fileNameOrigen;
                        frmCopiar.FullPathDestino = fullPathDestino;
                        // ShowDialog blocks until the copy dialog closes. Its Cancel and Md5
                        // properties are read only after that.
                        frmCopiar.ShowDialog(this);

                        // The checksum comes from the copy dialog, so it describes the copied file
                        // and is read only after ShowDialog returns.
                        if (!frmCopiar.Cancel)
                        {
                            dto.RootPath = rootDestino;
                            // Nombre keeps the user's original file name even when the stored copy
                            // got a "_n" suffix.
                            dto.Nombre = Path.GetFileName(fileNameOrigen);
                            dto.Path = fileNameDestino;
                            dto.Md5 = frmCopiar.Md5;
                            // The data layer's insert result becomes the return value, so a
                            // negative result from insert also keeps frmEnter from closing.
                            retval = TalsaNia.Dao.SqlGenericaFactoryDA.getAgentesDocumentosDA().insert(dto);
                        }
                    }
                    else
                    {
                        // With no file, RootPath, Nombre, Path and Md5 keep the defaults of the
                        // newly created DTO.
                        retval = TalsaNia.Dao.SqlGenericaFactoryDA.getAgentesDocumentosDA().insert(dto);
                    }
                 }

                return retval;
            }
            catch (Exception ex)
            {
                // Only ex.Message is logged, not the stack trace that tienePermisos logs.
                Privenex.Util.Log.MyLog.getLog().Error("frmSeguimientoDocumentos->frmInsert() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmSeguimientoDocumentos->frmInsert");

                return -1;
            }
            finally
            {
                if (_parent != null)
                {
                    // Resets the parent's flag after every insert attempt, including cancelled
                    // copies and errors.
                    _parent.cancel(false);
                }
            }
        }
        
        /// <summary>
        /// LimpiarPalabras el nombre de la carpeta con caracteres invalido
        /// </summary>
        /// <param name="nameFolder">nombre de la carpeta</param>
        public static string cleanFolderNameInvalidChar(string nameFolder)
        {
            // The two character sets overlap. Replacing a character that is already gone returns
            // the text unchanged, so the repeat does no harm.
            string invalidPath = new string(System.IO.Path.GetInvalidFileNameChars()) + new string(System.IO.Path.GetInvalidPathChars());
            foreach (char c in invalidPath)
            {
                   nameFolder = nameFolder.Replace(c.ToString(), "");
            }
            // Hyphens are valid in folder names but are stripped as well. Example: "20-1234-5"
            // becomes "2012345".
            nameFolder = nameFolder.Replace("-", "");

            return nameFolder;
        }
        
        /// <summary>
        /// Obtiene el nombre del archivo si se encuentra duplicado
        /// </summary>
        /// <param name="fullPathDestino">ruta completa del archivo destino</param>
        private string getNewFileName(string fullPathDestino)
        {
            // Returns only the file name, not the full path. The first suffix is _2, and each
            // suffix is built on the original base name rather than stacked. Example: with
            // report.pdf and report_2.pdf present, the loop checks report_2.pdf and then
            // report_3.pdf, and returns report_3.pdf.
            string fileNameDestino = fullPathDestino;

            string fileNameWODest = Path.GetFileNameWithoutExtension(fileNameDestino);
            string directDestino = Path.GetDirectoryName(fileNameDestino);

            string fileNameOnly = Path.GetFileName(fileNameDestino);
            int i = 1;
            while (File.Exists(fileNameDestino))
            {
                i++;
                fileNameOnly = fileNameWODest + "_" +i.ToString()+Path.GetExtension(fileNameDestino);
                // Each candidate keeps the original directory and extension; only the numeric
                // suffix changes.
                fileNameDestino = directDestino + "\\" + fileNameOnly;
             }
            return fileNameOnly;
        }

        /// <summary>
        /// Retorna la ruta completa + el nombre del fichero
        /// </summary>
        /// <param name="rootPaht">Donde se guarda el path.</param>
        string getFullPathDestino(string rootPaht, string fullPathOrigen, string cuitAgente)
        {
            // Builds root\Agentes\<folder> on disk, creating each missing level, and returns the
            // path relative to the root, e.g. Agentes\2012345\report_2.pdf. The root is read from
            // ParametrosDA.Parametro.PathDocumentos, the same value frmInsert passes in.
            if (File.Exists(fullPathOrigen))
            {
                string _destinoDirectorio = Privenex.DAO.Seguimiento.ParametrosDA.Parametro.PathDocumentos ;
                string retDestino = "";
                if (!System.IO.Directory.Exists(_destinoDirectorio))
                {
                    // CreateDirectory would also create missing parent levels; the Exists checks
                    // only skip the call when the folder is already there.
                    System.IO.Directory.CreateDirectory(_destinoDirectorio);
                }

                _destinoDirectorio = System.IO.Path.Combine(_destinoDirectorio, "Agentes");
                retDestino = "Agentes";
                if (!System.IO.Directory.Exists(_destinoDirectorio))
                {
                    System.IO.Directory.CreateDirectory(_destinoDirectorio);
                }

                _destinoDirectorio = System.IO.Path.Combine(_destinoDirectorio, cuitAgente);
                // retDestino mirrors _destinoDirectorio without the root, so frmInsert can store
                // the root and the relative path separately.
                retDestino = System.IO.Path.Combine(retDestino, cuitAgente);
                if (!System.IO.Directory.Exists(_destinoDirectorio))
                {
                    System.IO.Directory.CreateDirectory(_destinoDirectorio);
                }

                // The candidate keeps the source file name, and getNewFileName then changes it
                // only on a name clash.
                String fullPathDestino = System.IO.Path.Combine(_destinoDirectorio, System.IO.Path.GetFileName(fullPathOrigen));

                String nameFile = getNewFileName(fullPathDestino);

                retDestino = System.IO.Path.Combine(retDestino, nameFile);

                return retDestino;
            }
            // A missing source file yields null instead of a path.
            return null;
        }
        /// <summary>
        /// Deletes by GeneradorId of the parent's selected AgentesDocumentos. Errors are logged and
        /// shown, and the parent's cancel flag is reset to false in every case.
        /// </summary>
        public void frmDelete()
        {
            try
            {
                // A null or wrong-typed selected object makes dto null. Reading GeneradorId then
                // throws, and the catch shows the error. The result of deleteById is not checked.
                TalsaNia.Dao.DTO.AgentesDocumentos dto = _parent.getSelectedObject() as TalsaNia.Dao.DTO.AgentesDocumentos;
                TalsaNia.Dao.SqlGenericaFactoryDA.getAgentesDocumentosDA().deleteById(dto.GeneradorId);
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("frmSeguimientoDocumentos->frmDelete() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmSeguimientoDocumentos->frmDelete()");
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
        /// Fills the controls from the parent's selected AgentesDocumentos; a null or other-typed
        /// object leaves them unchanged. Unlike insert, update and delete, it sets the parent's
        /// cancel flag to true.
        /// </summary>
        public void frmLoad()
        {
            try
            {
                TalsaNia.Dao.DTO.AgentesDocumentos dto = _parent.getSelectedObject() as TalsaNia.Dao.DTO.AgentesDocumentos;
                if (dto!=null)
                {
                      

                      txtReferencia.Text = dto.Referencia;
                      // Assigning Value throws for a date outside the picker's MinDate to MaxDate
                      // range. The catch then leaves the type and description unfilled.
                      dtpFechaOriginal.Value = dto.FechaOriginal;
                      dtpFechaCopia.Value = dto.FechaCopia;

                    // If the lookup returns null, fkDTO.ToString throws and the description stays
                    // unfilled.
                    TiposDocumentos fkDTO = TiposDocumentosDA.TiposDocumentosSelectById(dto.IdTipoDocumento);
                    // The combo item is matched by its display text, so TiposDocumentos.ToString
                    // must produce the same text for the looked-up record and for the loaded list
                    // item.
                    cboIdTipoDocumento.SelectedIndex = cboIdTipoDocumento.FindStringExact(fkDTO.ToString());
                    txtDescripcion.Text = dto.Descripcion;
                 }
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.MyLog.getLog().Error("frmSeguimientoDocumentos->frmLoad() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmSeguimientoDocumentos->frmLoad()");
            }
            finally
            {
                if (_parent != null)
                {
                    _parent.cancel(true);
                }
            }
        }
        public void frmLoadFrom()
        {
            MessageBox.Show("Implementar el load segun la clave foranea", "frmSeguimientoDocumentos->frmLoadFrom()");
        }

        private void strBtnSalir_Click(object sender, EventArgs e)
        {
            frmClose();
        }
        private void frmSeguimientoDocumentos_KeyDown(object sender, KeyEventArgs e)
        {
             
        }
        /// <summary>
        /// Files larger than ParametrosDA.Parametro.MaxSizeAdjuntos (compared with FileInfo.Length,
        /// in bytes) only clear the displayed name. _FilePath is assigned only for files within the
        /// limit. The text box shows just the file name, while _FilePath holds the full path used
        /// by frmInsert.
        /// </summary>
        private void frmSelectArchivo()
        {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Title = "Selecciones el archivo a adjuntar.";
            // Each description|pattern pair is one entry. PDF is preselected because FilterIndex
            // defaults to 1.
            openFile.Filter = "PDF Archivos|*.pdf|Words Archivos|*.docx|Excel Archivos|*.xlsx|JPEG Archivos|*.jpeg|GIF Archivos|*.gif|Todos los Archivos|*.*";
            openFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

            if (openFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string fileName = openFile.FileName;

                FileInfo fi = new FileInfo(fileName);
                Int64 sizeFile = fi.Length;

                // Example: with a limit of 1048576, a file of 2000000 bytes makes the test true
                // and the name is cleared, while a file of exactly 1048576 bytes is accepted.
                if (Privenex.DAO.Seguimiento.ParametrosDA.Parametro.MaxSizeAdjuntos < sizeFile)
                {
                    txtFullPath.Text = "";
                }
                else
                {
                    txtFullPath.Text = Path.GetFileName(fileName);
                    _FilePath = fileName;
                }
             }
        }

        private void strBtnUpdate_Click(object sender, EventArgs e)
        {
            // Closes regardless of whether the update succeeded.
            frmUpdate();
            Close();
        }

        private void strBtnSelect_Click(object sender, EventArgs e)
        {

        }
         
        
        private void txtFullPath_Validating(object sender, CancelEventArgs e)
        {
         }

        /// <summary>
        /// An empty comment only shows a marker next to the field. Focus is not held, because
        /// e.Cancel is never set.
        /// </summary>
        private void txtDescripcion_Validating(object sender, CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(txtDescripcion.Text))
            {
                errorProvider1.SetError(txtDescripcion, "Error");
            }
            else
            {
                // An empty error string removes the marker once the comment is filled in.
                errorProvider1.SetError(txtDescripcion, "");
 
            }
        }
        private void txtFullPath_TextChanged(object sender, EventArgs e)
        {
             
        }
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // The only path that sets _FilePath, which frmInsert later checks and copies.
            frmSelectArchivo();
        }

        private void btiGuardar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // btiGuardar and btiEliminar both route to frmEnter, so the mode, not the button,
            // decides which action runs.
            frmEnter();
        }
        /// <summary>
        /// Dispatches the save action by mode. For INSERT the form stays open when frmInsert
        /// returns -1, so the user can retry. DELETE always closes, whatever the outcome.
        /// </summary>
        public void frmEnter()
        {
            switch (_paramMode)
            {
                case Privenex.Util.Crud.CRUD.INSERT:
                    if (frmInsert() >= 0)
                    {
                        Close();
                    }
                    break;

                // LOAD is the edit mode: the record was loaded by frmLoad, and saving updates it.
                case Privenex.Util.Crud.CRUD.LOAD:
                    if (frmUpdate() >= 0)
                    {
                        Close();
                    }
                    break;

                case Privenex.Util.Crud.CRUD.DELETE:
                    frmDelete();
                    Close();
                    break;

                // UPDATE mode runs an insert, not frmUpdate.
                case Privenex.Util.Crud.CRUD.UPDATE:
                    if (frmInsert() >= 0)
                    {
                        Close();
                        // frmInsert's finally has already reset this flag; the call repeats it
                        // after the form is closed.
                        _parent.cancel(false);
                    }
                    break;
            }
        }
        private void btiEliminar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // In the shown code only PrepararPantallaEliminacion enables this item, and in DELETE
            // mode frmEnter deletes and closes.
            frmEnter();
        }

        private void briCerrar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Both Cerrar and Lista close through frmClose, which marks the parent as cancelled,
            // so no data is written.
            frmClose();
        }

        private void btiLista_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmClose();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container and the components registered in it, such as the
            // error provider and the image collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the controls and the ribbon, and wires the Load, KeyDown, Validating, Click and
        /// ItemClick handlers. btiGuardar and btiEliminar start disabled until a Preparar method
        /// enables them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAgentesDocumentos));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            this.lblReferencia = new System.Windows.Forms.Label();
            this.txtReferencia = new System.Windows.Forms.TextBox();
            this.lblFechaOriginal = new System.Windows.Forms.Label();
            this.dtpFechaOriginal = new System.Windows.Forms.DateTimePicker();
            this.lblFechaCopia = new System.Windows.Forms.Label();
            this.dtpFechaCopia = new System.Windows.Forms.DateTimePicker();
            this.lblIdTipoDocumento = new System.Windows.Forms.Label();
            this.cboIdTipoDocumento = new System.Windows.Forms.ComboBox();
            this.lblFullPath = new System.Windows.Forms.Label();
            this.txtFullPath = new System.Windows.Forms.TextBox();
            this.lblDescripcion = new System.Windows.Forms.Label();
            this.txtDescripcion = new System.Windows.Forms.TextBox();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblShort = new System.Windows.Forms.Label();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnSelect = new System.Windows.Forms.Button();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.imageCollection2 = new DevExpress.Utils.ImageCollection(this.components);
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
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).BeginInit();
            this.SuspendLayout();
            // 
            // lblReferencia
            // 
            this.lblReferencia.AutoSize = true;
            this.lblReferencia.Location = new System.Drawing.Point(19, 188);
            this.lblReferencia.Name = "lblReferencia";
            this.lblReferencia.Size = new System.Drawing.Size(62, 13);
            this.lblReferencia.TabIndex = 4;
            this.lblReferencia.Text = "Referencia:";
            // 
            // txtReferencia
            // 
            this.txtReferencia.Location = new System.Drawing.Point(123, 188);
            this.txtReferencia.MaxLength = 50;
            this.txtReferencia.Name = "txtReferencia";
            this.txtReferencia.Size = new System.Drawing.Size(98, 20);
            this.txtReferencia.TabIndex = 5;
            // 
            // lblFechaOriginal
            // 
            this.lblFechaOriginal.AutoSize = true;
            this.lblFechaOriginal.Location = new System.Drawing.Point(19, 247);
            this.lblFechaOriginal.Name = "lblFechaOriginal";
            this.lblFechaOriginal.Size = new System.Drawing.Size(78, 13);
            this.lblFechaOriginal.TabIndex = 8;
            this.lblFechaOriginal.Text = "Fecha Original:";
            // 
            // dtpFechaOriginal
            // 
            this.dtpFechaOriginal.Location = new System.Drawing.Point(123, 247);
            this.dtpFechaOriginal.Name = "dtpFechaOriginal";
            this.dtpFechaOriginal.Size = new System.Drawing.Size(150, 20);
            this.dtpFechaOriginal.TabIndex = 9;
            // 
            // lblFechaCopia
            // 
            this.lblFechaCopia.AutoSize = true;
            this.lblFechaCopia.Location = new System.Drawing.Point(19, 277);
            this.lblFechaCopia.Name = "lblFechaCopia";
            this.lblFechaCopia.Size = new System.Drawing.Size(70, 13);
            this.lblFechaCopia.TabIndex = 10;
            this.lblFechaCopia.Text = "Fecha Copia:";
            // 
            // dtpFechaCopia
            // 
            this.dtpFechaCopia.Location = new System.Drawing.Point(123, 277);
            this.dtpFechaCopia.Name = "dtpFechaCopia";
            this.dtpFechaCopia.Size = new System.Drawing.Size(150, 20);
            this.dtpFechaCopia.TabIndex = 11;
            // 
            // lblIdTipoDocumento
            // 
            this.lblIdTipoDocumento.AutoSize = true;
            this.lblIdTipoDocumento.Location = new System.Drawing.Point(18, 164);
            this.lblIdTipoDocumento.Name = "lblIdTipoDocumento";
            this.lblIdTipoDocumento.Size = new System.Drawing.Size(89, 13);
            this.lblIdTipoDocumento.TabIndex = 2;
            this.lblIdTipoDocumento.Text = "Tipo Documento:";
            // 
            // cboIdTipoDocumento
            // 
            this.cboIdTipoDocumento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIdTipoDocumento.FormattingEnabled = true;
            this.cboIdTipoDocumento.Location = new System.Drawing.Point(123, 161);
            this.cboIdTipoDocumento.Name = "cboIdTipoDocumento";
            this.cboIdTipoDocumento.Size = new System.Drawing.Size(150, 21);
            this.cboIdTipoDocumento.TabIndex = 3;
            // 
            // lblFullPath
            // 
            this.lblFullPath.AutoSize = true;
            this.lblFullPath.Location = new System.Drawing.Point(19, 304);
            this.lblFullPath.Name = "lblFullPath";
            this.lblFullPath.Size = new System.Drawing.Size(101, 13);
            this.lblFullPath.TabIndex = 12;
            this.lblFullPath.Text = "Seleccione archivo:";
            // 
            // txtFullPath
            // 
            this.txtFullPath.Location = new System.Drawing.Point(123, 301);
            this.txtFullPath.MaxLength = 4000;
            this.txtFullPath.Name = "txtFullPath";
            this.txtFullPath.Size = new System.Drawing.Size(270, 20);
            this.txtFullPath.TabIndex = 13;
            this.txtFullPath.TextChanged += new System.EventHandler(this.txtFullPath_TextChanged);
            this.txtFullPath.Validating += new System.ComponentModel.CancelEventHandler(this.txtFullPath_Validating);
            // 
            // lblDescripcion
            // 
            this.lblDescripcion.AutoSize = true;
            this.lblDescripcion.Location = new System.Drawing.Point(19, 217);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Size = new System.Drawing.Size(63, 13);
            this.lblDescripcion.TabIndex = 6;
            this.lblDescripcion.Text = "Comentario:";
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.Location = new System.Drawing.Point(123, 214);
            this.txtDescripcion.MaxLength = 4000;
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new System.Drawing.Size(150, 20);
            this.txtDescripcion.TabIndex = 7;
            this.txtDescripcion.Validating += new System.ComponentModel.CancelEventHandler(this.txtDescripcion_Validating);
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(289, 176);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(65, 25);
            this.btnInsert.TabIndex = 16;
            this.btnInsert.Text = "Agregar";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Visible = false;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(301, 210);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(53, 24);
            this.btnLoad.TabIndex = 17;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Visible = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(310, 246);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(55, 27);
            this.btnUpdate.TabIndex = 18;
            this.btnUpdate.Text = "Actualizar";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Visible = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(381, 247);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(60, 25);
            this.btnDelete.TabIndex = 19;
            this.btnDelete.Text = "Borrar";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // lblShort
            // 
            this.lblShort.AutoSize = true;
            this.lblShort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShort.Location = new System.Drawing.Point(120, 339);
            this.lblShort.Name = "lblShort";
            this.lblShort.Size = new System.Drawing.Size(202, 13);
            this.lblShort.TabIndex = 15;
            this.lblShort.Text = "[ESC] Salir  xxxxxxxxxxxxxxxxxxxxx";
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.Location = new System.Drawing.Point(7, 132);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(215, 13);
            this.lblTitulo.TabIndex = 1;
            this.lblTitulo.Text = "Modificando xxxxxxxx Seleccionadas";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog";
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(399, 298);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(33, 25);
            this.btnSelect.TabIndex = 14;
            this.btnSelect.Text = "...";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ApplicationButtonText = null;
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
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 6;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rpAduana});
            this.ribbonControl1.SelectedPage = this.rpAduana;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.ShowOnMultiplePages;
            this.ribbonControl1.Size = new System.Drawing.Size(483, 118);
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
            this.btiLista.Caption = "Documento";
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
            this.rpAduana.Text = "Detalles Documento";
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
            // frmAgentesDocumentos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(483, 369);
            this.Controls.Add(this.ribbonControl1);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblReferencia);
            this.Controls.Add(this.txtReferencia);
            this.Controls.Add(this.lblFechaOriginal);
            this.Controls.Add(this.dtpFechaOriginal);
            this.Controls.Add(this.lblFechaCopia);
            this.Controls.Add(this.dtpFechaCopia);
            this.Controls.Add(this.lblIdTipoDocumento);
            this.Controls.Add(this.cboIdTipoDocumento);
            this.Controls.Add(this.lblFullPath);
            this.Controls.Add(this.txtFullPath);
            this.Controls.Add(this.lblDescripcion);
            this.Controls.Add(this.txtDescripcion);
            this.Controls.Add(this.lblShort);
            this.Controls.Add(this.lblTitulo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmAgentesDocumentos";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " ";
            this.Load += new System.EventHandler(this.frmSeguimientoDocumentos_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSeguimientoDocumentos_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
     }
}
