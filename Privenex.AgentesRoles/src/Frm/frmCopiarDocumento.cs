/*
 * Shows a small dialog that copies one file in the background, reports progress, and then checks
 * the copy by comparing the MD5 hashes of source and destination. The caller sets FullPathOrigen
 * and FullPathDestino before showing the form. Load starts the worker. DoWork runs FileCopier2,
 * whose progress events are turned into percentages and passed to the UI thread.
 * RunWorkerCompleted compares the hashes, sets Cancel when they differ, stores the destination
 * hash in Md5 and closes the form. OnClosing refuses every close until that completion step has
 * set salir.
 */
using System;
using Privenex.DAO.Seguimiento;
using TalsaNia.Dao;
using Privenex.Util.Log;
using System.Windows.Forms;

namespace Privenex.AgentesRoles.Frm
{
    public partial class frmCopiarDocumento : Form
    {
        private string _FullPathOrigen = "";
        private string _FullPathDestino = "";
        /// <summary>
        /// Gate read by OnClosing. It becomes true only in RunWorkerCompleted, right before the
        /// form closes itself.
        /// </summary>
        private bool salir = false;
        /// <summary>
        /// Becomes true only when the source and destination hashes differ. Callers read it through
        /// the get-only Cancel property.
        /// </summary>
        private bool _Cancel = false;
        /// <summary>
        /// After completion this holds the destination file's hash, whether or not it matched the
        /// source.
        /// </summary>
        private string _Md5 = "";

        public string Md5
        {
            get { return _Md5; }
            set { _Md5 = value; }
        }        

        public bool Cancel
        {
            get { return _Cancel; }
        }

        public string FullPathOrigen
		{
			get { return _FullPathOrigen; }
			set { _FullPathOrigen = value; }
		}

        public string FullPathDestino
        {
            get { return _FullPathDestino; }
            set { _FullPathDestino = value; }
        }

        public frmCopiarDocumento()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The paths must already be set here. Both the label and the background copy read them
        /// when the form loads.
        /// </summary>
        private void frmCopiarDocumento_Load(object sender, EventArgs e)
        {
            lblArchivo.Text = System.IO.Path.GetFileName(FullPathOrigen);
            backgroundWorker1.RunWorkerAsync();
        }

		/// <summary>
		/// Runs on the worker thread. Exceptions are caught here, so RunWorkerCompleted still runs
		/// and compares the hashes of whatever was written.
		/// </summary>
		private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
		    try
		    {
                FileCopier2 fileCopier = new FileCopier2();
		        fileCopier.CopyProgress += new CopyProgressEventHandler(this.CopyProgressEventHandler);

		        Logger.Debug("Copiar documento");
                Logger.Debug("_FullPathOrigen"+ _FullPathOrigen);
                Logger.Debug("_FullPathDestino" + _FullPathDestino);

                fileCopier.CopyFile(_FullPathOrigen, _FullPathDestino);
		    }
		    catch (Exception eError)
		    {
                MessageBox.Show(eError.ToString());
                Logger.Error(eError.ToString());
		    }
		}
  
		public void CopyProgressEventHandler(object sender, CopyProgressEventArgs e)
		{
			int _Percentage = 0;
			// Multiplying before dividing keeps integer precision. For example, 512 of 2048 bytes
			// gives 51200 / 2048 = 25. Integer division truncates, so 1023 of 2048 gives 49.
			_Percentage = (int)((e.TotalBytesTransferred * 100) / (e.TotalFileSize));
			// This handler is raised during the copy on the worker thread. ReportProgress hands
			// the value to ProgressChanged on the UI thread, and it requires WorkerReportsProgress
			// to be true, which the designer sets.
			backgroundWorker1.ReportProgress(_Percentage);
		}	

		/// <summary>
		/// Runs on the UI thread, so the progress bar and label can be touched directly.
		/// </summary>
		private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			pbCopiandoArchivo.Value = e.ProgressPercentage;			
			lblPorcentaje.Text = e.ProgressPercentage.ToString() + " %";
		}

		/// <summary>
		/// Runs on the UI thread once DoWork returns, including after a failed copy that DoWork
		/// caught.
		/// </summary>
		private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
            string _Origen = MD5Generator.getMD5(_FullPathOrigen);
            string _Destino = MD5Generator.getMD5(_FullPathDestino);

            if (_Origen != _Destino)
            {
                MessageBox.Show("Error en la traferencia del documento seleccionado. Intente copiarlo nuevamente.",
                    "Transferencia De Documentos", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                _Cancel = true;
            }

            // The destination hash is stored even on a mismatch. Callers should check Cancel
            // before trusting it.
            _Md5 = _Destino;
		    // Must be set before Close. Otherwise OnClosing cancels this close as well.
		    salir = true;
            this.Close();
		}

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Until completion, every close request is cancelled, including the title-bar button,
            // so the copy cannot be abandoned midway.
            if (!salir) { e.Cancel = true; }
            base.OnClosing(e);
        }        
    }
}
