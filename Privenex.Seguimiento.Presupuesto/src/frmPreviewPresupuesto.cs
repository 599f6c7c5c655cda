/*
 * Shows an HTML budget in a WebBrowser and lets the user print it, save it, confirm sending it by
 * email, or leave. The caller sets HtmlString before the form loads and reads Cancel after it
 * closes. The toolbar buttons and the hidden buttons call the same helpers. The sendMail and
 * _Cancel flags record how the form closed, and OnClosing reads sendMail to decide whether to ask
 * before closing.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

using Privenex.Seguimiento.Presupuesto;
using Privenex.Util;

using TalsaNia.Dao;


namespace Privenex.Seguimiento.Presupuesto
{
    public partial class frmPreviewPresupuesto : Form
    {
        /// <summary>
        /// Set to true only when the user confirms sending; OnClosing then closes without asking.
        /// </summary>
        private bool sendMail = false;
        private string _HtmlString = null;
        private string _FullPathHtmlPresupuesto = null;
        /// <summary>
        /// True when the user chose to leave without sending, false once sending is confirmed or
        /// when closing is refused.
        /// </summary>
        private bool _Cancel = false;

        public string HtmlString
        {
            get { return _HtmlString; }
            set { _HtmlString = value; }
        }
        public string FullPathHtmlPresupuesto
        {
            get { return _FullPathHtmlPresupuesto; }
            set { _FullPathHtmlPresupuesto = value; }
        }
        public bool Cancel
        {
            get { return _Cancel; }
            set { _Cancel = value; }
        }

        public frmPreviewPresupuesto()
        {
            InitializeComponent();
        }

        private void frmPreviewPresupuesto_Load(object sender, EventArgs e)
        {
            // The page is loaded only here, so HtmlString must be set before the form is shown;
            // setting it later does not change what is displayed.
            webBrowser1.DocumentText = _HtmlString;
            frmResize();
        }

        private void btnImprimirPresupuesto_Click(object sender, EventArgs e)
        {
            frmPrintPresupuesto();
        }

        private void frmPrintPresupuesto()
        {
            webBrowser1.ShowPrintDialog();
        }

        private void btnGuardarPresupuesto_Click(object sender, EventArgs e)
        {
            frmSavePresupuesto();
        }

        private void frmSavePresupuesto()
        {
            // This local dialog hides the designer field of the same name, so each save starts
            // from a fresh dialog.
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.FileName = "presupuesto";
            // The HTML markup is written whatever extension is picked from this filter.
            saveFileDialog1.Filter = "html | *.html| rtf | *.rtf| doc | *.doc ";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Mono's WebBrowser has no engine here and no Document: the HTML it was given is written.
                if (webBrowser1.Document == null)
                    File.WriteAllText(saveFileDialog1.FileName, _HtmlString, Encoding.UTF8);
                else
                    File.WriteAllText(saveFileDialog1.FileName, webBrowser1.Document.Body.Parent.OuterHtml, Encoding.GetEncoding(webBrowser1.Document.Encoding));
            }
        }

        private void btnSendMail_Click(object sender, EventArgs e)
        {
            frmSendMailPresupuesto();
        }

        private void frmSendMailPresupuesto()
        {
            string caption = "Previsualización del presupuesto.";
            string message = "¿Desea enviar el Presupuesto por email?.";
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            DialogResult result;

            // Button1 is Yes, so pressing Enter confirms sending.
            result = MessageBox.Show(message, caption, buttons, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

            if (result == DialogResult.Yes)
            {
                _Cancel = false;
                // Must be set before Close so OnClosing skips its prompt.
                sendMail = true;

                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            frmSalirPresupuesto();
        }

        private void frmSalirPresupuesto()
        {
            // OnClosing still asks before closing; answering No resets this flag to false and
            // keeps the form open.
            _Cancel = true;

            Close();
        }

        public void frmResize()
        {

            // Places the browser just under the toolbar. With the 39-pixel toolbar at Top 0, it
            // starts at 39, and its height is the form's outer height minus 39 minus 30.
            webBrowser1.Top = toolStripMenu.Top + toolStripMenu.Height;
            webBrowser1.Left = toolStripMenu.Left;            
            webBrowser1.Width = this.Width - 10;
            webBrowser1.Height = this.Height - toolStripMenu.Height - 30;

        }

        public void setDockInTabs(bool value)
        {

        }

        public bool solapaAdjuntable()
        {
            return true;
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            DialogResult result;

            // If sending was confirmed, the form closes with no prompt and base.OnClosing is not
            // called.
            if (!sendMail)
            {
                result = MessageBox.Show("Esta por salir sin enviar el mail del presupuesto.\n Presione  \"Si\" para salir \"No\" para continuar. ",
                    "Previsualización del presupuesto.", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                // Yes lets the close go ahead, while No sets e.Cancel to keep the form open.
                if (result == DialogResult.Yes)
                {
                    _Cancel = true;
                    e.Cancel = false;
                }
                else
                {
                    _Cancel = false;
                    e.Cancel = true;
                }

                base.OnClosing(e);
            }
        }

        private void frmPreviewPresupuesto_RegionChanged(object sender, EventArgs e)
        {

        }

        private void frmPreviewPresupuesto_Resize(object sender, EventArgs e)
        {
            // Runs the same layout as Load so the browser keeps filling the form as it is resized.
            frmResize();
        }

        private void strBtnSalir_Click(object sender, EventArgs e)
        {
            frmSalirPresupuesto();
        }

        private void strBtnSave_Click(object sender, EventArgs e)
        {
            frmSavePresupuesto();
        }

        private void strBtnSendPresupuesto_Click(object sender, EventArgs e)
        {
            frmSendMailPresupuesto();
        }

        private void strBtnImprimir_Click(object sender, EventArgs e)
        {
            frmPrintPresupuesto();
        }        
    }
}
