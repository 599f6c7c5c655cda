/*
 * Saves an agent from the form's controls and keeps its history and extra mail settings in step.
 * An insert or update first writes the main Agentes record (frmInsert, frmUpdate), which also
 * appends a history row read back from the stored record. Only when that step returns a positive
 * value does the wrapper write the extra-data row, choosing update or insert by whether one
 * already exists for the agent id. Both paths share the _Agentes field that frmLoad fills, and
 * each try/finally resets the parent's cancel flag to false, the opposite of what frmClose sets.
 */
using System;
using System.Windows.Forms;
using TalsaNia.Dao;
using Privenex.Util.Log;

namespace Privenex.AgentesRoles.Frm
{
    public partial class frmAgentes
    {
        #region Insert

        /// <summary>
        /// Returns frmUpdate's result unchanged (1 on success, -1 on failure). Callers therefore
        /// see only the main record's outcome, even when the extra-data save fails afterwards,
        /// because those methods report errors by message box only.
        /// </summary>
        public int frmAgentesUpdate()
        {
            int result = frmUpdate();
            if (result > 0)
            {
                // The existence check by agent id picks the branch, so an agent with no extra-data
                // row yet gets one inserted rather than updated.
                if (AgenteDatosAdicionalesDA.ExistByIdAgentes(_Agentes.Generadorid))
                    frmUpdateDatosAdicionales();
                else
                    frmInsertDatosAdicionales();
            }
            return result;
        }

        /// <summary>
        /// Copies every checkbox and mail list on the two mail tabs into _AgenteDatosAdicionales
        /// and updates the stored row keyed by IdAgentes. It reuses the object loaded by
        /// frmLoadAgentesDatosAdicionales when there is one, so the Generadorid set there is kept;
        /// otherwise a fresh object is built.
        /// </summary>
        public void frmUpdateDatosAdicionales()
        {
            try
            {
                if (_AgenteDatosAdicionales == null)
                    _AgenteDatosAdicionales = new AgenteDatosAdicionales();

                _AgenteDatosAdicionales.IdAgentes = _Agentes.Generadorid;

                // Checkboxes are stored as 1 or 0. Loading treats only 1 as checked, so a stored 2
                // comes back unchecked and is saved here as 0.
                _AgenteDatosAdicionales.EnviaMailFinTareas = chkEnviaMailFinTareas.Checked ? 1 : 0;
                _AgenteDatosAdicionales.EnviaMailFinTareasGrupo = chkEnviaMailFinTareasGrupo.Checked ? 1 : 0;
                _AgenteDatosAdicionales.EnviaMailDefinidos = chkEnviaMailDefinidos.Checked ? 1 : 0;
                _AgenteDatosAdicionales.ListaMail = txtListaMail.Text;

                _AgenteDatosAdicionales.EnviarMailFinTareasAdministradores = chkEnviarMailFinTareasAdministradores.Checked ? 1 : 0;
                _AgenteDatosAdicionales.EnviarMailPresupuesto = chkEnviarMailPresupuesto.Checked ? 1 : 0;
                _AgenteDatosAdicionales.EnviarMailPresupuestoGrupoUsuarios = chkEnviarMailPresupuestoGrupoUsuarios.Checked ? 1 : 0;
                _AgenteDatosAdicionales.EnvairMailPresupuestoDefinidos = chkEnvairMailPresupuestoDefinidos.Checked ? 1 : 0;
                _AgenteDatosAdicionales.ListaMailPresupuestoDefinidos = txtListaMailPresupuestoDefinidos.Text;

                // The designer hides this checkbox, so the value written is whatever state it was
                // loaded with, or unchecked when nothing was loaded.
                _AgenteDatosAdicionales.EnviaMailPresupuestoAdministradores = chkEnviaMailPresupuestoAdministradores.Checked ? 1 : 0;

                _AgenteDatosAdicionales.EnviaMailVencimientoTareas = chkEnviaMailVencimientoTareas.Checked ? 1 : 0;

                AgenteDatosAdicionalesDA.AgenteDatosAdicionalesUpDateByIdAgentes(_AgenteDatosAdicionales);
                _formParent.setCancel(false);
            }
            catch (Exception err)
            {
                MyLog.getLog().Error("frmAgenteDatosAdicionales->frmUpdate() error:" + err.Message);
                MessageBox.Show(err.Message, "frmAgenteDatosAdicionales->frmUpdate()");
            }
            finally
            {
                if (_formParent != null)
                    _formParent.setCancel(false);
            }
        }

