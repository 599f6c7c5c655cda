/*
 * Handles input and validation for the general-data section of a presupuesto form, and imports
 * caratula data from an external source into the shared _SeguimientoPresupuesto record. Validating
 * handlers set or clear messages on errorProvider1, while the exchange-rate KeyPress and Leave
 * handlers write parsed values into _SeguimientoPresupuesto and refresh totals through
 * setTotalesLabels. The combo handlers cascade: choosing a service reloads operations, choosing an
 * operation reloads sub-regime templates, and choosing a via reloads transport means. The import
 * routine suspends change events, overwrites header fields and saves them, then deletes and
 * reinserts reference, liquidation and concept rows before reloading the form. UpdateUserId stamps
 * the modifying user and time and saves the record.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraBars;
using Privenex.Util;
using Validation = TalsaNia.Dao.Helper.HelperValidation;

using Privenex.DAO.Seguimiento;
using Privenex.Util.Crud;

using Privenex.DAO.Seguimiento.Entities;
using Privenex.DAO.Seguimiento.Factory;
using TalsaNia.Dao;

using Privenex.Zaltano;

#endregion

namespace Privenex.Seguimiento.Presupuesto
{
    public partial class frmPresupuesto : MyForm, ICRUD, IParameters
    {
        #region Validating Controls

        /// <summary>
        /// Requires the freight pase a dólar only when txtFlete holds a positive number. For
        /// example, Flete "1500" with an empty pase shows the error, while an empty Flete clears
        /// any error whatever the pase holds. e.Cancel is never set, so focus can still leave the
        /// box while an error is shown.
        /// </summary>
        private void txtPaseDolarFlete_Validating(object sender, CancelEventArgs e)
        {
            // The text is normalized before it is checked, so the check below and any later reader
            // see the converted separator.
            txtPaseDolarFlete.Text = HelperString.CurrencyDecimalReplace(txtPaseDolarFlete.Text);

            if (Validation.isValidPositiveNumeric(txtFlete.Text))
            {
                if (Validation.isValidPositiveNumeric(txtPaseDolarFlete.Text))
                {
                    errorProvider1.SetError(txtPaseDolarFlete, "");
                }
                else
                {
                    errorProvider1.SetError(txtPaseDolarFlete, "Debe ingresar un valor para el Pase a Dolar asociado al campo Flete.");
                }
            }
            else
            {
                errorProvider1.SetError(txtPaseDolarFlete, "");
            }
        }

        #endregion

        #region Validating Controls of Caratula

        #region Datos Generales

        #region Cliente

        /// <summary>
        /// KeyPress fires before the key is applied to the text, so on a control key such as
        /// Backspace or Enter the value written to TipoDeCambio is the text as it was before that
        /// key. Digits only return early with Handled left false.
        /// </summary>
        private void txtTipoDeCambio_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                // Only a positive numeric text updates the model; otherwise the previous
                // TipoDeCambio stays, but the totals are still recomputed from it.
                if (Validation.isValidPositiveNumeric(txtTipoDeCambio.Text))
                    _SeguimientoPresupuesto.TipoDeCambio = Convert.ToDecimal(txtTipoDeCambio.Text);

                setTotalesLabels();
            }
        }

        /// <summary>
        /// This path checks with isValidNumeric, while the KeyPress path uses
        /// isValidPositiveNumeric. Convert.ToDecimal parses with the current culture, which is why
        /// the separator matters.
        /// </summary>
        private void txtTipoDeCambio_Leave(object sender, EventArgs e)
        {
            if (Validation.isValidNumeric(txtTipoDeCambio.Text))
            {
                _SeguimientoPresupuesto.TipoDeCambio = Convert.ToDecimal(txtTipoDeCambio.Text);

                setTotalesLabels();
            }
        }


        /// <summary>
        /// Runs the agent lookup before frmValidate, so validation runs after the lookup has
        /// finished.
        /// </summary>
        private void btnContacto_Click(object sender, EventArgs e)
        {
            doFindAgente();
            frmValidate();
        }

        /// <summary>
        /// Runs the agent lookup on every text change, so each keystroke in the contact box
        /// triggers a lookup.
        /// </summary>
        private void txtContacto_TextChanged(object sender, EventArgs e)
        {
            doFindAgente();
        }
        private void txtCliente_KeyPress(object sender, KeyPressEventArgs e)
        {

        }
        /// <summary>
        /// Resolves an interno in two steps. It first takes the Carpeta of the SeguimientoEstado1
        /// row when idSeguimiento is positive, and otherwise asks CRUDcaratula.selectcaratula. For
        /// that interno it copies caratula header values into _SeguimientoPresupuesto and saves
        /// them. It then replaces the reference, liquidation and concept rows with the source's
        /// rows, and finally calls frmLoad. Lookups that find no match show a message or store a
        /// sentinel, and the import goes on.
        /// </summary>
        private void importarDatosZaltano()
        {
            // Change events stay off for the whole import so that programmatic edits, such as
            // setting cboEstablecimientos, do not start cascading handlers. The finally block
            // turns them back on even after an exception.
            disableEventChange();
            try
            {
                // An empty interno means no caratula was resolved.
                string interno = "";
                if (idSeguimiento > 0)
                {
                    SeguimientoEstado1 seguiEstado1 = SeguimientoEstado1DA.SeguimientoEstado1SelectById(idSeguimiento);
                    if (seguiEstado1 != null)
                    {
                        interno = seguiEstado1.Carpeta;
                    }
                }

                // Falls back to the selection call only when the stored Carpeta was null or empty,
                // or when no SeguimientoEstado1 row was read.
                if (interno == null || interno == "")
                {
                    Privenex.Zaltano.Forms.CRUDcaratula caratula = new Privenex.Zaltano.Forms.CRUDcaratula();
                    Privenex.Zaltano.DAL.Entities.caratula Xcarat = caratula.selectcaratula();
                    if (Xcarat != null)
                    {
                        interno = Xcarat.interno;
                    }
                }

                // When neither step produced an interno, nothing is imported and the method only
                // turns events back on.
                if (interno != "")
                {
                    Privenex.Zaltano.Caratula carat = CaratulaDA.getCaratula(interno);

                    // Both bases are queried before carat is checked, but they are stored only
                    // when carat exists.
                    decimal BaseImponible = CaratulaDA.getCaratulaBaseImponible(interno);
                    decimal BaseDelIva = CaratulaDA.getCaratulaBaseIva(interno);


                    if (carat != null)
                    {
                        _SeguimientoPresupuesto.Carpeta = interno;

                        // The caratula's CUIT is used to find the client. On a match, the Cuit is
                        // replaced with the client's Documento_Numero and the client's id, name,
                        // mail and phone are copied. Without a match, an error is shown, the
                        // caratula CUIT stays, and the other client fields keep their earlier
                        // values.
                        _SeguimientoPresupuesto.Cuit = carat.CuitCliente;
                        Agentes cliente = AgentesDA.SelectByCuit(_SeguimientoPresupuesto.Cuit);
                        if (cliente != null)
                        {
                            _SeguimientoPresupuesto.IdCliente = (int)cliente.Generadorid;
                            _SeguimientoPresupuesto.Cliente = cliente.Nombre;
                            _SeguimientoPresupuesto.eMail = cliente.Mails;
                            _SeguimientoPresupuesto.Cuit = cliente.Documento_Numero;
                            _SeguimientoPresupuesto.Telefono = cliente.Telefonos;
                        }
                        else
                        {
                            MessageBox.Show("El cliente no existe en la base del seguimiento, carguelo y seleccionelo.", "Importar Datos Caratula", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        // A despachante is looked up only when the caratula has a CUIT for one. An
                        // unknown CUIT leaves the earlier Despachante in place.
                        if (carat.CuitDespachante != null)
                        {
                            Despadu despachante = DespaduDA.SelectByCuit(carat.CuitDespachante);
                            if (despachante != null)
                            {
                                _SeguimientoPresupuesto.Despachante = despachante.Nombre;
                            }
                            else
                            {
                                MessageBox.Show("El despachante no existe en la base del seguimiento, carguelo y seleccionelo.", "Importar Datos Caratula", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                        // The establishment is found by the caratula's IdEmpresa code and selected
                        // by exact display text. FindStringExact returns -1 when no item matches,
                        // which clears the selection.
                        Privenex.DAO.Seguimiento.Entities.Establecimientos establecimiento = SqlFactoryDA.getEstablecimientosDA().selectFirstByCodigo(carat.IdEmpresa);
                        if (establecimiento != null)
                        {
                            cboEstablecimientos.SelectedIndex = cboEstablecimientos.FindStringExact(establecimiento.ToString());
                        }


                        // A null or blank customs id is stored as the sentinel "-1". Otherwise the
                        // trimmed id is stored.
                        string idAduana = carat.IdAduana;
                        if (idAduana != null && idAduana.Trim().Length != 0)
                        {
                            _SeguimientoPresupuesto.Aduana = idAduana.Trim();
                        }
                        else
                        {
                            _SeguimientoPresupuesto.Aduana = "-1";
                        }

                        // The name from the vendor table is preferred when one matches. Otherwise
                        // the caratula's raw text is kept, and a null value clears the field.
                        if (carat.VendedorComprador != null)
                        {
                            Vendedor vendedor = VendedorDA.SelectByNombre(carat.VendedorComprador);
                            if (vendedor != null)
                            {
                                _SeguimientoPresupuesto.VendedorComprador = vendedor.Nombre;
                            }
                            else
                            {
                                _SeguimientoPresupuesto.VendedorComprador = carat.VendedorComprador;
                            }
                        }
                        else
                        {
                            _SeguimientoPresupuesto.VendedorComprador = null;
                        }

                        // An empty origin/destination is stored as the sentinel "-1", the same as
                        // an empty customs id.
                        if (carat.OrigenDestino.Length > 0)
                        {
                            _SeguimientoPresupuesto.OrigenDestino = carat.OrigenDestino;
                        }
                        else
                        {
                            _SeguimientoPresupuesto.OrigenDestino = "-1";
                        }

                        // The caratula's via code is mapped through SelectByCodigoMaria, and only
                        // the first match supplies IdVia and the transport description. With no
                        // match, the earlier Via and MedioTransporte stay.
                        if (carat.Via != "")
                        {
                            System.Collections.Generic.List<Privenex.DAO.Seguimiento.MedioTransporte> medios = MedioTransporteDA.SelectByCodigoMaria(carat.Via);
                            if (medios.Count > 0)
                            {
                                _SeguimientoPresupuesto.Via = medios[0].IdVia;
                                _SeguimientoPresupuesto.MedioTransporte = medios[0].Descripcion;
                            }
                        }

                        // Costs, freight and insurance are copied unchanged, each with its
                        // currency id and pase a dólar, and no conversion is applied here.
                        _SeguimientoPresupuesto.Costos = carat.Costos;
                        _SeguimientoPresupuesto.IdDivisasCostos = carat.IdDivisasCostos;
                        _SeguimientoPresupuesto.PaseDolarCostos = carat.PaseDolarCostos;

                        _SeguimientoPresupuesto.Flete = carat.Flete;
                        _SeguimientoPresupuesto.IdDivisaFlete = carat.IdDivisaFlete;
                        _SeguimientoPresupuesto.PaseDolarFlete = carat.PaseDolarFlete;

                        _SeguimientoPresupuesto.Seguro = carat.Seguro;
                        _SeguimientoPresupuesto.IdDivisasSeguro = carat.IdDivisasSeguro;
                        _SeguimientoPresupuesto.PaseDolarSeguro = carat.PaseDolarSeguro;

                        _SeguimientoPresupuesto.AjusteIncluir = carat.AjusteIncluir;
                        _SeguimientoPresupuesto.AjusteDeducir = carat.AjusteDeducir;
                        // The exchange rate comes from a separate getTipoDePase query on the same
                        // interno, not from carat.
                        _SeguimientoPresupuesto.TipoDeCambio = CaratulaDA.getTipoDePase(interno);
                        _SeguimientoPresupuesto.VuestraReferencia = carat.IdentificadorExterno;

                        // An unknown sale-condition code stores -1 as IdCondicionVenta.
                        CondicionVenta condicionVenta = SqlFactoryDA.getCondicionVentaDA().selectFirstByCodigo(carat.CodigoCondicionVenta);
                        if (condicionVenta != null)
                        {
                            _SeguimientoPresupuesto.IdCondicionVenta = condicionVenta.Id;
                        }
                        else
                        {
                            _SeguimientoPresupuesto.IdCondicionVenta = -1;
                        }

                        _SeguimientoPresupuesto.BaseImponible = BaseImponible;
                        _SeguimientoPresupuesto.BaseIva = BaseDelIva;



                        // The header is saved before the child rows are replaced. Each inserted
                        // child row takes _SeguimientoPresupuesto.Id as its IdPresupuesto.
                        SeguimientoPresupuestoDA.SeguimientoPresupuestoUpDate(_SeguimientoPresupuesto);


                        // Existing references are deleted by the id each grid row carries in its
                        // Tag, so only rows currently shown in the grid are removed.
                        // Convert.ToInt32 returns 0 for a null Tag.
                        foreach (DataGridViewRow row in dgvPresupuestoReferencias.Rows)
                        {
                            SeguimientoPresuReferenciasDA.SeguimientoPresuReferenciasDeleteById(Convert.ToInt32(row.Tag));
                        }

                        //Importacion de referencias//
                        System.Collections.Generic.List<Privenex.Zaltano.ReferenciasZaltano> listRefCarat = ReferenciasZaltanoDA.SelectByInterno(interno);

                        // A null list skips the inserts, which leaves the presupuesto with no
                        // references after the deletes above. Each source Valor is stored as
                        // Descripcion.
                        if (listRefCarat != null)
                        {
                            foreach (Privenex.Zaltano.ReferenciasZaltano refSint in listRefCarat)
                            {
                                SeguimientoPresuReferencias refPresu = new SeguimientoPresuReferencias();
                                refPresu.IdPresupuesto = this._SeguimientoPresupuesto.Id;
                                refPresu.Referencia = refSint.Referencia;
                                refPresu.Descripcion = refSint.Valor;

                                SeguimientoPresuReferenciasDA.SeguimientoPresuReferenciasInsert(refPresu);
                            }
                        }

                        //Borrado e Importacion de liquidaciones//

                        foreach (DataGridViewRow row in dgvPresupuestoLiquidacion.Rows)
                        {
                            // Same pattern as the references: rows shown in the liquidation grid
                            // are deleted by their Tag id before the source rows are inserted.
                            SeguimientoPresuLiquidacionDA.SeguimientoPresuLiquidacionDeleteById(Convert.ToInt32(row.Tag));
                        }

                        System.Collections.Generic.List<Privenex.Zaltano.LiquidacionZaltano> listLiqCarat = LiquidacionZaltanoDA.SelectByInterno(interno);

                        if (listLiqCarat != null)
                        {
                            foreach (Privenex.Zaltano.LiquidacionZaltano liqCarat in listLiqCarat)
                            {
                                SeguimientoPresuLiquidacion liqPresu = new SeguimientoPresuLiquidacion();

                                liqPresu.Codigo = liqCarat.Idconcepto;
                                liqPresu.Descripcion = liqCarat.Concepto;
                                liqPresu.Value = liqCarat.Valor;
                                liqPresu.IdPresupuesto = this._SeguimientoPresupuesto.Id;

                                // A null PGC is stored as liquidation type "P".
                                if (liqCarat.PGC != null)
                                {
                                    liqPresu.TipoLiquidacion = liqCarat.PGC;
                                }
                                else
                                {
                                    liqPresu.TipoLiquidacion = "P";
                                }

                                SeguimientoPresuLiquidacionDA.SeguimientoPresuLiquidacionInsert(liqPresu);
                            }
                        }


                        foreach (DataGridViewRow row in dgvPresupuestoConceptos.Rows)
                        {
                            // Concept rows shown in the grid are removed by Tag id before the
                            // source concepts are inserted.
                            SeguimientoPresuConceptosDA.SeguimientoPresuConceptosDeleteById(Convert.ToInt32(row.Tag));
                        }

                        System.Collections.Generic.List<Privenex.Zaltano.ConceptosZaltano> listConCarat = ConceptosZaltanoDA.SelectByInterno(interno);
                        if (listConCarat != null)
                        {
                            foreach (ConceptosZaltano conCarat in listConCarat)
                            {
                                // The concept is matched by its text to read the taxed flag and
                                // IVA rate. An unknown concept keeps both at 0, so no IVA is
                                // added.
                                Privenex.DAO.Seguimiento.Conceptos conc = ConceptosDA.SelectFirstByConcepto(conCarat.Concepto);

                                int gravado = 0;
                                decimal valor = 0;
                                decimal ivaVPerc = 0;
                                decimal ivaNetoV = 0;
                                decimal valorTot = 0;

                                if (conc != null)
                                {
                                    gravado = conc.Gravado;
                                    valor = conc.Iva;
                                }

                                SeguimientoPresuConceptos conPresu = new SeguimientoPresuConceptos();
                                conPresu.Conceptos = conCarat.Concepto;

                                // The net amount is the peso value when it is nonzero, and
                                // otherwise the dollar value.
                                if (conCarat.Valorpeso != 0)
                                {
                                    ivaNetoV = conCarat.Valorpeso;
                                }
                                else
                                {
                                    ivaNetoV = conCarat.Valordolar;
                                }

                                // IVA is added only when Gravado is 1, as net × rate / 100. For
                                // example, net 200 at rate 21 gives 42, so valorTot is 242.
                                if (gravado == 1)
                                {
                                    ivaVPerc = (ivaNetoV * valor) / 100;
                                }

                                valorTot = ivaNetoV + ivaVPerc;

                                // The two blocks are independent. When both source values are
                                // nonzero, both run: the dollar fields and peso fields get the
                                // same peso-based amounts, and Pesos ends at 1. When both are
                                // zero, neither block runs and none of these fields are set.
                                if (conCarat.Valordolar != 0)
                                {
                                    conPresu.Pesos = 0;
                                    conPresu.ValorIvaD = ivaVPerc;
                                    conPresu.ValorNetoD = ivaNetoV;
                                    conPresu.ValorD = valorTot;
                                }

                                if (conCarat.Valorpeso != 0)
                                {
                                    conPresu.Pesos = 1;
                                    conPresu.ValorIvaP = ivaVPerc;
                                    conPresu.ValorNetoP = ivaNetoV;
                                    conPresu.ValorP = valorTot;
                                }

                                conPresu.Iva = valor;
                                conPresu.Gravado = gravado;

                                conPresu.IdPresupuesto = this._SeguimientoPresupuesto.Id;
                                SeguimientoPresuConceptosDA.SeguimientoPresuConceptosInsert(conPresu);

                            }
                        }



                        // The form is reloaded only after the header and every child row have been
                        // written, and events are still off while it runs.
                        this.frmLoad();
                    }
                    else
                    {
                        MessageBox.Show("El interno no se encontró en el sistema Zaltano.", "Importar Datos Caratula", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                // There is no rollback here: deletes and inserts done before an exception stay in
                // place, and the full exception text is shown.
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                enableEventChange();
            }
        }
        /// <summary>
        /// Asks for confirmation first, because the import overwrites header fields and replaces
        /// the child rows.
        /// </summary>
        private void btnImportarDatosZaltano_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Al importar los datos caratula de sistema ZALTANO se perderan los datos actuales de la caratula.", "Importar Datos Caratula", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                importarDatosZaltano();
            }
        }

        #endregion

        #region Clasificacion

        /// <summary>
        /// This and the other combo Validating handlers follow one rule: no selection shows a
        /// message, and a selection clears it. e.Cancel is never set, so focus is not held.
        /// </summary>
        private void cboIdOperacion_Validating(object sender, CancelEventArgs e)
        {
            if (cboIdOperacion.SelectedIndex == -1)
            {
                errorProvider1.SetError(cboIdOperacion, "Debe seleccionar una de las operaciones disponible.");
            }
            else
            {
                errorProvider1.SetError(cboIdOperacion, "");
            }
        }

        /// <summary>
        /// A via change reloads the transport means with no preselected item.
        /// </summary>
        private void cboVia_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboVia.SelectedItem != null)
            {
                loadMediosTransporte(((Vias)cboVia.SelectedItem).ID, null);
            }
        }

        /// <summary>
        /// The combo is cleared and refilled only when the lookup returns a list, so a null list
        /// leaves the old items. When medioTransporte is given, it is selected by exact text, and
        /// no match gives index -1.
        /// </summary>
        private void loadMediosTransporte(string idVia, string medioTransporte)
        {
            System.Collections.Generic.List<Privenex.DAO.Seguimiento.MedioTransporte> list = MedioTransporteDA.SelectByIdVia(idVia);

            if (list != null)
            {
                cboMedioTransporte.Items.Clear();
                foreach (Privenex.DAO.Seguimiento.MedioTransporte mtransp in list)
                {
                    cboMedioTransporte.Items.Add(mtransp);
                }
            }

            if (medioTransporte != null)
            {
                cboMedioTransporte.SelectedIndex = cboMedioTransporte.FindStringExact(medioTransporte);
            }
        }

        private void cboVia_Validating(object sender, CancelEventArgs e)
        {
            if (cboVia.SelectedItem == null)
            {
                errorProvider1.SetError(cboVia, "Debe seleccionar la via.");
            }
            else
            {
                errorProvider1.SetError(cboVia, "");
            }
        }

        private void cboMedioTransporte_Validating(object sender, CancelEventArgs e)
        {
            if (cboMedioTransporte.SelectedItem == null)
            {
                errorProvider1.SetError(cboMedioTransporte, "Debe seleccionar el Medio de Transporte.");
            }
            else
            {
                errorProvider1.SetError(cboMedioTransporte, "");
            }
        }

        private void cboServicios_Validating(object sender, CancelEventArgs e)
        {
            if (cboServicios.SelectedIndex == -1)
            {
                errorProvider1.SetError(cboServicios, "Debe seleccionar uno de los Servicios disponible.");
            }
            else
            {
                errorProvider1.SetError(cboServicios, "");
            }
        }

        private void cboEstablecimientos_Validating(object sender, CancelEventArgs e)
        {
            if (cboEstablecimientos.SelectedIndex == -1)
            {
                errorProvider1.SetError(cboEstablecimientos, "Debe seleccionar uno de los Establecimientos disponible.");
            }
            else
            {
                errorProvider1.SetError(cboEstablecimientos, "");
            }
        }

        /// <summary>
        /// The lookup runs before the empty check, but an empty code is accepted and clears both
        /// the label and any error. A code that is not found shows "ERROR" in the description
        /// label.
        /// </summary>
        private void txtOrigenDestinoID_Validating(object sender, CancelEventArgs e)
        {
            string id = txtOrigenDestinoID.Text.Trim();

            // si está vacío es válido
            OrigenDestino odg = OrigenDestinoDA.OrigenDestinoSelectById(id);
            if (id != "")
            {
                // si no está vacío se debe chequear que sea un codigo válido
                if (odg == null)
                {
                    lblOrigenDestinoDescripcion.Text = "ERROR";
                    errorProvider1.SetError(txtOrigenDestinoID, "Código de país inválido, presione F6 para seleccionar un país válido..");
                }
                else
                {
                    errorProvider1.SetError(txtOrigenDestinoID, "");
                    lblOrigenDestinoDescripcion.Text = odg.Descripcion;
                }
            }
            else
            {
                errorProvider1.SetError(txtOrigenDestinoID, "");
                lblOrigenDestinoDescripcion.Text = "";
            }
        }

        private void groupBox3_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same rules as the origin/destination box, applied to the customs code.
        /// </summary>
        private void txtAduanaID_Validating(object sender, CancelEventArgs e)
        {
            string id = txtAduanaID.Text.Trim();

            // si está vacío es válido
            Aduanas aduana = SqlFactoryDA.getAduanasDA().selectById(id);
            if (id != "")
            {
                // si no está vacío se debe chequear que sea un codigo válido
                if (aduana == null)
                {
                    lblAduanaDescripcion.Text = "ERROR";
                    errorProvider1.SetError(txtAduanaID, "Código de aduana inválido, presione F6 para seleccionar un país válido..");
                }
                else
                {
                    errorProvider1.SetError(txtAduanaID, "");
                    lblAduanaDescripcion.Text = aduana.Descripcion;
                }
            }
            else
            {
                errorProvider1.SetError(txtAduanaID, "");
                lblAduanaDescripcion.Text = "";
            }
        }

        /// <summary>
        /// Same lookup rules for a currency code, except that the empty branch only clears the
        /// description label and leaves any error set earlier on the box.
        /// </summary>
        private void txtDivisasCostosID_Validating(object sender, CancelEventArgs e)
        {
            string id = txtDivisasCostosID.Text.Trim();

            // si está vacío es válido
            Divisas divisa = SqlFactoryDA.getDivisasDA().selectById(id);
            if (id != "")
            {
                // si no está vacío se debe chequear que sea un codigo válido
                if (divisa == null)
                {
                    lblDivisasCostosDescripcion.Text = "ERROR";
                    errorProvider1.SetError(txtDivisasCostosID, "Código de aduana inválido, presione F6 para seleccionar un país válido..");
                }
                else
                {
                    errorProvider1.SetError(txtDivisasCostosID, "");
                    lblDivisasCostosDescripcion.Text = divisa.Descripcion;
                }
            }
            else
            {
                lblDivisasCostosDescripcion.Text = "";
            }
        }

        /// <summary>
        /// Same currency-code rules as the costs box, applied to the insurance currency.
        /// </summary>
        private void txtDivisasSeguroID_Validating(object sender, CancelEventArgs e)
        {
            string id = txtDivisasSeguroID.Text.Trim();

            // si está vacío es válido
            Divisas divisa = SqlFactoryDA.getDivisasDA().selectById(id);
            if (id != "")
            {
                // si no está vacío se debe chequear que sea un codigo válido
                if (divisa == null)
                {
                    lblDivisasSeguroDescripcion.Text = "ERROR";
                    errorProvider1.SetError(txtDivisasSeguroID, "Código de aduana inválido, presione F6 para seleccionar un país válido..");
                }
                else
                {
                    errorProvider1.SetError(txtDivisasSeguroID, "");
                    lblDivisasSeguroDescripcion.Text = divisa.Descripcion;
                }
            }
            else
            {
                lblDivisasSeguroDescripcion.Text = "";
            }
        }

        /// <summary>
        /// Same currency-code rules as the costs box, applied to the freight currency.
        /// </summary>
        private void txtDivisasFleteID_Validating(object sender, CancelEventArgs e)
        {
            string id = txtDivisasFleteID.Text.Trim();

            // si está vacío es válido
            Divisas divisa = SqlFactoryDA.getDivisasDA().selectById(id);
            if (id != "")
            {
                // si no está vacío se debe chequear que sea un codigo válido
                if (divisa == null)
                {
                    lblDivisasFleteDescripcion.Text = "ERROR";
                    errorProvider1.SetError(txtDivisasFleteID, "Código de aduana inválido, presione F6 para seleccionar un país válido..");
                }
                else
                {
                    errorProvider1.SetError(txtDivisasFleteID, "");
                    lblDivisasFleteDescripcion.Text = divisa.Descripcion;
                }
            }
            else
            {
                lblDivisasFleteDescripcion.Text = "";
            }
        }

        private void txtDivisasCostosID_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The sale condition is looked up by code with selectFirstByCodigo, the same call the
        /// import uses. As with the currency boxes, an empty code only clears the label.
        /// </summary>
        private void txtCondicionVentaCodigo_Validating(object sender, CancelEventArgs e)
        {
            string id = txtCondicionVentaCodigo.Text.Trim();

            // si está vacío es válido
            CondicionVenta condicionVenta = SqlFactoryDA.getCondicionVentaDA().selectFirstByCodigo(id);
            if (id != "")
            {
                // si no está vacío se debe chequear que sea un codigo válido
                if (condicionVenta == null)
                {
                    lblCondicionVentaDescripcion.Text = "ERROR";
                    errorProvider1.SetError(txtCondicionVentaCodigo, "Código de venta inválido, presione F6 para seleccionar un código de venta válido..");
                }
                else
                {
                    errorProvider1.SetError(txtCondicionVentaCodigo, "");
                    lblCondicionVentaDescripcion.Text = condicionVenta.Descripcion;
                }
            }
            else
            {
                lblCondicionVentaDescripcion.Text = "";
            }
        }

        private void lblTotalPesos_Click(object sender, EventArgs e)
        {

        }

        private void label5_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The selected operation's Id is passed as the template id for the sub-regime lookup.
        /// </summary>
        private void cboIdOperacion_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboIdOperacion.SelectedItem != null)
            {
                int idOperacion = ((Operaciones)cboIdOperacion.SelectedItem).Id;
                loadTemplateSubRegimen(idOperacion);
            }
        }

        /// <summary>
        /// Clears the operations first, so a null list leaves the combo empty. selectBy is called
        /// with 0 as its first argument and the service id as its second.
        /// </summary>
        private void loadOperaciones(int idServicio)
        {
            cboIdOperacion.Items.Clear();
            System.Collections.Generic.List<DAO.Seguimiento.Entities.Operaciones> list = SqlFactoryDA.getOperacionesDA().selectBy(0, idServicio);

            if (list != null)
            {
                foreach (DAO.Seguimiento.Entities.Operaciones dato in list)
                {
                    cboIdOperacion.Items.Add(dato);
                }
            }
        }

        /// <summary>
        /// The sub-regime combo is cleared in both branches, so a null list leaves it empty.
        /// </summary>
        private void loadTemplateSubRegimen(int idTemplate)
        {
            System.Collections.Generic.List<TemplateSubRegimenEx> list = TemplateSubRegimenExDA.SelectByIdTemplate(idTemplate);

            if (list != null)
            {
                cboSubRegimen.Items.Clear();
                foreach (TemplateSubRegimenEx dato in list)
                {
                    cboSubRegimen.Items.Add(dato);
                }
            }
            else
            {
                cboSubRegimen.Items.Clear();
            }
        }

        /// <summary>
        /// The start of the cascade: service, then operations, then sub-regimes through
        /// cboIdOperacion_SelectedIndexChanged.
        /// </summary>
        private void cboServicios_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboServicios.SelectedItem != null)
            {
                int idServicio = ((Privenex.DAO.Seguimiento.Entities.Servicios)cboServicios.SelectedItem).ID;
                loadOperaciones(idServicio);
            }
        }

        private void groupBox5_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The second exchange rate is required. Empty text gets its own message, and any other
        /// text is normalized and then must be a positive number.
        /// </summary>
        private void txtTipoDeCambio2_Validating(object sender, CancelEventArgs e)
        {
            if (txtTipoDeCambio2.Text.Length > 0)
            {
                txtTipoDeCambio2.Text = HelperString.CurrencyDecimalReplace(txtTipoDeCambio2.Text);

                if (Validation.isValidPositiveNumeric(txtTipoDeCambio2.Text))
                {
                    errorProvider1.SetError(txtTipoDeCambio2, "");
                }
                else
                {
                    errorProvider1.SetError(txtTipoDeCambio2, "Debe ser un valor numerico mayor a cero.");
                }
            }
            else
            {
                errorProvider1.SetError(txtTipoDeCambio2, "Debe ingresar un valor mayor a cero.");
            }
        }

        /// <summary>
        /// Works like txtTipoDeCambio_Leave, but writes TipoDeCambio2.
        /// </summary>
        private void txtTipoDeCambio2_Leave(object sender, EventArgs e)
        {
            if (Validation.isValidNumeric(txtTipoDeCambio2.Text))
            {
                _SeguimientoPresupuesto.TipoDeCambio2 = Convert.ToDecimal(txtTipoDeCambio2.Text);

                setTotalesLabels();
            }
        }

        /// <summary>
        /// Works like txtTipoDeCambio_KeyPress for TipoDeCambio2. On a control key, the text from
        /// before the key is written when it is positive, and the totals are refreshed either way.
        /// </summary>
        private void txtTipoDeCambio2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                if (Validation.isValidPositiveNumeric(txtTipoDeCambio2.Text))
                    _SeguimientoPresupuesto.TipoDeCambio2 = Convert.ToDecimal(txtTipoDeCambio2.Text);

                setTotalesLabels();
            }
        }
        #endregion

        #endregion

        #endregion

        #region Funciones privadas

        /// <summary>
        /// Stamps the current user's id and the local time, then saves the whole record, so any
        /// other pending changes in _SeguimientoPresupuesto are saved with it.
        /// </summary>
        private void UpdateUserId()
        {
            _SeguimientoPresupuesto.UsuarioIdModificacion = TalsaNia.Dao.Factory.getUsuarios().Usuarioid;
            _SeguimientoPresupuesto.FechaModificado = DateTime.Now;

            SeguimientoPresupuestoDA.SeguimientoPresupuestoUpDate(_SeguimientoPresupuesto);

        }

        #endregion

    }
}
