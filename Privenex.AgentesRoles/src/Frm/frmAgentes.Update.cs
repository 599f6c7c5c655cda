/*
 * Deletes and loads an agent with its extra mail settings, and fills a roles grid. The delete
 * wrapper removes the main record first and uses the _agenteBorradoOk flag it leaves behind to
 * decide whether to remove the extra-data row. The load wrapper fills the General tab from the
 * stored agent, then the two mail tabs. Combos hold the entity objects that LoadCombos adds, and
 * stored ids become a selection by matching ToString text, so LoadCombos runs before any load.
 * Every try/finally here resets the parent's cancel flag to false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TalsaNia.Dao;
using Privenex.Util.Crud;
using Privenex.Util.Log;

namespace Privenex.AgentesRoles.Frm
{
    public partial class frmAgentes
    {
        #region Delete

        /// <summary>
        /// Result of the last frmDelete. It is false at the start and after any error, and true
        /// only when DeleteByGeneradorId reported at least one removed row.
        /// </summary>
        private bool _agenteBorradoOk;

        /// <summary>
        /// The main record is deleted before the extra data, and the extra data delete runs only
        /// when the main delete succeeded.
        /// </summary>
        public void frmAgentesDelete()
        {
            frmDelete();
            if (_agenteBorradoOk)
                frmDeleteAgenteDatosAdicionales();
        }

        public void frmDeleteAgenteDatosAdicionales()
        {
            try
            {
                // Removes the extra-data rows by the agent id _id, the same id frmDelete used.
                AgenteDatosAdicionalesDA.AgenteDatosAdicionalesDeleteByIdAgentes(_id);
            }
            catch (Exception err)
            {
                MyLog.getLog().Error("frmAgenteDatosAdicionales->frmDelete() error:" + err.Message);
                MessageBox.Show(err.Message,"frmAgenteDatosAdicionales->frmDelete()");
            }
            finally
            {
                if (_formParent != null)
                    _formParent.setCancel(false);
            }
        }

        /// <summary>
        /// Writes the "B" history row first, while the agent can still be read back, then deletes.
        /// A refusal shows a message, and an exception is logged and shown; both leave the flag
        /// false, so the extra data stays.
        /// </summary>
        public void frmDelete()
        {
            try
            {
                _agenteBorradoOk = false;
                InsertHistory(_id, "B");
                
                // @Cuantos is the number of agents removed; none means the delete was refused
                // (accounting movements), as frmAgentesV2 reads it.
                if (AgentesDA.DeleteByGeneradorId(_id) <= 0)
                {
                    MessageBox.Show("No se puede borrar el cliente seleccionado porque tiene movimientos en el sistema contable. \nBorre los movimientos y luego pruebe borrarlo nuevamente.", "Borrando Agente", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else _agenteBorradoOk = true;
                
            }
            catch(Exception err)
            {
                MyLog.getLog().Error("frmAgentes->frmDelete() error:" + err.Message);
                MessageBox.Show(err.Message,"frmAgentes->frmDelete()");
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

        #region Load

        /// <summary>
        /// Fills only three of the first mail tab's checkboxes and its mail list, from the row
        /// selected by _id through SelectById (frmLoadAgentesDatosAdicionales uses
        /// SelectByAgentes). All other controls keep their state, and a missing row switches the
        /// form to Create mode.
        /// </summary>
        public void frmLoadDatosAdicionales()
        {
            try
            {
                _AgenteDatosAdicionales = null;
                _AgenteDatosAdicionales = TalsaNia.Dao.AgenteDatosAdicionalesDA.AgenteDatosAdicionalesSelectById(_id);
                if (_AgenteDatosAdicionales != null)
                {
                    // Generadorid is overwritten with _id, so a later frmUpdateDatosAdicionales
                    // carries this id.
                    _AgenteDatosAdicionales.Generadorid = _id;
                    
                    // Only a stored 1 checks a box; 0 or any other value leaves it unchecked.
                    chkEnviaMailFinTareas.Checked = (_AgenteDatosAdicionales.EnviaMailFinTareas == 1) ? true : false;
                    chkEnviaMailFinTareasGrupo.Checked = (_AgenteDatosAdicionales.EnviaMailFinTareasGrupo == 1) ? true : false;
                    chkEnviaMailDefinidos.Checked = (_AgenteDatosAdicionales.EnviaMailDefinidos == 1) ? true : false;
                    txtListaMail.Text = _AgenteDatosAdicionales.ListaMail;
                }
                else _modo = CRUD.Create;
            }
            catch (Exception err)
            {
                MyLog.getLog().Error("frmAgenteDatosAdicionales->frmLoad() error:" + err.Message);
                MessageBox.Show(err.Message, "frmAgenteDatosAdicionales->frmLoad()");
            }
            finally
            {
                if (_formParent != null)
                {
                    _formParent.setCancel(false);
                }
            }
        }

        /// <summary>
        /// Loads the extra-data row by agent id and sets every control on both mail tabs, including
        /// the hidden budget-administrators checkbox that frmUpdateDatosAdicionales writes back.
        /// With no row, the controls keep their designer state (unchecked, empty), and the save
        /// methods then store that state.
        /// </summary>
        public void frmLoadAgentesDatosAdicionales()
        {
            try
            {
                _AgenteDatosAdicionales = null;
                _AgenteDatosAdicionales = TalsaNia.Dao.AgenteDatosAdicionalesDA.SelectByAgentes(_id);
                if (_AgenteDatosAdicionales != null)
                {
                    _AgenteDatosAdicionales.Generadorid = _id;

                    chkEnviaMailFinTareas.Checked = (_AgenteDatosAdicionales.EnviaMailFinTareas == 1) ? true : false;
                    chkEnviaMailFinTareasGrupo.Checked = (_AgenteDatosAdicionales.EnviaMailFinTareasGrupo == 1) ? true : false;
                    chkEnviaMailDefinidos.Checked = (_AgenteDatosAdicionales.EnviaMailDefinidos == 1) ? true : false;
                    txtListaMail.Text = _AgenteDatosAdicionales.ListaMail;

                    chkEnviarMailFinTareasAdministradores.Checked = (_AgenteDatosAdicionales.EnviarMailFinTareasAdministradores == 1) ? true : false;
                    chkEnviarMailPresupuesto.Checked = (_AgenteDatosAdicionales.EnviarMailPresupuesto == 1) ? true : false;
                    chkEnviarMailPresupuestoGrupoUsuarios.Checked = (_AgenteDatosAdicionales.EnviarMailPresupuestoGrupoUsuarios == 1) ? true : false;
                    chkEnvairMailPresupuestoDefinidos.Checked = (_AgenteDatosAdicionales.EnvairMailPresupuestoDefinidos == 1) ? true : false;
                    txtListaMailPresupuestoDefinidos.Text = _AgenteDatosAdicionales.ListaMailPresupuestoDefinidos;

                    chkEnviaMailPresupuestoAdministradores.Checked = (_AgenteDatosAdicionales.EnviaMailPresupuestoAdministradores == 1) ? true : false;

                    chkEnviaMailVencimientoTareas.Checked = (_AgenteDatosAdicionales.EnviaMailVencimientoTareas == 1) ? true : false;
                    
                }
            }
            catch (Exception err)
            {
                MyLog.getLog().Error("frmAgenteDatosAdicionales->frmLoad() error:" + err.Message);
                MessageBox.Show(err.Message, "frmAgenteDatosAdicionales->frmLoad()");
            }
            finally
            {
                if (_formParent != null)
                {
                    _formParent.setCancel(false);
                }
            }
        }

        /// <summary>
        /// Used in Update and Delete modes. frmLoad may switch the mode to Create when the agent is
        /// missing, yet the mail tabs are still loaded afterwards.
        /// </summary>
        public void frmLoadAgentes()
        {
            frmLoad();
            frmLoadAgentesDatosAdicionales();
        }
        
        /// <summary>
        /// Replaces _Agentes with the stored copy, so frmUpdate later edits that same object and
        /// keeps its hidden fields.
        /// </summary>
        public void frmLoad() {
            try {
                _Agentes = null;
                _Agentes=AgentesDA.AgentesSelectById(_id);
                // A missing agent switches the mode to Create, so F11 then runs the insert path.
                if (_Agentes!=null) {                    
                    txtNombre.Text = _Agentes.Nombre;
                    txtDireccion.Text = _Agentes.Direccion;
                    txtCiudad.Text = _Agentes.Ciudad;
                    // Each lookup id is fetched as an entity, and its ToString text is matched
                    // exactly against the combo items. With no match, FindStringExact gives -1,
                    // which clears the selection, and frmUpdate then keeps the stored id.
                    Provincias _Ciudad = ProvinciasDA.ProvinciasSelectById(_Agentes.Id_Provincia);
                    cboId_Provincia.SelectedIndex = cboId_Provincia.FindStringExact(_Ciudad.ToString());
                    txtCodigo_Postal.Text = _Agentes.Codigo_Postal;
                    Paises _Pais = PaisesDA.PaisesSelectById(_Agentes.Id_Pais);
                    cboId_Pais.SelectedIndex = cboId_Pais.FindStringExact(_Pais.ToString());
                    txtTelefonos.Text = _Agentes.Telefonos;
                    txtFaxes.Text = _Agentes.Faxes;
                    txtCelulares.Text = _Agentes.Celulares;
                    txtMails.Text = _Agentes.Mails;
                    txtWebPage.Text = _Agentes.WebPage;
                    txtOtros_Datos.Text = _Agentes.Otros_Datos;
                    txtCod_Centro_IA.Text = _Agentes.Cod_Centro_IA;
                                        
                    TiposDocumentosdeIdentidad _Documento = TiposDocumentosdeIdentidadDA.TiposDocumentosdeIdentidadSelectById(_Agentes.Id_Documento);
                    cboId_Documento.SelectedIndex = cboId_Documento.FindStringExact(_Documento.ToString());
                    txtDocumento_Numero.Text = _Agentes.Documento_Numero;
                    IVACondiciones _CondIVA = IVACondicionesDA.IVACondicionesSelectById(_Agentes.Id_CondIVA);
                    cboId_CondIVA.SelectedIndex = cboId_CondIVA.FindStringExact(_CondIVA.ToString());
                    txtCod_Centro_TE_SENASA.Text = _Agentes.Cod_Centro_TE_SENASA;
                    txtCod_CABIA.Text = _Agentes.Cod_CABIA;
                }
                else _modo = CRUD.Create;
            }
            catch (Exception err) {
                MyLog.getLog().Error("frmAgentes->frmLoad() error:" + err.Message);
                MessageBox.Show(err.Message,"frmAgentes->frmLoad()");
            }
            finally {
                if (_formParent!=null) {
                    _formParent.setCancel(false);
                }
            }
        }

        /// <summary>
        /// Preselects lookups for a new agent: position 1 in province, document type and tax
        /// condition, position 0 in country, and an eleven-zero document number. These are list
        /// positions, not ids, so they depend on the order SelectAll returns. A list with too few
        /// items makes the SelectedIndex setter throw, which is logged and shown.
        /// </summary>
        public void frmLoadDefault()
        {
            try
            {
                
                cboId_Provincia.SelectedIndex = 1;
                txtDocumento_Numero.Text = "00000000000";
                cboId_Pais.SelectedIndex = 0;
                cboId_Documento.SelectedIndex = 1;
                cboId_CondIVA.SelectedIndex = 1;
            }
            catch (Exception err)
            {
                MyLog.getLog().Error("frmAgentes->frmLoad() error:" + err.Message);
                MessageBox.Show(err.Message, "frmAgentes->frmLoad()");
            }
            finally
            {
                if (_formParent != null)
                {
                    _formParent.setCancel(false);
                }
            }
        }

        /// <summary>
        /// Adds the lookup entities themselves as items, so each combo shows their ToString text
        /// and SelectedItem casts back to the entity in frmInsert and frmUpdate. Items are appended
        /// without clearing, and a null list leaves its combo empty.
        /// </summary>
        private void LoadCombos() {
            List<Provincias> _listProvincias=ProvinciasDA.SelectAll();
            if(_listProvincias!=null) {
                foreach(Provincias _itemProvincias in _listProvincias) {
                    cboId_Provincia.Items.Add(_itemProvincias);
                }
            }
            List<Paises> _listPaises=PaisesDA.SelectAll();
            if(_listPaises!=null) {
                foreach(Paises _itemPaises in _listPaises) {
                    cboId_Pais.Items.Add(_itemPaises);
                }
            }
            List<TiposDocumentosdeIdentidad> _listTiposDocumentosdeIdentidad=TiposDocumentosdeIdentidadDA.SelectAll();
            if(_listTiposDocumentosdeIdentidad!=null) {
                foreach(TiposDocumentosdeIdentidad _itemTiposDocumentosdeIdentidad in _listTiposDocumentosdeIdentidad) {
                    cboId_Documento.Items.Add(_itemTiposDocumentosdeIdentidad);
                }
            }
            List<IVACondiciones> _listIVACondiciones=IVACondicionesDA.SelectAll();
            if(_listIVACondiciones!=null) {
                foreach(IVACondiciones _itemIVACondiciones in _listIVACondiciones) {
                    cboId_CondIVA.Items.Add(_itemIVACondiciones);
                }
            }
        }
        #endregion
        
        /// <summary>
        /// Rebuilds the grid from scratch: it clears rows and columns, adds seven unbound text
        /// columns, then writes each role's values by column index. The cell write order must match
        /// the column order, and each row's Tag holds Generadorid for getTagFromSelectedRow.
        /// </summary>
        private void llenarGrilla(DataGridView dgv, List<Roles_Autorizados> _listRoles_Autorizados) {
            #region Declaracion Columnas
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;
            // 
            // TextBoxGeneradorid
            // 
            DataGridViewTextBoxColumn TextBoxGeneradorid = new DataGridViewTextBoxColumn();
            TextBoxGeneradorid.DataPropertyName = "Generadorid";
            TextBoxGeneradorid.HeaderText = "Generadorid";
            dgv.Columns.Add(TextBoxGeneradorid);
            TextBoxGeneradorid.Width = 45;
            // 
            // TextBoxCreadopor
            // 
            DataGridViewTextBoxColumn TextBoxCreadopor = new DataGridViewTextBoxColumn();
            TextBoxCreadopor.DataPropertyName = "Creadopor";
            TextBoxCreadopor.HeaderText = "Creadopor";
            dgv.Columns.Add(TextBoxCreadopor);
            TextBoxCreadopor.Width = 45;
            // 
            // TextBoxCreadoel
            // 
            DataGridViewTextBoxColumn TextBoxCreadoel = new DataGridViewTextBoxColumn();
            TextBoxCreadoel.DataPropertyName = "Creadoel";
            TextBoxCreadoel.HeaderText = "Creadoel";
            dgv.Columns.Add(TextBoxCreadoel);
            TextBoxCreadoel.Width = 45;
            // 
            // TextBoxModificadopor
            // 
            DataGridViewTextBoxColumn TextBoxModificadopor = new DataGridViewTextBoxColumn();
            TextBoxModificadopor.DataPropertyName = "Modificadopor";
            TextBoxModificadopor.HeaderText = "Modificadopor";
            dgv.Columns.Add(TextBoxModificadopor);
            TextBoxModificadopor.Width = 45;
            // 
            // TextBoxModificadoel
            // 
            DataGridViewTextBoxColumn TextBoxModificadoel = new DataGridViewTextBoxColumn();
            TextBoxModificadoel.DataPropertyName = "Modificadoel";
            TextBoxModificadoel.HeaderText = "Modificadoel";
            dgv.Columns.Add(TextBoxModificadoel);
            TextBoxModificadoel.Width = 45;
            // 
            // TextBoxId_Agente
            // 
            DataGridViewTextBoxColumn TextBoxId_Agente = new DataGridViewTextBoxColumn();
            TextBoxId_Agente.DataPropertyName = "Id_Agente";
            TextBoxId_Agente.HeaderText = "Id_Agente";
            dgv.Columns.Add(TextBoxId_Agente);
            TextBoxId_Agente.Width = 45;
            // 
            // TextBoxId_Rol
            // 
            DataGridViewTextBoxColumn TextBoxId_Rol = new DataGridViewTextBoxColumn();
            TextBoxId_Rol.DataPropertyName = "Id_Rol";
            TextBoxId_Rol.HeaderText = "Id_Rol";
            dgv.Columns.Add(TextBoxId_Rol);
            TextBoxId_Rol.Width = 45;
            #endregion
            // rowIdx tracks Rows.Add, which appends after existing rows; rows were cleared above,
            // so the index and the new row stay equal.
            int rowIdx = 0;
            if(_listRoles_Autorizados!=null) {
                foreach(Roles_Autorizados _Roles_Autorizados in _listRoles_Autorizados) {                    
                    dgv.Rows.Add();
                    dgv.Rows[rowIdx].Tag=_Roles_Autorizados.Generadorid;
                    int i=0;
                    dgv[i++, rowIdx].Value=_Roles_Autorizados.Generadorid;
                    dgv[i++, rowIdx].Value=_Roles_Autorizados.Creadopor;
                    dgv[i++, rowIdx].Value=_Roles_Autorizados.Creadoel;
                    dgv[i++, rowIdx].Value=_Roles_Autorizados.Modificadopor;
                    dgv[i++, rowIdx].Value=_Roles_Autorizados.Modificadoel;
                    dgv[i++, rowIdx].Value=_Roles_Autorizados.Id_Agente;
                    dgv[i++, rowIdx].Value=_Roles_Autorizados.Id_Rol;
                    rowIdx++;
                }
            }
        }
        
        /// <summary>
        /// Returns the Tag of the row holding the current cell, converted to int, or -1 when the
        /// grid has no rows.
        /// </summary>
        private int getTagFromSelectedRow(DataGridView dgv) {
            int tag;
            if(dgv.RowCount > 0) {          
                DataGridViewCell selectedCell=dgv.CurrentCell;            
                tag=Convert.ToInt32(dgv.Rows[selectedCell.RowIndex].Tag);
                return tag;
            } else {
                return -1;
            }
        }        
    }
}