        /// <summary>
        /// Writes the edited controls onto _Agentes and updates it. Fields the form doesn't show,
        /// such as Tipo and the service and tax settings, keep the values frmLoad read, because the
        /// same object is updated in place.
        /// </summary>
        public int frmUpdate()
        {
            try
            {
                if (_Agentes == null) _Agentes = new TalsaNia.Dao.Agentes();
                _Agentes.Nombre = txtNombre.Text;
                _Agentes.Direccion = txtDireccion.Text;
                _Agentes.Ciudad = txtCiudad.Text;
                // When no item is selected (for instance because the stored id matched no listed
                // item in frmLoad), the record keeps its current id. frmInsert writes -1 in the
                // same case.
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

                // A negative result from AgentesUpDate returns -1 before any history is written;
                // zero still counts as success and returns 1.
                if (AgentesDA.AgentesUpDate(_Agentes) < 0) return -1;
                // History is written after the update, so InsertHistory reads back the new values
                // and tags them "M".
                InsertHistory(_Agentes.Generadorid, "M");
                _formParent.setCancel(false);
                return 1;
            }
            catch (Exception err)
            {
                MyLog.getLog().Error("frmAgentes->frmUpdate() error:" + err.Message);
                MessageBox.Show(err.Message, "frmAgentes->frmUpdate()");
                // Returns -1 on failure, so callers checking > 0 skip saving the extra data.
                return -1;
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
        /// Returns the new agent id, or -1. The extra-data row is written only for an id above
        /// zero, while callers close the form on any value of zero or more.
        /// </summary>
        public decimal frmAgentesInsert()
        {
            decimal id = frmInsert();
            if (id > 0)
                if (AgenteDatosAdicionalesDA.ExistByIdAgentes(_Agentes.Generadorid))
                    frmUpdateDatosAdicionales();
                else
                    frmInsertDatosAdicionales();
            return id;
        }

        /// <summary>
        /// Builds a new extra-data object from the mail tabs and returns
        /// AgenteDatosAdicionalesInsert's result, or -1 after showing an error. The object is a
        /// local that hides the field of the same name, so _AgenteDatosAdicionales is left
        /// untouched.
        /// </summary>
        public decimal frmInsertDatosAdicionales()
        {
            try
            {
                AgenteDatosAdicionales _AgenteDatosAdicionales = new AgenteDatosAdicionales();
                // Generadorid comes from _id, the id taken from the parent in setFormParent, while
                // IdAgentes links the row to the agent just saved.
                _AgenteDatosAdicionales.Generadorid = _id;

                _AgenteDatosAdicionales.IdAgentes = _Agentes.Generadorid;

                _AgenteDatosAdicionales.EnviaMailFinTareas = chkEnviaMailFinTareas.Checked ? 1 : 0;
                _AgenteDatosAdicionales.EnviaMailFinTareasGrupo = chkEnviaMailFinTareasGrupo.Checked ? 1 : 0;
                _AgenteDatosAdicionales.EnviaMailDefinidos = chkEnviaMailDefinidos.Checked ? 1 : 0;
                _AgenteDatosAdicionales.ListaMail = txtListaMail.Text;

                _AgenteDatosAdicionales.EnviarMailFinTareasAdministradores = chkEnviarMailFinTareasAdministradores.Checked ? 1 : 0;
                _AgenteDatosAdicionales.EnviarMailPresupuesto = chkEnviarMailPresupuesto.Checked ? 1 : 0;
                _AgenteDatosAdicionales.EnviarMailPresupuestoGrupoUsuarios = chkEnviarMailPresupuestoGrupoUsuarios.Checked ? 1 : 0;
                _AgenteDatosAdicionales.EnvairMailPresupuestoDefinidos = chkEnvairMailPresupuestoDefinidos.Checked ? 1 : 0;
                _AgenteDatosAdicionales.ListaMailPresupuestoDefinidos = txtListaMailPresupuestoDefinidos.Text;

                _AgenteDatosAdicionales.EnviaMailPresupuestoAdministradores = chkEnviaMailPresupuestoAdministradores.Checked ? 1 : 0;

                _AgenteDatosAdicionales.EnviaMailVencimientoTareas = chkEnviaMailVencimientoTareas.Checked ? 1 : 0;

                return AgenteDatosAdicionalesDA.AgenteDatosAdicionalesInsert(_AgenteDatosAdicionales);
            }
            catch (Exception err)
            {
                MyLog.getLog().Error("frmAgenteDatosAdicionales->frmInsert() error:" + err.Message);
                MessageBox.Show(err.Message, "frmAgenteDatosAdicionales->frmInsert");
                return -1;
            }
            finally
            {
                if (_formParent != null)
                    _formParent.setCancel(false);
            }
        }

        /// <summary>
        /// Copies the agent as stored, not as shown in the form: it re-reads the row by id, so
        /// audit columns and fields the form doesn't edit reach the history too. Callers pass "A"
        /// after an insert, "M" after an update and "B" before a delete; the delete call comes
        /// first because the row is read back here.
        /// </summary>
        private void InsertHistory(decimal id, string abm)
        {
            Agentes _Agentes = AgentesDA.AgentesSelectById(id);

            AgentesHistory ah = new AgentesHistory();

            ah.Generadorid = _Agentes.Generadorid;
            ah.Creadopor = _Agentes.Creadopor;
            ah.Creadoel = _Agentes.Creadoel;
            ah.Modificadopor = _Agentes.Modificadopor;
            ah.Modificadoel = _Agentes.Modificadoel;
            ah.Codigo = _Agentes.Codigo;
            ah.Nombre = _Agentes.Nombre;
            ah.Tipo = _Agentes.Tipo;
            ah.Direccion = _Agentes.Direccion;
            ah.Ciudad = _Agentes.Ciudad;
            ah.Id_Provincia = _Agentes.Id_Provincia;
            ah.Codigo_Postal = _Agentes.Codigo_Postal;
            ah.Id_Pais = _Agentes.Id_Pais;
            ah.Telefonos = _Agentes.Telefonos;
            ah.Faxes = _Agentes.Faxes;
            ah.Celulares = _Agentes.Celulares;
            ah.Mails = _Agentes.Mails;
            ah.WebPage = _Agentes.WebPage;
            ah.Otros_Datos = _Agentes.Otros_Datos;
            ah.Id_Documento = _Agentes.Id_Documento;
            ah.Documento_Numero = _Agentes.Documento_Numero;
            ah.Id_CondIVA = _Agentes.Id_CondIVA;
            ah.Id_Cond_Vta = _Agentes.Id_Cond_Vta;
            ah.Id_Cond_Comercial = _Agentes.Id_Cond_Comercial;
            ah.Cod_Centro_TE_SRA = _Agentes.Cod_Centro_TE_SRA;
            ah.Cod_IETS = _Agentes.Cod_IETS;
            ah.Cod_Centro_TE_SENASA = _Agentes.Cod_Centro_TE_SENASA;
            ah.Cod_Banco_Semen_SRA = _Agentes.Cod_Banco_Semen_SRA;
            ah.Cod_Banco_Semen_SENASA = _Agentes.Cod_Banco_Semen_SENASA;
            ah.Cod_Centro_IA = _Agentes.Cod_Centro_IA;
            ah.Cod_CABIA = _Agentes.Cod_CABIA;
            ah.IB_Situacion = _Agentes.IB_Situacion;
            ah.Jurisdiccion = _Agentes.Jurisdiccion;
            ah.InsRg830 = _Agentes.InsRg830;
            ah.Id_Regimen_IG = _Agentes.Id_Regimen_IG;
            ah.Id_Servicio_Fijo = _Agentes.Id_Servicio_Fijo;
            ah.Precio_Servicio_Fijo = _Agentes.Precio_Servicio_Fijo;
            ah.Id_Servicio_Calculado = _Agentes.Id_Servicio_Calculado;
            ah.Porcentaje_Servicio_Calculado = _Agentes.Porcentaje_Servicio_Calculado;
            ah.Tipo_Calculo_Servicio_Calculado = _Agentes.Tipo_Calculo_Servicio_Calculado;
            ah.Modo_Rendicion_Terceros = _Agentes.Modo_Rendicion_Terceros;
            ah.Id_Servicio_Fijo_B = _Agentes.Id_Servicio_Fijo_B;
            ah.Precio_Servicio_Fijo_B = _Agentes.Precio_Servicio_Fijo_B;
            ah.Id_Moneda_Precio_Minimo = _Agentes.Id_Moneda_Precio_Minimo;
            ah.Id_Cliente_Privenex = _Agentes.Id_Cliente_Privenex;
            ah.Id_CLiente_Externo = _Agentes.Id_CLiente_Externo;
            ah.NroCliente_DelCliente = _Agentes.NroCliente_DelCliente;
            ah.EstadoActivoSN = _Agentes.EstadoActivoSN;
            ah.ABM = abm;

            AgentesHistoryDA.AgentesHistoryInsert(ah);
        }
        /// <summary>
        /// Fills _Agentes from the controls plus fixed values for fields the form doesn't show,
        /// inserts it, logs history "A" and adds a Roles_Autorizados row with role 2 for the agent.
        /// It relies on _Agentes already holding an object, which the field initializer provides in
        /// Create mode.
        /// </summary>
        public decimal frmInsert()
        {
            try
            {
                _Agentes.Nombre = txtNombre.Text;
                _Agentes.Direccion = txtDireccion.Text;
                _Agentes.Ciudad = txtCiudad.Text;
                // A lookup left unselected is stored as -1 rather than keeping an earlier id, as
                // frmUpdate does.
                if (cboId_Provincia.SelectedItem != null)
                {
                    _Agentes.Id_Provincia = ((Provincias)cboId_Provincia.SelectedItem).Generadorid;
                }
                else
                    _Agentes.Id_Provincia = -1;
                _Agentes.Codigo_Postal = txtCodigo_Postal.Text;
                if (cboId_Pais.SelectedItem != null)
                {
                    _Agentes.Id_Pais = ((Paises)cboId_Pais.SelectedItem).Generadorid;
                }
                else
                    _Agentes.Id_Pais = -1;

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
                    _Agentes.Id_Documento = -1;
                _Agentes.Documento_Numero = txtDocumento_Numero.Text;
                if (cboId_CondIVA.SelectedItem != null)
                {
                    _Agentes.Id_CondIVA = ((IVACondiciones)cboId_CondIVA.SelectedItem).Generadorid;
                }
                else
                    _Agentes.Id_CondIVA = -1;

                // Fixed values for columns the form has no control for; every new agent gets the
                // same ones.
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

                // AgentesInsert returns a string. _Agentes.Generadorid is read right after it for
                // the history and role rows, which are written before that string is checked
                // below.
                string myCode = AgentesDA.AgentesInsert(_Agentes, 0);
                InsertHistory(_Agentes.Generadorid, "A");

                Roles_Autorizados _RolIndividual = new Roles_Autorizados();
                _RolIndividual.Id_Agente = _Agentes.Generadorid;
                _RolIndividual.Id_Rol = 2;
                Roles_AutorizadosDA.Roles_AutorizadosInsert(_RolIndividual);
                
                // Only an empty string from AgentesInsert yields the id; any other value returns
                // -1 to the caller.
                if (myCode == "")
                    return _Agentes.Generadorid;
                return -1;
            }
            catch (Exception err)
            {
                MyLog.getLog().Error("frmAgentes->frmInsert() error:" + err.Message);
                MessageBox.Show(err.Message, "frmAgentes->frmInsert");
                return -1;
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
    }
}
