/*
 * Fills the quote form from a stored record and turns a loaded quote into a numbered folder.
 * frmLoadCaratula reads a SeguimientoEstado1 row and frmLoad reads a SeguimientoPresupuesto row,
 * both by idseg. Each copies plain fields into text boxes and resolves stored ids through catalog
 * lookups, showing a code and description or selecting a matching combo entry. Each then loads
 * three child lists into fields and grids. frmOpenFolder works on _SeguimientoPresupuesto, which
 * frmLoad sets, and on _AgenteBO, which both loaders set when the record's client id is above
 * zero.
 */
using System;
using System.Windows.Forms;
using Privenex.Util;
using Privenex.Util.Crud;
using TalsaNia.Dao;
using Privenex.Util.Log;
using Privenex.DAO.Seguimiento;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.AgentesRoles;
using Privenex.AgentesRoles.BO;

namespace Privenex.Seguimiento.Presupuesto
{
    public partial class frmPresupuesto : MyForm, ICRUD, IParameters
    {
        /// <summary>
        /// Loads the form from a SeguimientoEstado1 row. It differs from frmLoad in a few ways:
        /// currency ids are checked for null before lookup, and the transport medium is matched
        /// directly without loadMediosTransporte. Establishment and service are matched by
        /// Razon_Social and Nombre instead of ToString, and the grids are keyed by the row's
        /// IdPresupuesto. It never sets _SeguimientoPresupuesto, FechaCreacion, TipoDeCambio2 or
        /// the guaranteed-values box.
        /// </summary>
        public void frmLoadCaratula(int idseg)
        {
            try
            {
                // A null result means no row exists for idseg, and the else branch switches the
                // form to insert mode.
                SeguimientoEstado1 reg = SeguimientoEstado1DA.SeguimientoEstado1SelectById(idseg);
                if (reg != null)
                {
                    this.lblCarpeta.Text = reg.Carpeta;

                    txtDespachante.Text = reg.Despachante;
                    txtCliente.Text = reg.Cliente;
                    txteMail.Text = reg.eMail;
                    txtCuit.Text = reg.Cuit;
                    txtVendedorComprador.Text = reg.VendedorComprador;
                    txtMercaderia.Text = reg.Mercaderia;
                    txtVuestraReferencia.Text = reg.VuestraReferencia;
                    txtDescripcion.Text = reg.Descripcion;

                    // When a lookup returns null, its box and label are not cleared, so they keep
                    // whatever text they held before this call; the same holds for every lookup
                    // below.
                    OrigenDestino oOrigenDestino = OrigenDestinoDA.OrigenDestinoSelectById(reg.OrigenDestino);
                    if (oOrigenDestino != null)
                    {
                        txtOrigenDestinoID.Text = oOrigenDestino.ID;
                        lblOrigenDestinoDescripcion.Text = oOrigenDestino.Descripcion;
                    }

                    // The customs id is passed to selectById as stored, and only a found record
                    // updates the ID box and description label.
                    Aduanas reg_Aduanas_ = Privenex.DAO.Seguimiento.Factory.SqlFactoryDA.getAduanasDA().selectById(reg.Aduana);
                    if (reg_Aduanas_ != null)
                    {
                        txtAduanaID.Text = reg_Aduanas_.ID;
                        lblAduanaDescripcion.Text = reg_Aduanas_.Descripcion;
                    }

                    txtContacto.Text = reg.Contacto;
                    txtTelefono.Text = reg.Telefono;

                    CondicionVenta reg_CondicionVenta_ = Privenex.DAO.Seguimiento.Factory.SqlFactoryDA.getCondicionVentaDA().selectById(reg.IdCondicionVenta);
                    if (reg_CondicionVenta_ != null)
                    {
                        txtCondicionVentaCodigo.Text = reg_CondicionVenta_.Codigo;
                        lblCondicionVentaDescripcion.Text = reg_CondicionVenta_.Descripcion;
                    }

                    txtCostos.Text = reg.Costos.ToString();

                    // Costs, insurance and freight each have their own optional currency id. A
                    // currency is looked up only when its id is not null, and each fills its own
                    // ID box and description label.
                    if (reg.IdDivisasCostos != null)
                    {
                        Divisas reg_Divisas_ = Privenex.DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(reg.IdDivisasCostos);
                        if (reg_Divisas_ != null)
                        {
                            txtDivisasCostosID.Text = reg_Divisas_.ID;
                            lblDivisasCostosDescripcion.Text = reg_Divisas_.Descripcion;
                        }
                    }

                    txtPaseDolarCostos.Text = reg.PaseDolarCostos.ToString();

                    txtSeguro.Text = reg.Seguro.ToString();

                    if (reg.IdDivisasSeguro != null)
                    {
                        Divisas reg_Divisas_ = Privenex.DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(reg.IdDivisasSeguro);
                        if (reg_Divisas_ != null)
                        {
                            txtDivisasSeguroID.Text = reg_Divisas_.ID;
                            lblDivisasSeguroDescripcion.Text = reg_Divisas_.Descripcion;
                        }
                    }

                    txtPaseDolarSeguro.Text = reg.PaseDolarSeguro.ToString();

                    txtFlete.Text = reg.Flete.ToString();

                    if (reg.IdDivisaFlete != null)
                    {
                        Divisas reg_Divisas_ = Privenex.DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(reg.IdDivisaFlete);
                        if (reg_Divisas_ != null)
                        {
                            txtDivisasFleteID.Text = reg_Divisas_.ID;
                            lblDivisasFleteDescripcion.Text = reg_Divisas_.Descripcion;
                        }
                    }

                    txtPaseDolarFlete.Text = reg.PaseDolarFlete.ToString();

                    txtBaseImponible.Text = reg.BaseImponible.ToString();

                    txtBaseIva.Text = reg.BaseIva.ToString();

                    txtAjusteIncluir.Text = reg.AjusteIncluir.ToString();

                    txtAjusteDeducir.Text = reg.AjusteDeducir.ToString();

                    // FindStringExact returns -1 when no item's text matches the entity's
                    // ToString, and assigning -1 to SelectedIndex leaves the combo with nothing
                    // selected.
                    Vias reg_Vias_ = ViasDA.ViasSelectById(reg.Via);
                    if (reg_Vias_ != null)
                    {
                        cboVia.SelectedIndex = cboVia.FindStringExact(reg_Vias_.ToString());
                    }

                    // The stored medium string is matched against whatever items
                    // cboMedioTransporte holds at this moment, because this loader does not reload
                    // that list for the selected via.
                    cboMedioTransporte.SelectedIndex = cboMedioTransporte.FindStringExact(reg.MedioTransporte);

                    // With no arrival date the picker text is blanked, so a date from an earlier
                    // load does not stay on screen.
                    if (reg.FechaArribo.HasValue)
                    {
                        dtpFechaArribo.DateTime = reg.FechaArribo.Value;
                    }
                    else
                    {
                        dtpFechaArribo.Text = "";
                    }

                    txtGiro.Text = reg.Giro;

                    txtTipoDeCambio.Text = reg.TipoDeCambio.ToString();

                    // The client agent is fetched only for ids above zero. For zero or negative
                    // ids, _AgenteBO keeps its previous value, and frmOpenFolder later validates
                    // that value.
                    if (reg.IdCliente > 0)
                    {
                        CRUDAgentes oCRUD = new CRUDAgentes();
                        _AgenteBO = oCRUD.selectById(reg.IdCliente);
                    }

                    // selectFirstByCodigo takes the first establishment with the stored code, and
                    // the combo is matched on its Razon_Social text.
                    Establecimientos reg_Establecimientos_ = Privenex.DAO.Seguimiento.Factory.SqlFactoryDA.getEstablecimientosDA().selectFirstByCodigo(reg.CodigoEstablecimiento);
                    if (reg_Establecimientos_ != null)
                    {
                        cboEstablecimientos.SelectedIndex = cboEstablecimientos.FindStringExact(reg_Establecimientos_.Razon_Social);
                    }

                    Servicios reg_Servicios_ = Privenex.DAO.Seguimiento.Factory.SqlFactoryDA.getServiciosDA().selectById(reg.IdServicio);
                    if (reg_Servicios_ != null)
                    {
                        cboServicios.SelectedIndex = cboServicios.FindStringExact(reg_Servicios_.Nombre);
                    }

                    // When the stored operation id finds nothing, the operation with id -1 is
                    // fetched instead and selected. This keeps the combo pointing at a known
                    // entry.
                    Operaciones reg_Operaciones_ = Privenex.DAO.Seguimiento.Factory.SqlFactoryDA.getOperacionesDA().selectById(reg.IdOperacion);
                    if(reg_Operaciones_ != null)
                    {
                            cboIdOperacion.SelectedIndex = cboIdOperacion.FindStringExact(reg_Operaciones_.ToString());
                    }
                    else
                    {
                        reg_Operaciones_ = Privenex.DAO.Seguimiento.Factory.SqlFactoryDA.getOperacionesDA().selectById(-1);
                        cboIdOperacion.SelectedIndex = cboIdOperacion.FindStringExact(reg_Operaciones_.ToString());
                    }

                    // The subregime lookup runs only when the row has an id, and the combo is
                    // matched on the subregime's id text, not a description.
                    if (reg.IdSubRegimen != null)
                    {
                        subregimen reg_subregimen = TalsaNia.Dao.subregimenDA.subregimenSelectById(reg.IdSubRegimen);
                        if (reg_subregimen != null)
                        {
                            cboSubRegimen.SelectedIndex = cboSubRegimen.FindStringExact(reg_subregimen.id);
                        }
                    }

                    txtDatosTransporte.Text = reg.DatosTransporte;

                    // The grids are loaded from the folder's quote (IdPresupuesto), and the lists are
                    // kept in fields so later saves work on the same objects the grids show.
                    _presupuestoconceptos = SeguimientoPresuConceptosDA.SelectByIdPresupuesto(reg.IdPresupuesto);
                    _presupuestoliquidacion = SeguimientoPresuLiquidacionDA.SelectByIdPresupuesto(reg.IdPresupuesto);
                    _presupuestoreferencias = SeguimientoPresuReferenciasDA.SelectByIdPresupuesto(reg.IdPresupuesto);

                    llenarGrilla(dgvPresupuestoConceptos, _presupuestoconceptos);
                    llenarGrilla(dgvPresupuestoLiquidacion, _presupuestoliquidacion);
                    llenarGrilla(dgvPresupuestoReferencias, _presupuestoreferencias);

                    // The group call runs last, after every field and grid is filled. An exception
                    // anywhere above skips it.
                    TalsaNia.Dao.GruposDA.setGrupoToAdmin(reg.GrupoId);
                    
                }
                else
                {
                    // No row was found: only the mode changes, and the controls keep their current
                    // contents.
                    _modo = CRUD.INSERT;
                }
            }
            catch (Exception ex)
            {
                // An exception ends loading at the failing step. Controls filled before it keep
                // their new values, and later ones are left as they were. The message is logged
                // and then shown to the user.
                MyLog.getLog().Error("frmPresupuesto->frmLoad() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmPresupuesto->frmLoad()");
            }
            finally
            {
                // The finally block runs on success, on a missing row and on error alike. Whenever
                // a parent form is set, it always receives setCancel(false).
                if (_formParent != null)
                {    
                    _formParent.setCancel(false);
                }
            }
        }
        /// <summary>
        /// Loads a saved quote by idseg into _SeguimientoPresupuesto, then fills the controls, the
        /// client agent and the three grids from it.
        /// </summary>
        public void frmLoad(int idseg)
        {
            try
            {
                // Clearing the field first means a select that throws leaves it null rather than
                // pointing at the previously loaded quote.
                _SeguimientoPresupuesto = null;
                _SeguimientoPresupuesto = SeguimientoPresupuestoDA.SeguimientoPresupuestoSelectById(idseg);

                if (_SeguimientoPresupuesto != null)
                {
                    // A null folder leaves the label's existing text in place.
                    if (_SeguimientoPresupuesto.Carpeta != null)
                    {
                        lblCarpeta.Text = _SeguimientoPresupuesto.Carpeta;
                    }

                    lblFechaCreacion.Text = _SeguimientoPresupuesto.FechaCreacion.ToString();

                    txtDespachante.Text = _SeguimientoPresupuesto.Despachante;
                    txtCliente.Text = _SeguimientoPresupuesto.Cliente;
                    txteMail.Text = _SeguimientoPresupuesto.eMail;
                    txtCuit.Text = _SeguimientoPresupuesto.Cuit;
                    txtContacto.Text = _SeguimientoPresupuesto.Contacto;
                    txtTelefono.Text = _SeguimientoPresupuesto.Telefono;
                    txtVendedorComprador.Text = _SeguimientoPresupuesto.VendedorComprador;
                    txtMercaderia.Text = _SeguimientoPresupuesto.Mercaderia;
                    txtVuestraReferencia.Text = _SeguimientoPresupuesto.VuestraReferencia;
                    txtDescripcion.Text = _SeguimientoPresupuesto.Descripcion;

                    OrigenDestino oOrigenDestino = OrigenDestinoDA.OrigenDestinoSelectById(_SeguimientoPresupuesto.OrigenDestino);
                    if (oOrigenDestino != null)
                    {
                        txtOrigenDestinoID.Text = oOrigenDestino.ID;
                        lblOrigenDestinoDescripcion.Text = oOrigenDestino.Descripcion;
                    }

                    // The customs lookup is skipped when the quote has no customs id.
                    if (_SeguimientoPresupuesto.Aduana != null)
                    {
                        Aduanas reg_Aduanas_ = Privenex.DAO.Seguimiento.Factory.SqlFactoryDA.getAduanasDA().selectById(_SeguimientoPresupuesto.Aduana);
                        if (reg_Aduanas_ != null)
                        {
                            txtAduanaID.Text = reg_Aduanas_.ID;
                            lblAduanaDescripcion.Text = reg_Aduanas_.Descripcion;
                        }
                    }

                    txtContacto.Text = _SeguimientoPresupuesto.Contacto;
                    txtTelefono.Text = _SeguimientoPresupuesto.Telefono;
                    txtCostos.Text = _SeguimientoPresupuesto.Costos.ToString();

                    CondicionVenta reg_CondicionVenta_ = Privenex.DAO.Seguimiento.Factory.SqlFactoryDA.getCondicionVentaDA().selectById(_SeguimientoPresupuesto.IdCondicionVenta);
                    if (reg_CondicionVenta_ != null)
                    {
                        txtCondicionVentaCodigo.Text = reg_CondicionVenta_.Codigo;
                        lblCondicionVentaDescripcion.Text = reg_CondicionVenta_.Descripcion;
                    }

                    // One variable is reused for the costs, insurance and freight currency
                    // lookups. Each lookup reassigns it before the null check that guards its own
                    // controls.
                    Divisas reg_Divisas_ = Privenex.DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(_SeguimientoPresupuesto.IdDivisasCostos);
                    if (reg_Divisas_ != null)
                    {
                        txtDivisasCostosID.Text = reg_Divisas_.ID;
                        lblDivisasCostosDescripcion.Text = reg_Divisas_.Descripcion;
                    }

                    txtPaseDolarCostos.Text = _SeguimientoPresupuesto.PaseDolarCostos.ToString();

                    txtSeguro.Text = _SeguimientoPresupuesto.Seguro.ToString();

                    reg_Divisas_ = Privenex.DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(_SeguimientoPresupuesto.IdDivisasSeguro);
                    if (reg_Divisas_ != null)
                    {
                        txtDivisasSeguroID.Text = reg_Divisas_.ID;
                        lblDivisasSeguroDescripcion.Text = reg_Divisas_.Descripcion;
                    }

                    txtPaseDolarSeguro.Text = _SeguimientoPresupuesto.PaseDolarSeguro.ToString();

                    txtFlete.Text = _SeguimientoPresupuesto.Flete.ToString();

                    reg_Divisas_ = Privenex.DAO.Seguimiento.Factory.SqlFactoryDA.getDivisasDA().selectById(_SeguimientoPresupuesto.IdDivisaFlete);
                    if (reg_Divisas_ != null)
                    {
                        txtDivisasFleteID.Text = reg_Divisas_.ID;
                        lblDivisasFleteDescripcion.Text = reg_Divisas_.Descripcion;
                    }

                    txtPaseDolarFlete.Text = _SeguimientoPresupuesto.PaseDolarFlete.ToString();

                    txtBaseImponible.Text = _SeguimientoPresupuesto.BaseImponible.ToString();

                    txtBaseIva.Text = _SeguimientoPresupuesto.BaseIva.ToString();

                    txtAjusteIncluir.Text = _SeguimientoPresupuesto.AjusteIncluir.ToString();

                    txtAjusteDeducir.Text = _SeguimientoPresupuesto.AjusteDeducir.ToString();

                    // The via must be found before the transport mediums are loaded.
                    // loadMediosTransporte receives the via's ID and the stored medium, so an
                    // unknown via leaves the medium combo unloaded.
                    Vias reg_Vias_ = ViasDA.ViasSelectById(_SeguimientoPresupuesto.Via);
                    if (reg_Vias_ != null)
                    {
                        cboVia.SelectedIndex = cboVia.FindStringExact(reg_Vias_.ToString());

                        loadMediosTransporte(reg_Vias_.ID, _SeguimientoPresupuesto.MedioTransporte);
                    }

                    // Here the establishment and service combos are matched on the entity's
                    // ToString text, unlike frmLoadCaratula.
                    Establecimientos reg_Establecimientos_ = Privenex.DAO.Seguimiento.Factory.SqlFactoryDA.getEstablecimientosDA().selectFirstByCodigo(_SeguimientoPresupuesto.CodigoEstablecimiento);
                    if (reg_Establecimientos_ != null)
                    {
                        cboEstablecimientos.SelectedIndex = cboEstablecimientos.FindStringExact(reg_Establecimientos_.ToString());
                    }

                    Servicios reg_Servicios_ = Privenex.DAO.Seguimiento.Factory.SqlFactoryDA.getServiciosDA().selectById(_SeguimientoPresupuesto.IdServicio);
                    if (reg_Servicios_ != null)
                    {
                        cboServicios.SelectedIndex = cboServicios.FindStringExact(reg_Servicios_.ToString());
                    }

                    // As in frmLoadCaratula, a missing operation falls back to the record with id
                    // -1.
                    Operaciones reg_Operaciones_ = Privenex.DAO.Seguimiento.Factory.SqlFactoryDA.getOperacionesDA().selectById(_SeguimientoPresupuesto.IdOperacion);
                    if (reg_Operaciones_ != null)
                    {
                        cboIdOperacion.SelectedIndex = cboIdOperacion.FindStringExact(reg_Operaciones_.ToString());
                    }
                    else
                    {
                        reg_Operaciones_ = Privenex.DAO.Seguimiento.Factory.SqlFactoryDA.getOperacionesDA().selectById(-1);
                        cboIdOperacion.SelectedIndex = cboIdOperacion.FindStringExact(reg_Operaciones_.ToString());
                    }

                    if (_SeguimientoPresupuesto.IdSubRegimen != null)
                    {
                        subregimen reg_subregimen = TalsaNia.Dao.subregimenDA.subregimenSelectById(_SeguimientoPresupuesto.IdSubRegimen);
                        if (reg_subregimen != null)
                        {
                            cboSubRegimen.SelectedIndex = cboSubRegimen.FindStringExact(reg_subregimen.id);
                        }
                    }

                    if (_SeguimientoPresupuesto.FechaArribo.HasValue)
                    {
                        dtpFechaArribo.DateTime = _SeguimientoPresupuesto.FechaArribo.Value;
                    }
                    else
                    {
                        dtpFechaArribo.Text = "";
                    }

                    txtGiro.Text = _SeguimientoPresupuesto.Giro;
                    
                    txtTipoDeCambio.Text = _SeguimientoPresupuesto.TipoDeCambio.ToString();
                    // A second exchange rate is loaded only by this loader.
                    txtTipoDeCambio2.Text = _SeguimientoPresupuesto.TipoDeCambio2.ToString();

                    txtDatosTransporte.Text = _SeguimientoPresupuesto.DatosTransporte;

                    if (_SeguimientoPresupuesto.IdCliente > 0)
                    {
                        CRUDAgentes oCRUD = new CRUDAgentes();
                        _AgenteBO = oCRUD.selectById(_SeguimientoPresupuesto.IdCliente);
                    }

                    // The flag is stored as a number. Exactly 1 checks the box, and any other
                    // value, including 0 or 2, leaves it unchecked.
                    this.chkValoresGarantizados.Checked = _SeguimientoPresupuesto.ValoresGarantizados == 1;

                    // The child lists are keyed by the quote's own Id and kept in fields, so later
                    // saves act on the same objects the grids display.
                    _presupuestoconceptos = SeguimientoPresuConceptosDA.SelectByIdPresupuesto(_SeguimientoPresupuesto.Id);
                    _presupuestoliquidacion = SeguimientoPresuLiquidacionDA.SelectByIdPresupuesto(_SeguimientoPresupuesto.Id);
                    _presupuestoreferencias = SeguimientoPresuReferenciasDA.SelectByIdPresupuesto(_SeguimientoPresupuesto.Id);

                    llenarGrilla(dgvPresupuestoConceptos, _presupuestoconceptos);
                    llenarGrilla(dgvPresupuestoLiquidacion, _presupuestoliquidacion);
                    llenarGrilla(dgvPresupuestoReferencias, _presupuestoreferencias);

                    TalsaNia.Dao.GruposDA.setGrupoToAdmin(_SeguimientoPresupuesto.GrupoId);
                }
                else
                {
                    _modo = CRUD.INSERT;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmPresupuesto->frmLoad() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmPresupuesto->frmLoad()");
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
        /// Turns the current quote into a numbered file. The steps run in this order: save the
        /// form, check the client, get a new file number, mark the quote, create the file, then
        /// optionally register it in Zaltano. Nothing runs in delete mode (UPDATE in this form).
        /// </summary>
        private void frmOpenFolder()
        {
            // The whole flow runs only when _modo is not CRUD.UPDATE; in that mode the method
            // returns without doing anything.
            if (_modo != CRUD.UPDATE)
            {
                // salir is set before the save and stays true whether or not any later step
                // succeeds.
                this.salir = true;

                // A save result of -2 stops the flow here with no message from this method. Any
                // other value continues.
                if (frmUpdate() != -2)
                {
                    // Validation uses the _AgenteBO loaded with the quote. A failing client skips
                    // number allocation entirely, although the form has already been saved by
                    // frmUpdate.
                    if (ClientesBO.esValidoParaCrearCarpeta(_AgenteBO))
                    {
                        // 0 is passed when no establishment is selected, and servicio stays null
                        // when no service is selected. getNroCarpeta receives both as they are,
                        // with the selected operation (null when none is selected).
                        int estId = 0;
                        if (cboEstablecimientos.SelectedItem != null)
                        {
                            // The establishment's Codigo becomes the id. For example, selecting
                            // one with Codigo 3 sends 3, and an empty selection sends 0.
                            estId = ((Establecimientos)cboEstablecimientos.SelectedItem).Codigo;
                        }

                        Servicios servicio = null;
                        if (cboServicios.SelectedItem != null)
                        {
                            servicio = (Servicios)cboServicios.SelectedItem;
                        }

                        // An empty string from getNroCarpeta signals failure. The early return
                        // comes before the quote is stamped, so the quote keeps its previous state
                        // and no folder row is created.
                        string Carpeta = Privenex.BO.Seguimiento.CarpetasBO.getNroCarpeta(estId, servicio, cboIdOperacion.SelectedItem as Operaciones);

                        if (Carpeta == "")
                        {
                            MessageBox.Show(
                                 "NO se puede habrir la carpeta. Se produjo algun error de red, vuelva a intentar"
                                 , "Creacion Carpeta"
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Error
                                , MessageBoxDefaultButton.Button1
                                );

                            return;
                        }

                        // The quote is stamped with the current user, the current time and Estado
                        // 15. This happens only after a folder number exists, and the update is
                        // saved before the folder row is created.
                        _SeguimientoPresupuesto.UsuarioIdModificacion = TalsaNia.Dao.Factory.getUsuarios().Usuarioid;
                        _SeguimientoPresupuesto.FechaModificado = DateTime.Now;
                        _SeguimientoPresupuesto.Estado = 15;

                        SeguimientoPresupuestoDA.SeguimientoPresupuestoUpDate(_SeguimientoPresupuesto);

                        // The new folder row receives the number, _id, the current user's id and
                        // group id, and two nulls. Its returned id is passed to SetTareas.
                        int id_seguimiento = SeguimientoDA.CreateCarpeta(Carpeta, _id, TalsaNia.Dao.Factory.getUsuarios().Usuarioid, TalsaNia.Dao.Factory.getUsuarios().Grupoid, null, null);
                        // Tasks are created only when the quote's stored IdOperacion is not 0. The
                        // check reads the saved quote, not the operation combo.
                        if (_SeguimientoPresupuesto.IdOperacion != 0)
                        {
                            SeguimientoDA.SetTareas(id_seguimiento, TalsaNia.Dao.Factory.getUsuarios().Usuarioid, TalsaNia.Dao.Factory.getUsuarios().Grupoid);
                        }
                        
                        // Zaltano registration is optional, controlled by a parameter. A negative
                        // insert result only shows a warning. The file stays open and the success
                        // message still follows.
                        if (Privenex.DAO.Seguimiento.ParametrosDA.Parametro.ZaltanoEnable == 1)
                        {
                            // The external caratula receives the quote's client CUIT, an empty
                            // despachante CUIT and the new folder number as its internal number.
                            Privenex.Zaltano.Caratula oCaratula = new Privenex.Zaltano.Caratula();
                            oCaratula.CuitCliente = _SeguimientoPresupuesto.Cuit;
                            oCaratula.CuitDespachante = "";
                            oCaratula.NumeroInterno = Carpeta;

                            if (Privenex.Zaltano.CaratulaDA.CaratulaInsert(oCaratula) < 0)
                            {
                                MessageBox.Show(
                                    "No se pudo crear el interno: " + Carpeta + " en el Sistema Zaltano."
                                    , "Presupuesto"
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Asterisk
                                    , MessageBoxDefaultButton.Button1
                                    );
                            }
                        }

                        // The success message and frmClose run on every path that reaches this
                        // point, including after a failed external insert.
                        MessageBox.Show(
                            "Se abrio la carpeta Nro: " + Carpeta
                            , "Presupuesto"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Asterisk
                            , MessageBoxDefaultButton.Button1
                            );

                        frmClose();

                    }
                    else
                    {
                        // The message lists the missing client data reported by
                        // getMsgNoValidoCarpeta. The quote is not stamped and no folder is
                        // created, but the earlier save has already happened.
                        MessageBox.Show(
                        "Debe completar minimamente los siguientes datos del cliente" + "\n " + ClientesBO.getMsgNoValidoCarpeta(_AgenteBO)
                        , "Seguimiento Creacion De Carpeta",
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
            }
        }

    }
}
