/*
 * WinForms helpers for the tracking screens. Each llenarGrilla method clears a DataGridView,
 * defines its columns in code and adds one row per list item, storing the item in the row's Tag.
 * The selectedCurrentCell methods later read those Tags to move the current cell to a given
 * record, so they expect a grid filled by the matching method. Cells are written by column index
 * with a running counter, so the order of column creation and the order of cell writes must match.
 * Per-row lookups through data-access classes supply folder, state, FOB and availability values.
 * ShowConsultaDjai launches an external query program.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Privenex.DAO.Seguimiento;
using Privenex.DAO.Seguimiento.Entities;
using System.IO;

namespace Privenex.BO.Seguimiento
{
    static public class UtilDJAI
    {

        /// <summary>
        /// Builds five text columns and one button column. A null grid does nothing; a null list
        /// leaves the columns in place with no rows.
        /// </summary>
        public static void llenarGrillaDjai(DataGridView dgv, List<SeguimientoEstadoDjai> _list)
        {
            if (dgv != null)
            {
                // Clearing rows and columns first lets the grid be refilled without stacking
                // duplicate columns. With AllowUserToAddRows off there is no new-row placeholder,
                // so each Rows.Add lands at index n.
                dgv.Rows.Clear();
                dgv.Columns.Clear();
                dgv.AllowUserToAddRows = false;
                dgv.AutoGenerateColumns = false;
                dgv.AllowUserToDeleteRows = false;

                DataGridViewTextBoxColumn c0 = new DataGridViewTextBoxColumn();
                // The header reads "Intensión", but the loop fills this column with the Carpeta of
                // the matching SeguimientoEstado1.
                c0.DataPropertyName = "Intensión";
                c0.HeaderText = "Intensión";
                dgv.Columns.Add(c0);
                c0.Width = 80;

                DataGridViewTextBoxColumn c1 = new DataGridViewTextBoxColumn();
               
                c1.DataPropertyName = "DJAI";
                c1.HeaderText = "DJAI";
                dgv.Columns.Add(c1);
                c1.Width = 200;


                DataGridViewTextBoxColumn c2 = new DataGridViewTextBoxColumn();
                c2.DataPropertyName = "Estado Djai";
                c2.HeaderText = "Estado Djai";
                dgv.Columns.Add(c2);
                c2.Width = 200;

                DataGridViewTextBoxColumn c3 = new DataGridViewTextBoxColumn();
                c3.DataPropertyName = "FOB [DOL]";
                c3.HeaderText = "FOB [DOL]";
                dgv.Columns.Add(c3);
                c3.Width = 200;

                DataGridViewTextBoxColumn c4 = new DataGridViewTextBoxColumn();
                c4.DataPropertyName = "Disponible";
                c4.HeaderText = "Disponible";
                dgv.Columns.Add(c4);
                c4.Width = 100;

                // Button column; the loop writes "Ver >>" into each of its cells.
                DataGridViewButtonColumn c5 = new DataGridViewButtonColumn();
                c5.DataPropertyName = "Ver";
                c5.HeaderText = "Ver";
                dgv.Columns.Add(c5);
                c5.FlatStyle = FlatStyle.Flat;
                c5.Width = 50;
                
                // n is the index of the row just added, because the grid starts empty and has no
                // placeholder row.
                int n = 0;
                if (_list != null)
                {
                    foreach (SeguimientoEstadoDjai item in _list)
                    {
                        dgv.Rows.Add();
                        // The Tag keeps the source item so selectedCurrentCellDjai can match rows
                        // by Id.
                        dgv.Rows[n].Tag = item;

                        // i walks the columns left to right. Every branch below advances it
                        // exactly once per column, so later values stay aligned with their
                        // headers.
                        int i = 0;
                        // Fetches the SeguimientoEstado1 whose Id equals the DJAI item's Id, to
                        // read its folder.
                        SeguimientoEstado1 seg1 = SeguimientoEstado1DA.SeguimientoEstado1SelectById(item.Id);
                        ///Carpeta
                        dgv[i++, n].Value = seg1.Carpeta;

                        ///Djai
                        dgv[i++, n].Value = item.DJAI;

                        ///EstadoDJAI
                        dgv[i++, n].Value = Privenex.DAO.Seguimiento.Factory.SqlFactoryDA.getEstadosDjaiDA().selectById(item.EstadoDjai).ToString();

                       

                        ///FOB en dolares
                        if (item.DJAI != null)
                        {
                            // The DJAI number is the caratula key. A null DJAI or a missing
                            // caratula leaves the FOB cell empty.
                            SeguimientoProcesoRet.Caratula caratula = SeguimientoProcesoRet.CaratulaDA.GetCaratula(item.DJAI);
                            if (caratula != null)
                            {

                                // Amounts already in "DOL" are shown as they are; others are
                                // multiplied by PaseDivADol. For example, MontoFob 1000 at rate
                                // 1.25 shows "1250.00", always with two decimals.
                                if (caratula.DivisasFob == "DOL")
                                {
                                    dgv[i++, n].Value = string.Format("{0:0.00}", caratula.MontoFob);
                                }
                                else
                                {
                                    ///si la divisa no es dolar, la convierto
                                    decimal _fob_dol = caratula.MontoFob * caratula.PaseDivADol;
                                    dgv[i++, n].Value = string.Format("{0:0.00}", _fob_dol);
                                }
                            }
                            else
                            {
                                dgv[i++, n].Value = "";
                            }
                        }
                        else
                        {
                           dgv[i++, n].Value = "";
                        }


                        ///Disponibilidad
                        if (item.DJAI != null)
                        {
                            // Availability is looked up by DJAI number; without a number the cell
                            // is left blank.
                            dgv[i++, n].Value = SeguimientoProcesoRet.MovimientoEstadosDJAIDA.disponiblidad(item.DJAI);
                        }
                        else
                        {
                            dgv[i++, n].Value = "";
                        }

                        // Last column: the button caption.
                        dgv[i++, n].Value = "Ver >>";

                        n++;
                    }
                }
            }
        }

        /// <summary>
        /// Makes the first cell of the row whose tagged item has djai's Id the current cell. Every
        /// row needs a SeguimientoEstadoDjai Tag, as llenarGrillaDjai sets. If several rows match,
        /// the last one wins; if none match, the current cell is unchanged.
        /// </summary>
        public static void selectedCurrentCellDjai(DataGridView dgv, SeguimientoEstadoDjai djai)
        {
            foreach (DataGridViewRow item in dgv.Rows)
            {
                if ((item.Tag as SeguimientoEstadoDjai).Id == djai.Id)
                {
                    dgv.CurrentCell = item.Cells[0];
                }
            }
        }



        //LNA

        public static void llenarGrillaLNA(DataGridView dgv, List<SeguimientoEstadoLna> _list)
        {
            // Same grid pattern as the DJAI list, with five text columns. The only per-row lookup
            // turns EstadoLna into its display text; the dates are stored as they come.
            if (dgv != null)
            {
                dgv.Rows.Clear();
                dgv.Columns.Clear();
                dgv.AllowUserToAddRows = false;
                dgv.AutoGenerateColumns = false;
                dgv.AllowUserToDeleteRows = false;


                DataGridViewTextBoxColumn c0 = new DataGridViewTextBoxColumn();
                c0.DataPropertyName = "Nro de Tramite";
                c0.HeaderText = "Nro de tramite";
                dgv.Columns.Add(c0);
                c0.Width = 200;

                DataGridViewTextBoxColumn c1 = new DataGridViewTextBoxColumn();
                c1.DataPropertyName = "Nro de Licencia";
                c1.HeaderText = "Nro de Licencia";
                dgv.Columns.Add(c1);
                c1.Width = 200;


                DataGridViewTextBoxColumn c2 = new DataGridViewTextBoxColumn();
                c2.DataPropertyName = "Estado LNA";
                c2.HeaderText = "Estado LNA";
                dgv.Columns.Add(c2);
                c2.Width = 200;

                DataGridViewTextBoxColumn c3 = new DataGridViewTextBoxColumn();
                c3.DataPropertyName = "FechaPresentacion";
                c3.HeaderText = "FechaPresentacion";
                dgv.Columns.Add(c3);
                c3.Width = 80;


                DataGridViewTextBoxColumn c4 = new DataGridViewTextBoxColumn();
                c4.DataPropertyName = "FechaAprobacion";
                c4.HeaderText = "FechaAprobacion";
                dgv.Columns.Add(c4);
                c4.Width = 80;

                int n = 0;
                if (_list != null)
                {
                    foreach (SeguimientoEstadoLna item in _list)
                    {
                        dgv.Rows.Add();
                        // The Tag lets selectedCurrentCellLna find this row by Id.
                        dgv.Rows[n].Tag = item;

                        int i = 0;

                        ///Nro de tramite
                        dgv[i++, n].Value = item.NroTramite;

                        ///Nro de Licencia
                        dgv[i++, n].Value = item.NroLicencia;

                        ///EstadoLNA
                        dgv[i++, n].Value = Privenex.DAO.Seguimiento.Factory.SqlFactoryDA.getEstadosLnaDA().selectById(item.EstadoLna).ToString();

                        ///FechaPresentacion
                        dgv[i++, n].Value = item.FechaPresentacion;

                        ///FechaAprobacion
                        dgv[i++, n].Value = item.FechaAprobacion;

                        n++;
                    }
                }
            }
        }
        /// <summary>
        /// Lists only items with IdServicio 1 and shows, for each, its folder, oficialización
        /// number, operation name, subregime, state and FOB in dollars. It also sums those FOB
        /// values to show what remains of fobDjai in lblSaldoFob.
        /// </summary>
        public static void llenarGrillaDespacho(DataGridView dgv, List<SeguimientoEstado1> _list, decimal fobDjai, System.Windows.Forms.Label lblSaldoFob)
        {
            if (dgv != null)
            {
                dgv.Rows.Clear();
                dgv.Columns.Clear();
                dgv.AllowUserToAddRows = false;
                dgv.AutoGenerateColumns = false;
                dgv.AllowUserToDeleteRows = false;

                DataGridViewTextBoxColumn c0 = new DataGridViewTextBoxColumn();
                c0.DataPropertyName = "Carpeta";
                c0.HeaderText = "Carpeta";
                dgv.Columns.Add(c0);
                c0.Width = 80;

                DataGridViewTextBoxColumn c1 = new DataGridViewTextBoxColumn();
                c1.DataPropertyName = "Despacho";
                c1.HeaderText = "Despacho";
                dgv.Columns.Add(c1);
                c1.Width = 120;


                DataGridViewTextBoxColumn c2 = new DataGridViewTextBoxColumn();
                c2.DataPropertyName = "Operación";
                c2.HeaderText = "Operación";
                dgv.Columns.Add(c2);
                c2.Width = 200;

                DataGridViewTextBoxColumn c3 = new DataGridViewTextBoxColumn();
                c3.DataPropertyName = "SubRegimen";
                c3.HeaderText = "SubRegimen";
                dgv.Columns.Add(c3);
                c3.Width = 80;


                DataGridViewTextBoxColumn c4 = new DataGridViewTextBoxColumn();
                c4.DataPropertyName = "Estado";
                c4.HeaderText = "Estado";
                dgv.Columns.Add(c4);
                c4.Width = 100;

                DataGridViewTextBoxColumn c5 = new DataGridViewTextBoxColumn();
                c5.DataPropertyName = "FOB [DOL]";
                c5.HeaderText = "FOB [DOL]";
                dgv.Columns.Add(c5);
                c5.Width = 150;

                // Running total of the dollar FOB of every listed despacho that has a caratula.
                decimal sumaFob = 0;

                // n counts added rows, not list items, because items with another service add no
                // row.
                int n = 0;
                if (_list != null)
                {
                    foreach (SeguimientoEstado1 item in _list)
                    {
                        if (item.IdServicio == 1)
                        {
                            dgv.Rows.Add();
                            dgv.Rows[n].Tag = item;

                            int i = 0;

                            ///Carpeta
                            dgv[i++, n].Value = item.Carpeta;

                            //contengo el seg4 para no estar buscandolo siempre
                            SeguimientoEstado4 seg4 = SeguimientoEstado4DA.SeguimientoEstado4SelectById(item.Id);

                            ///Despacho
                            dgv[i++, n].Value = seg4.NumeroOficializacion;

                            ///Operación
                            dgv[i++, n].Value = Privenex.DAO.Seguimiento.Factory.SqlFactoryDA.getOperacionesDA().selectById(item.IdOperacion).Nombre;                         

                            ///SubRegimen
                            dgv[i++, n].Value = item.IdSubRegimen;

                            ///Estado
                            if (SeguimientoEstado4DA.SeguimientoEstado4SelectById(item.Id).EstadoOficializacion == 1)
                                dgv[i++, n].Value = "Ofic.";
                            else
                                dgv[i++, n].Value = "No Ofic.";

                            ///Fob dolares
                            SeguimientoProcesoRet.Caratula car = null;
                            // The oficialización number keys the caratula lookup. Without it, car
                            // stays null, the FOB cell is blank and nothing is added to the sum.
                            if (seg4.NumeroOficializacion != null)
                            {
                                car = SeguimientoProcesoRet.CaratulaDA.GetCaratula(seg4.NumeroOficializacion);
                            }

                            if (car != null)
                            {
                                if (car.DivisasFob == "DOL")
                                {
                                    dgv[i++, n].Value = string.Format("{0:0.00}", car.MontoFob);
                                    sumaFob = sumaFob + car.MontoFob;
                                }
                                else
                                {
                                   
                                    // A non-dollar amount is converted with the caratula's own
                                    // rate before being shown and summed, so the total is always
                                    // in dollars.
                                    decimal _fob_dol = car.MontoFob * car.PaseDivADol ;
                                    sumaFob = sumaFob + _fob_dol;
                                    dgv[i++, n].Value = string.Format("{0:0.00}", _fob_dol);
                                }
                            }
                            else
                            {
                                dgv[i++, n].Value = "";
                            }

                            n++;
                        }
                    }

                    // The label is written only when some FOB was summed; with a total of 0 it
                    // keeps its previous text. Example: fobDjai 5000 and sumaFob 3200.50 give
                    // "1799.50". A negative balance such as -200.00 is shown the same way.
                    if (lblSaldoFob != null)
                    {
                        if (sumaFob > 0)
                        {
                            decimal saldoFob = fobDjai - sumaFob;
                            if (saldoFob > 0)
                            {
                                lblSaldoFob.Text = string.Format("{0:0.00}", saldoFob);
                            }
                            else
                            {
                                lblSaldoFob.Text = string.Format("{0:0.00}", saldoFob);
                            }
                        }
                    }

                }
            }
        }
        /// <summary>
        /// LNA counterpart of selectedCurrentCellDjai. It needs SeguimientoEstadoLna Tags on every
        /// row, and the last matching row becomes current.
        /// </summary>
        public static void selectedCurrentCellLna(DataGridView dgv, SeguimientoEstadoLna lna)
        {
            foreach (DataGridViewRow item in dgv.Rows)
            {
                if ((item.Tag as SeguimientoEstadoLna).Id == lna.Id)
                {
                    dgv.CurrentCell = item.Cells[0];
                }
            }
        }

        //TREE

        public static int getIdRoot(int _id)
        {
            return 0;
        }

        /// <summary>
        /// Builds the path of Consulta_DJAI.exe under the Program Files folder and passes despacho
        /// as the whole argument string. If the file is absent, an error box is shown instead of
        /// starting anything.
        /// </summary>
        public static void ShowConsultaDjai(string despacho)
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);

            path = path + @"\Privenex 2000\SIM-UP\Consulta_DJAI.exe";

            if (File.Exists(path))
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                // Shell execution starts the program as the user would from Explorer; the method
                // does not wait for it to exit.
                p.StartInfo.UseShellExecute = true;
                p.StartInfo.FileName = path;
                p.StartInfo.Arguments = despacho;
                p.Start();
            }
            else
            {
                MessageBox.Show("No se encuentra el consulta djai. ", "Seguimiento", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
    }

    #region ControlUpdate

    /// <summary>
    /// Exposes a read-only Modificado flag backed by _modificado, which starts false and can only
    /// be set inside this class.
    /// </summary>
    public class ControlUpdate
    {
        private Boolean _modificado = false;

        public Boolean Modificado
        {
            get { return _modificado; }
        }

        /// <summary>
        /// Turns a focused TextBox or ComboBox Azure. Because the switch matches the sender's exact
        /// full type name, subclasses of those controls fall to the default case and are left
        /// unchanged.
        /// </summary>
        static void GetFocus(object sender, EventArgs e)
        {
           
            switch (sender.GetType().ToString())
            {
                case "System.Windows.Forms.TextBox":
                    ((TextBox)sender).BackColor = System.Drawing.Color.Azure;
                    break;

                case "System.Windows.Forms.ComboBox":
                    ((ComboBox)sender).BackColor = System.Drawing.Color.Azure;
                    break;

                default:
                    break;
            }
                        
        }
    }

    #endregion ControlUpdate

      
}
