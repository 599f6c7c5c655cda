/*
 * Holds designer-loaded image collections, exposed through getLarge and getSmall. Its Load handler
 * is empty.
 */
using System;
using System.Windows.Forms;

namespace Privenex.Users.Frm
{
    public partial class formPresentacion : Form
    {

        public formPresentacion()
        {
            InitializeComponent();
        }

        private void formPresentacion_Load(object sender, EventArgs e)
        {
            
        }
    }
}
