/*
 * Moves agent data between the form's controls and the database. Saves copy the text boxes and
 * combo selections into an Agentes object, write it through AgentesDA, and record a history row
 * tagged "A", "M" or "B". They then insert or update the agent's mail settings in
 * AgenteDatosAdicionales, keyed by the agent's Generadorid. Loads do the reverse from the parent's
 * selected object and the lookup tables, and also fill the documents grid. Most methods catch
 * their own errors, log them and show a message, and their finally blocks set the parent's cancel
 * flag to false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Privenex.Util.Crud;
using TalsaNia.Dao.DTO;
using TalsaNia.Dao;

namespace Privenex.AgentesRoles.Frm
{
    public partial class frmAgentesV2
    {

        /// <summary>
        /// Validates, saves the main record, then updates or inserts the mail settings depending on
        /// whether a row exists for the id. Returns true once frmUpdate returns more than 0. Both
        /// settings methods catch their own errors, so a failure there still yields true.
        /// </summary>
        public bool frmAgentesUpdate()
        {
            if (esFormularioValido())
            {
                if (this.frmUpdate() > 0)
                {
                    if (AgenteDatosAdicionalesDA.ExistByIdAgentes(this._Agentes.Generadorid))
                    {
                        this.frmUpdateDatosAdicionales();
                    }
                    else
                    {
                        this.frmInsertDatosAdicionales();
                    }
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Writes the ten values shown on the two mail tabs, each checkbox as 1 or 0, keyed by the
        /// agent id. Reuses the object loaded by frmLoadAgentesDatosAdicionales, or a new one if
        /// none was found.
        /// </summary>
        public void frmUpdateDatosAdicionales()
        {
            try
            {
                if (_AgenteDatosAdicionales == null)
                    _AgenteDatosAdicionales = new AgenteDatosAdicionales();

                _AgenteDatosAdicionales.IdAgentes = this._Agentes.Generadorid;
                _AgenteDatosAdicionales.EnviaMailFinTareas = this.chkEnviaMailFinTareas.Checked ? 1 : 0;
                _AgenteDatosAdicionales.EnviaMailFinTareasGrupo = this.chkEnviaMailFinTareasGrupo.Checked ? 1 : 0;
                _AgenteDatosAdicionales.EnviaMailDefinidos = this.chkEnviaMailDefinidos.Checked ? 1 : 0;
                _AgenteDatosAdicionales.ListaMail = this.txtListaMail.Text;
                _AgenteDatosAdicionales.EnviarMailFinTareasAdministradores = this.chkEnviarMailFinTareasAdministradores.Checked ? 1 : 0;
                _AgenteDatosAdicionales.EnviarMailPresupuesto = this.chkEnviarMailPresupuesto.Checked ? 1 : 0;
                _AgenteDatosAdicionales.EnviarMailPresupuestoGrupoUsuarios = this.chkEnviarMailPresupuestoGrupoUsuarios.Checked ? 1 : 0;
                _AgenteDatosAdicionales.EnvairMailPresupuestoDefinidos = this.chkEnvairMailPresupuestoDefinidos.Checked ? 1 : 0;
                _AgenteDatosAdicionales.ListaMailPresupuestoDefinidos = this.txtListaMailPresupuestoDefinidos.Text;
                _AgenteDatosAdicionales.EnviaMailVencimientoTareas = this.chkEnviaMailVencimientoTareas.Checked ? 1 : 0;
                AgenteDatosAdicionalesDA.AgenteDatosAdicionalesUpDateByIdAgentes(_AgenteDatosAdicionales);
                _parent.cancel(false);
            }
            catch (Exception oEx)
            {
                Util.Log.MyLog.getLog().Error("frmAgenteDatosAdicionales->frmUpdate() error:" + oEx.Message);
                System.Windows.Forms.MessageBox.Show(oEx.Message, "frmAgenteDatosAdicionales->frmUpdate()");
            }
            finally
            {
                if (this._parent != null)
                    this._parent.cancel(false);
            }
        }

        /// <summary>
        /// Reuses the loaded _Agentes, so columns the form does not show keep their loaded values,
        /// and a combo with no selection leaves its id unchanged. Returns 1 on success, and -1 when
        /// AgentesUpDate returns a negative value or anything throws.
        /// </summary>
        public int frmUpdate()
        {
            try
            {
                if (_Agentes == null)
                {
                    _Agentes = new Agentes();
                }

                _Agentes.Nombre = txtNombre.Text;
                _Agentes.Direccion = txtDireccion.Text;
                _Agentes.Ciudad = txtCiudad.Text;

                if (cboId_Provincia.SelectedItem != null)
                {
                    _Agentes.Id_Provincia = ((Provincias)cboId_Provincia.SelectedItem).Generadorid;
                }

                _Agentes.Codigo_Postal = txtCodigo_Postal.Text;

                if (cboId_Pais.SelectedItem != null)
                {
                    _Agentes.Id_Pais = ((Paises)cboId_Pais.SelectedItem).Generadorid;
                }

                _Agentes.Telefonos = txtTelefonos.Text;
                _Agentes.Faxes = txtFaxes.Text;
                _Agentes.Celulares = txtCelulares.Text;
                _Agentes.Mails = txtMails.Text;
                _Agentes.WebPage = txtWebPage.Text;
                _Agentes.Otros_Datos = txtOtros_Datos.Text;

                if (cboId_Documento.SelectedItem != null)
                {
                    _Agentes.Id_Documento = ((TiposDocumentosdeIdentidad)cboId_Documento.SelectedItem).Generadorid;
                }

                _Agentes.Documento_Numero = txtDocumento_Numero.Text;

                if (cboId_CondIVA.SelectedItem != null)
                {
                    _Agentes.Id_CondIVA = ((IVACondiciones)cboId_CondIVA.SelectedItem).Generadorid;
                }

                _Agentes.Cod_Centro_IA = txtCod_Centro_IA.Text;
                _Agentes.Cod_Centro_TE_SENASA = txtCod_Centro_TE_SENASA.Text;
                _Agentes.Cod_CABIA = txtCod_CABIA.Text;

                // History is written after the update, and InsertHistory reads the row back, so
                // the "M" row holds the new values. If InsertHistory throws, the update has
                // already been stored but the catch still returns -1.
                if (AgentesDA.AgentesUpDate(_Agentes) < 0) return -1;
                //insertamos en el history
                InsertHistory(_Agentes.Generadorid, "M");
                _parent.cancel(false);

                return 1;
            }
            catch (Exception oEx)
            {
                Util.Log.MyLog.getLog().Error("frmAgentes->frmUpdate() error:" + oEx.Message);
                System.Windows.Forms.MessageBox.Show(oEx.Message, "frmAgentes->frmUpdate()");
                return -1;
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
        /// Checks only two fields and shows a message for the first one that fails. The name must
        /// not be empty; it is not trimmed, so spaces alone pass. The trimmed document number must
        /// be neither empty nor "00000000000", the value frmLoadDefault fills in, so a new agent
        /// cannot be saved until a real number is typed.
        /// </summary>
        private bool esFormularioValido()
        {
            if (txtNombre.Text.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show(this, "Ingrese en nombre de usuario", "Clientes", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            else
            {
                // For example, " 00000000000 " trims to the default and is rejected, while "12345"
                // passes.
                if ((txtDocumento_Numero.Text.Trim().Length == 0) || (txtDocumento_Numero.Text.Trim() == "00000000000"))
                {
                    System.Windows.Forms.MessageBox.Show(this, "Ingrese el Nro. de Documento", "Clientes", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Insert-side counterpart of frmAgentesUpdate. frmInsert returns the new id or -1, and
        /// only an id above 0 continues to the settings step, where ExistByIdAgentes picks update
        /// or insert.
        /// </summary>
        public bool frmAgentesInsert()
        {
            if (this.esFormularioValido())
            {
                if (this.frmInsert() > 0)
                {
                    if (AgenteDatosAdicionalesDA.ExistByIdAgentes(this._Agentes.Generadorid))
                    {
                        this.frmUpdateDatosAdicionales();
                    }
                    else
                    {
                        this.frmInsertDatosAdicionales();
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds a fresh settings row from the same ten controls as frmUpdateDatosAdicionales.
        /// Returns what AgenteDatosAdicionalesInsert returns, or -1 on an exception.
        /// </summary>
        public decimal frmInsertDatosAdicionales()
        {
            try
            {
                AgenteDatosAdicionales insert = new AgenteDatosAdicionales();
                #region Datos Adicionales
                insert.IdAgentes = this._Agentes.Generadorid;
                insert.EnviaMailFinTareas = this.chkEnviaMailFinTareas.Checked ? 1 : 0;
                insert.EnviaMailFinTareasGrupo = this.chkEnviaMailFinTareasGrupo.Checked ? 1 : 0;
                insert.EnviaMailDefinidos = this.chkEnviaMailDefinidos.Checked ? 1 : 0;
                insert.ListaMail = this.txtListaMail.Text;
                insert.EnviarMailFinTareasAdministradores = this.chkEnviarMailFinTareasAdministradores.Checked ? 1 : 0;
                insert.EnviarMailPresupuesto = this.chkEnviarMailPresupuesto.Checked ? 1 : 0;
                insert.EnviarMailPresupuestoGrupoUsuarios = this.chkEnviarMailPresupuestoGrupoUsuarios.Checked ? 1 : 0;
                insert.EnvairMailPresupuestoDefinidos = this.chkEnvairMailPresupuestoDefinidos.Checked ? 1 : 0;
                insert.ListaMailPresupuestoDefinidos = this.txtListaMailPresupuestoDefinidos.Text;
                insert.EnviaMailVencimientoTareas = this.chkEnviaMailVencimientoTareas.Checked ? 1 : 0;
                #endregion
                return AgenteDatosAdicionalesDA.AgenteDatosAdicionalesInsert(insert);
            }
            catch (Exception oEx)
            {
                Util.Log.MyLog.getLog().Error("frmAgenteDatosAdicionales->frmInsert() error:" + oEx.Message);
                System.Windows.Forms.MessageBox.Show(oEx.Message, "frmAgenteDatosAdicionales->frmInsert");
                return -1;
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
        /// Reads the stored row by id and copies every listed column, including those the form does
        /// not show, into a history row tagged with abm: "A" from frmInsert, "M" from frmUpdate,
        /// "B" from frmDelete. It has no catch, so a failure here lands in the caller's catch.
        /// </summary>
        private void InsertHistory(decimal id, String abm)
        {
            Agentes selected = AgentesDA.AgentesSelectById(id);
            AgentesHistory history = new AgentesHistory();
            history.Generadorid = selected.Generadorid;
            history.Creadopor = selected.Creadopor;
            history.Creadoel = selected.Creadoel;
            history.Modificadopor = selected.Modificadopor;
            history.Modificadoel = selected.Modificadoel;
            history.Codigo = selected.Codigo;
            history.Nombre = selected.Nombre;
            history.Tipo = selected.Tipo;
            history.Direccion = selected.Direccion;
            history.Ciudad = selected.Ciudad;
            history.Id_Provincia = selected.Id_Provincia;
            history.Codigo_Postal = selected.Codigo_Postal;
            history.Id_Pais = selected.Id_Pais;
            history.Telefonos = selected.Telefonos;
            history.Faxes = selected.Faxes;
            history.Celulares = selected.Celulares;
            history.Mails = selected.Mails;
            history.WebPage = selected.WebPage;
            history.Otros_Datos = selected.Otros_Datos;
            history.Id_Documento = selected.Id_Documento;
            history.Documento_Numero = selected.Documento_Numero;
            history.Id_CondIVA = selected.Id_CondIVA;
            history.Id_Cond_Vta = selected.Id_Cond_Vta;
            history.Id_Cond_Comercial = selected.Id_Cond_Comercial;
            history.Cod_Centro_TE_SRA = selected.Cod_Centro_TE_SRA;
            history.Cod_IETS = selected.Cod_IETS;
            history.Cod_Centro_TE_SENASA = selected.Cod_Centro_TE_SENASA;
            history.Cod_Banco_Semen_SRA = selected.Cod_Banco_Semen_SRA;
            history.Cod_Banco_Semen_SENASA = selected.Cod_Banco_Semen_SENASA;
            history.Cod_Centro_IA = selected.Cod_Centro_IA;
            history.Cod_CABIA = selected.Cod_CABIA;
            history.IB_Situacion = selected.IB_Situacion;
            history.Jurisdiccion = selected.Jurisdiccion;
            history.InsRg830 = selected.InsRg830;
            history.Id_Regimen_IG = selected.Id_Regimen_IG;
            history.Id_Servicio_Fijo = selected.Id_Servicio_Fijo;
            history.Precio_Servicio_Fijo = selected.Precio_Servicio_Fijo;
            history.Id_Servicio_Calculado = selected.Id_Servicio_Calculado;
            history.Porcentaje_Servicio_Calculado = selected.Porcentaje_Servicio_Calculado;
            history.Tipo_Calculo_Servicio_Calculado = selected.Tipo_Calculo_Servicio_Calculado;
            history.Modo_Rendicion_Terceros = selected.Modo_Rendicion_Terceros;
            history.Id_Servicio_Fijo_B = selected.Id_Servicio_Fijo_B;
            history.Precio_Servicio_Fijo_B = selected.Precio_Servicio_Fijo_B;
            history.Id_Moneda_Precio_Minimo = selected.Id_Moneda_Precio_Minimo;
            history.Id_Cliente_Privenex = selected.Id_Cliente_Privenex;
            history.Id_CLiente_Externo = selected.Id_CLiente_Externo;
            history.NroCliente_DelCliente = selected.NroCliente_DelCliente;
            history.EstadoActivoSN = selected.EstadoActivoSN;
            history.ABM = abm;
            AgentesHistoryDA.AgentesHistoryInsert(history);
        }
        /// <summary>
        /// Always starts from a new Agentes, discarding any loaded one, so only the form's fields
        /// and the fixed values below are stored; a combo with no selection stores -1.
        /// </summary>
        public decimal frmInsert()
        {
            try
            {
                _Agentes = new Agentes();

                _Agentes.Nombre = txtNombre.Text;
                _Agentes.Direccion = txtDireccion.Text;
                _Agentes.Ciudad = txtCiudad.Text;

                if (cboId_Provincia.SelectedItem != null)
                {
                    _Agentes.Id_Provincia = ((Provincias)cboId_Provincia.SelectedItem).Generadorid;
                }
                else
                {
                    _Agentes.Id_Provincia = -1;
                }

                _Agentes.Codigo_Postal = txtCodigo_Postal.Text;

                if (cboId_Pais.SelectedItem != null)
                {
                    _Agentes.Id_Pais = ((Paises)cboId_Pais.SelectedItem).Generadorid;
                }
                else
                {
                    _Agentes.Id_Pais = -1;
                }

                _Agentes.Telefonos = txtTelefonos.Text;
                _Agentes.Faxes = txtFaxes.Text;
                _Agentes.Celulares = txtCelulares.Text;
                _Agentes.Mails = txtMails.Text;
                _Agentes.WebPage = txtWebPage.Text;
                _Agentes.Otros_Datos = txtOtros_Datos.Text;

                if (cboId_Documento.SelectedItem != null)
                {
                    _Agentes.Id_Documento = ((TiposDocumentosdeIdentidad)cboId_Documento.SelectedItem).Generadorid;
                }
                else
                {
                    _Agentes.Id_Documento = -1;
                }

                _Agentes.Documento_Numero = txtDocumento_Numero.Text;

                if (cboId_CondIVA.SelectedItem != null)
                {
                    _Agentes.Id_CondIVA = ((IVACondiciones)cboId_CondIVA.SelectedItem).Generadorid;
                }
                else
                {
                    _Agentes.Id_CondIVA = -1;
                }

                // Fixed values for the columns this form does not edit.
                _Agentes.Tipo = "P. Juridica";
                _Agentes.Id_Cond_Comercial = 1;
                _Agentes.Cod_Centro_TE_SRA = "";
                _Agentes.Cod_IETS = "";
                _Agentes.Cod_Banco_Semen_SRA = "";
                _Agentes.Cod_Banco_Semen_SENASA = "";
                _Agentes.Cod_Centro_IA = txtCod_Centro_IA.Text;
                _Agentes.Cod_Centro_TE_SENASA = txtCod_Centro_TE_SENASA.Text;
                _Agentes.Cod_CABIA = txtCod_CABIA.Text;
                _Agentes.Jurisdiccion = "";
                _Agentes.Id_Servicio_Fijo_B = 999;
                _Agentes.IB_Situacion = "Reg.General";
                _Agentes.Id_Regimen_IG = 4;
                _Agentes.Id_Servicio_Fijo = 9999;
                _Agentes.Id_Servicio_Calculado = 9999;
                _Agentes.Modo_Rendicion_Terceros = 2;
                _Agentes.Id_Moneda_Precio_Minimo = 1;
                // AgentesInsert signals success with an empty string. History and the role row are
                // written before that string is checked, using _Agentes.Generadorid as the object
                // holds it after the call. The id is returned only when the string is empty,
                // otherwise -1.
                String result = AgentesDA.AgentesInsert(_Agentes, 0);
                //------------------historico-------------------------
                this.InsertHistory(this._Agentes.Generadorid, "A");
                //-------------------- Insertamos los datos del usuario admin (principal) a los roles
                Roles_Autorizados inserAdmin = new Roles_Autorizados();
                inserAdmin.Id_Agente = _Agentes.Generadorid; ;
                inserAdmin.Id_Rol = 2;
                Roles_AutorizadosDA.Roles_AutorizadosInsert(inserAdmin);
                if (result == "")
                    return _Agentes.Generadorid;
                else
                    return -1;
            }
            catch (Exception oEx)
            {
                Util.Log.MyLog.getLog().Error("frmAgentes->frmInsert() error:" + oEx.Message);
                System.Windows.Forms.MessageBox.Show(oEx.Message, "frmAgentes->frmInsert");
                return -1;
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
        /// The main record goes first; inside frmDelete the history row is written before the
        /// delete. frmDelete returns nothing, so the additional data delete follows it only when
        /// frmDelete recorded that a row was removed.
        /// </summary>
        public void frmAgentesDelete()
        {
            frmDelete();
            if (_agenteBorrado)
                frmDeleteAgenteDatosAdicionales();
        }

        /// <summary>
        /// Reset at the start of each frmDelete and set only when DeleteByGeneradorId reports more
        /// than 0; frmAgentesDelete reads it right after.
        /// </summary>
        private bool _agenteBorrado;
        /// <summary>
        /// Deletes the mail settings row by agent id; errors are logged and shown, not rethrown.
        /// </summary>
        public void frmDeleteAgenteDatosAdicionales()
        {
            try
            {
                AgenteDatosAdicionalesDA.AgenteDatosAdicionalesDeleteByIdAgentes(_Agentes.Generadorid);
            }
            catch (Exception oEx)
            {
                Util.Log.MyLog.getLog().Error("frmAgenteDatosAdicionales->frmDelete() error:" + oEx.Message);
                System.Windows.Forms.MessageBox.Show(oEx.Message, "frmAgenteDatosAdicionales->frmDelete()");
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
        /// The "B" history row is written before the delete is tried. When DeleteByGeneradorId
        /// returns 0 or less, only the message is shown and that history row stays. An exception,
        /// including one from InsertHistory, leaves _agenteBorrado false.
        /// </summary>
        public void frmDelete()
        {
            try
            {
                _agenteBorrado = false;
                this.InsertHistory(this._Agentes.Generadorid, "B");
                if (AgentesDA.DeleteByGeneradorId(_Agentes.Generadorid)<=0)
                {
                    MessageBox.Show("No se puede borrar el cliente seleccionado porque tiene movimientos en el sistema contable. \nBorre los movimientos y luego pruebe borrarlo nuevamente.", "Borrando Agente", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    _agenteBorrado = true;
                }
            }
            catch (Exception oEx)
            {
                Util.Log.MyLog.getLog().Error("frmAgentes->frmDelete() error:" + oEx.Message);
                System.Windows.Forms.MessageBox.Show(oEx.Message, "frmAgentes->frmDelete()");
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
        /// Reads only the task mail settings (three checkboxes and the list) through
        /// AgenteDatosAdicionalesSelectById. It switches the form to Insert mode when no row is
        /// found.
        /// </summary>
        public void frmLoadDatosAdicionales()
        {
            try
            {
                _AgenteDatosAdicionales = null;
                _AgenteDatosAdicionales = AgenteDatosAdicionalesDA.AgenteDatosAdicionalesSelectById(_Agentes.Generadorid);
                if (_AgenteDatosAdicionales != null)
                {
                    _AgenteDatosAdicionales.Generadorid = _Agentes.Generadorid;
                    chkEnviaMailFinTareas.Checked = _AgenteDatosAdicionales.EnviaMailFinTareas == 1 ? true : false;
                    chkEnviaMailFinTareasGrupo.Checked = _AgenteDatosAdicionales.EnviaMailFinTareasGrupo == 1 ? true : false;
                    chkEnviaMailDefinidos.Checked = _AgenteDatosAdicionales.EnviaMailDefinidos == 1 ? true : false;
                    txtListaMail.Text = _AgenteDatosAdicionales.ListaMail;
                }
                else
                {
                    _paramMode = CRUD.Insert;
                }
            }
            catch (Exception oEx)
            {
                Util.Log.MyLog.getLog().Error("frmAgenteDatosAdicionales->frmLoad() error:" + oEx.Message);
                System.Windows.Forms.MessageBox.Show(oEx.Message, "frmAgenteDatosAdicionales->frmLoad()");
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
        /// Fills the documents grid first, then every mail control from SelectByAgentes. With no
        /// settings row the controls keep their designer defaults and the mode is not changed; the
        /// save path picks insert or update with ExistByIdAgentes. A failure in the documents query
        /// skips the settings.
        /// </summary>
        public void frmLoadAgentesDatosAdicionales()
        {
            try
            {
                _AgenteDatosAdicionales = null;
                _AgenteDatosAdicionales = AgenteDatosAdicionalesDA.SelectByAgentes(_Agentes.Generadorid);
                List<AgentesDocumentos> list = SqlGenericaFactoryDA.getAgentesDocumentosDA().selectByIdAgente(_Agentes.Generadorid);
                llenarGrilla(list);
                if (_AgenteDatosAdicionales != null)
                {
                    _AgenteDatosAdicionales.Generadorid = _Agentes.Generadorid;
                    chkEnviaMailFinTareas.Checked = _AgenteDatosAdicionales.EnviaMailFinTareas == 1 ? true : false;
                    chkEnviaMailFinTareasGrupo.Checked = _AgenteDatosAdicionales.EnviaMailFinTareasGrupo == 1 ? true : false;
                    chkEnviaMailDefinidos.Checked = _AgenteDatosAdicionales.EnviaMailDefinidos == 1 ? true : false;
                    txtListaMail.Text = _AgenteDatosAdicionales.ListaMail;
                    chkEnviarMailFinTareasAdministradores.Checked = _AgenteDatosAdicionales.EnviarMailFinTareasAdministradores == 1 ? true : false;
                    chkEnviarMailPresupuesto.Checked = _AgenteDatosAdicionales.EnviarMailPresupuesto == 1 ? true : false;
                    chkEnviarMailPresupuestoGrupoUsuarios.Checked = _AgenteDatosAdicionales.EnviarMailPresupuestoGrupoUsuarios == 1 ? true : false;
                    chkEnvairMailPresupuestoDefinidos.Checked = _AgenteDatosAdicionales.EnvairMailPresupuestoDefinidos == 1 ? true : false;
                    txtListaMailPresupuestoDefinidos.Text = _AgenteDatosAdicionales.ListaMailPresupuestoDefinidos;
                    chkEnviaMailPresupuestoAdministradores.Checked = _AgenteDatosAdicionales.EnviaMailPresupuestoAdministradores == 1 ? true : false;
                    chkEnviaMailVencimientoTareas.Checked = _AgenteDatosAdicionales.EnviaMailVencimientoTareas == 1 ? true : false;
                    
                }
            }
            catch (Exception oEx)
            {
                Util.Log.MyLog.getLog().Error("frmAgenteDatosAdicionales->frmLoad() error:" + oEx.Message);
                System.Windows.Forms.MessageBox.Show(oEx.Message, "frmAgenteDatosAdicionales->frmLoad()");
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
        /// frmLoad must run first, because it sets _Agentes, whose Generadorid the second call
        /// uses.
        /// </summary>
        public void frmLoadAgentes()
        {
            frmLoad();
            frmLoadAgentesDatosAdicionales();
        }

        /// <summary>
        /// Takes the agent from the parent's selected object; a null object switches the form to
        /// Insert mode.
        /// </summary>
        public void frmLoad()
        {
            try
            {
                _Agentes = null;
                _Agentes = (Agentes)_parent.getSelectedObject();
                if (_Agentes != null)
                {
                    txtNombre.Text = _Agentes.Nombre;
                    txtDireccion.Text = _Agentes.Direccion;
                    txtCiudad.Text = _Agentes.Ciudad;
                    Provincias _Provincias = ProvinciasDA.ProvinciasSelectById(_Agentes.Id_Provincia);
                    // Each combo is positioned by fetching the lookup row for the stored id and
                    // finding its ToString among the items LoadCombos added. FindStringExact
                    // returns -1 when nothing matches, which leaves the combo with no selection. A
                    // null lookup result throws, ends in the catch and leaves the remaining
                    // controls unfilled.
                    cboId_Provincia.SelectedIndex = cboId_Provincia.FindStringExact(_Provincias.ToString());
                    txtCodigo_Postal.Text = _Agentes.Codigo_Postal;
                    Paises _Paises = PaisesDA.PaisesSelectById(_Agentes.Id_Pais);
                    cboId_Pais.SelectedIndex = cboId_Pais.FindStringExact(_Paises.ToString());
                    txtTelefonos.Text = _Agentes.Telefonos;
                    txtFaxes.Text = _Agentes.Faxes;
                    txtCelulares.Text = _Agentes.Celulares;
                    txtMails.Text = _Agentes.Mails;
                    txtWebPage.Text = _Agentes.WebPage;
                    txtOtros_Datos.Text = _Agentes.Otros_Datos;
                    txtCod_Centro_IA.Text = _Agentes.Cod_Centro_IA;
                    TiposDocumentosdeIdentidad _TiposDocumentosdeIdentidad = TiposDocumentosdeIdentidadDA.TiposDocumentosdeIdentidadSelectById(_Agentes.Id_Documento);
                    cboId_Documento.SelectedIndex = cboId_Documento.FindStringExact(_TiposDocumentosdeIdentidad.ToString());
                    txtDocumento_Numero.Text = _Agentes.Documento_Numero;
                    IVACondiciones _IVACondiciones = IVACondicionesDA.IVACondicionesSelectById(_Agentes.Id_CondIVA);
                    cboId_CondIVA.SelectedIndex = cboId_CondIVA.FindStringExact(_IVACondiciones.ToString());
                    txtCod_Centro_TE_SENASA.Text = _Agentes.Cod_Centro_TE_SENASA;
                    txtCod_CABIA.Text = _Agentes.Cod_CABIA;
                }
                else
                {
                    // This runs from Load after setTitulo and frmPrepararPantalla, so the title
                    // and ribbon keep the original mode while frmEnter and the keys now act as
                    // Insert.
                    _paramMode = CRUD.Insert;
                }
            }
            catch (Exception oEx)
            {
                Util.Log.MyLog.getLog().Error("frmAgentes->frmLoad() error:" + oEx.Message);
                System.Windows.Forms.MessageBox.Show(oEx.Message, "frmAgentes->frmLoad()");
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
        /// Defaults for a new agent, picked by position in the combos LoadCombos filled: the second
        /// item for province, document type and tax condition, and the first for country. A combo
        /// with too few items throws ArgumentOutOfRangeException, which is caught and shown, and
        /// the later assignments are skipped.
        /// </summary>
        public void frmLoadDefault()
        {
            try
            {
                cboId_Provincia.SelectedIndex = 1;
                txtDocumento_Numero.Text = "00000000000"; ;
                cboId_Pais.SelectedIndex = 0;
                cboId_Documento.SelectedIndex = 1;
                cboId_CondIVA.SelectedIndex = 1;
            }
            catch (Exception oEx)
            {
                Util.Log.MyLog.getLog().Error("frmAgentes->frmLoad() error:" + oEx.Message);
                System.Windows.Forms.MessageBox.Show(oEx.Message, "frmAgentes->frmLoad()");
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
        /// Adds the lookup objects themselves as items, so the combos show their ToString and the
        /// save code can cast SelectedItem back to the DTO type. A null list leaves its combo
        /// empty, and items are appended without clearing first.
        /// </summary>
        private void LoadCombos()
        {
            List<Provincias> listProvincias = ProvinciasDA.SelectAll();
            if (listProvincias != null)
                foreach (Provincias item in listProvincias)
                {
                    cboId_Provincia.Items.Add(item);
                }
            List<Paises> listPaises = PaisesDA.SelectAll();
            if (listPaises != null)
                foreach (Paises item in listPaises)
                {
                    cboId_Pais.Items.Add(item);
                }
            List<TiposDocumentosdeIdentidad> listTiposDocumentosdeIdentidad = TiposDocumentosdeIdentidadDA.SelectAll();
            if (listTiposDocumentosdeIdentidad != null)
                foreach (TiposDocumentosdeIdentidad item in listTiposDocumentosdeIdentidad)
                {
                    cboId_Documento.Items.Add(item);
                }
            List<IVACondiciones> listIVACondiciones = IVACondicionesDA.SelectAll();
            if (listIVACondiciones != null)
                foreach (IVACondiciones item in listIVACondiciones)
                {
                    cboId_CondIVA.Items.Add(item);
                }
        }

        /// <summary>
        /// Variant for authorised roles: seven columns of width 45, and each row's Tag holds the
        /// Generadorid rather than the object.
        /// </summary>
        private void llenarGrilla(DataGridView dgv, List<Roles_Autorizados> _listRoles_Autorizados)
        {
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;

            DataGridViewTextBoxColumn colGeneradorid = new DataGridViewTextBoxColumn();
            colGeneradorid.DataPropertyName = "Generadorid";
            colGeneradorid.HeaderText = "Generadorid";
            dgv.Columns.Add(colGeneradorid);
            colGeneradorid.Width = 45;

            DataGridViewTextBoxColumn colCreadopor = new DataGridViewTextBoxColumn();
            colCreadopor.DataPropertyName = "Creadopor";
            colCreadopor.HeaderText = "Creadopor";
            dgv.Columns.Add(colCreadopor);
            colCreadopor.Width = 45;

            DataGridViewTextBoxColumn colCreadoel = new DataGridViewTextBoxColumn();
            colCreadoel.DataPropertyName = "Creadoel";
            colCreadoel.HeaderText = "Creadoel";
            dgv.Columns.Add(colCreadoel);
            colCreadoel.Width = 45;

            DataGridViewTextBoxColumn colModificadopor = new DataGridViewTextBoxColumn();
            colModificadopor.DataPropertyName = "Modificadopor";
            colModificadopor.HeaderText = "Modificadopor";
            dgv.Columns.Add(colModificadopor);
            colModificadopor.Width = 45;

            DataGridViewTextBoxColumn colModificadoel = new DataGridViewTextBoxColumn();
            colModificadoel.DataPropertyName = "Modificadoel";
            colModificadoel.HeaderText = "Modificadoel";
            dgv.Columns.Add(colModificadoel);
            colModificadoel.Width = 45;

            DataGridViewTextBoxColumn colId_Agente = new DataGridViewTextBoxColumn();
            colId_Agente.DataPropertyName = "Id_Agente";
            colId_Agente.HeaderText = "Id_Agente";
            dgv.Columns.Add(colId_Agente);
            colId_Agente.Width = 45;

            DataGridViewTextBoxColumn colId_Rol = new DataGridViewTextBoxColumn();
            colId_Rol.DataPropertyName = "Id_Rol";
            colId_Rol.HeaderText = "Id_Rol";
            dgv.Columns.Add(colId_Rol);
            colId_Rol.Width = 45;


            int _posrow = 0;
            if (_listRoles_Autorizados != null)
                foreach (Roles_Autorizados item in _listRoles_Autorizados)
                {
                    dgv.Rows.Add();
                    dgv.Rows[_posrow].Tag = item.Generadorid;
                    int _poscol = 0;

                    dgv[_poscol++, _posrow].Value = item.Generadorid;
                    dgv[_poscol++, _posrow].Value = item.Creadopor;
                    dgv[_poscol++, _posrow].Value = item.Creadoel;
                    dgv[_poscol++, _posrow].Value = item.Modificadopor;
                    dgv[_poscol++, _posrow].Value = item.Modificadoel;
                    dgv[_poscol++, _posrow].Value = item.Id_Agente;
                    dgv[_poscol++, _posrow].Value = item.Id_Rol;

                    _posrow++;
                }
        }
        /// <summary>
        /// Returns the Tag of the current cell's row, or a boxed -1 when the grid has no rows, so
        /// callers must check the type of the result.
        /// </summary>
        private object getTagFromSelectedRow(DataGridView dgv)
        {
            if (dgv.RowCount > 0)
            {
                object _item;
                DataGridViewCell _cell = dgv.CurrentCell;
                _item = dgv.Rows[_cell.RowIndex].Tag;
                return _item;
            }
            else
                return -1;
        }



    }
}
