/*
 * A launcher form that opens each list dialog modally and, for the select lists, acts as their
 * ICRUD parent so a chosen record can come back. For the agent, seller and dispatcher buttons, it
 * passes itself through setFormParent, blocks on ShowDialog, then reads the cancel flag and return
 * id that the list wrote back through setCancel and setRet. It then loads that record by id and
 * shows its name in the matching label. The other list buttons just open a list with no parent and
 * read nothing back.
 */
using System;
using System.Windows.Forms;
using Privenex.Util.Crud;
using Privenex.AgentesRoles.BO;

namespace Privenex.AgentesRoles.Frm
{
    public partial class frmMain : Form, ICRUD
    {
        /// <summary>
        /// _cancel and _value are the result slots that a child list fills through setCancel and
        /// setRet; _value starts at -1 until a child calls setRet.
        /// </summary>
        private bool _cancel = false;
        private int _id;
        /// <summary>
        /// _index is what getID reports; it is -1 by default and becomes 2 only while the agents
        /// list is open.
        /// </summary>
        private int _index=-1;
        private int _index2 = -1;
        private int _value=-1;
        /// <summary>
        /// These three fields are filled only when frmMain itself is opened as a child through
        /// setFormParent.
        /// </summary>
        private ICRUD _formParent;
        private CRUD _modo;
        public frmMain()
        {
            InitializeComponent();
        }

        private void cmdAgentes_Click(object sender, EventArgs e)
        {
            frmListAgentes a = new frmListAgentes();
            // This is set before setFormParent and ShowDialog, so any getID call the list makes on
            // this form while it is wired and shown returns 2.
            _index = 2;
            a.setFormParent(this, CRUD.SELECT);
            
            
            a.ShowDialog(this);
            // The role filter is for the agents list only; the other lists read -1 as "all".
            _index = -1;
            // ShowDialog blocks until the list closes, so the flag and id read here are the ones
            // the list left through setCancel and setRet.
            if(!getCancel()) {
                AgentesDABO abo = new AgentesDABO();
                // The returned id is looked up again; a null result gets the same label text as a
                // cancel.
                AgenteBO ag=abo.selectById(getRet());
                if(ag==null) {
                    lblCliente.Text = "No selecciono ningun cliente";
                }else{
                    lblCliente.Text = ag.Nombre;
                }
            }else {
                    lblCliente.Text = "No selecciono ningun cliente";
            }
        }

        /// <summary>
        /// This is a plain browse list with no parent set, so nothing is read back after it closes.
        /// </summary>
        private void btnPaises_Click(object sender, EventArgs e)
        {
            frmListPaises f = new frmListPaises();
            f.ShowDialog(this);
        }

        private void btnProviancias_Click(object sender, EventArgs e)
        {
            frmListProvincias f = new frmListProvincias();
            f.ShowDialog(this);
        }

        private void btnRoles_Click(object sender, EventArgs e)
        {
            frmListRoles f = new frmListRoles();
            f.ShowDialog(this);
        }

        private void btnTipoDocumentos_Click(object sender, EventArgs e)
        {
            frmListTiposDocumentosdeIdentidad f = new frmListTiposDocumentosdeIdentidad();
            f.ShowDialog(this);
        }

        private void btnCondicionIva_Click(object sender, EventArgs e)
        {
            frmListIVACondiciones f = new frmListIVACondiciones();
            f.ShowDialog(this);
        }
      

        /// <summary>
        /// The child list calls this to hand back the chosen id, and getRet reads it once
        /// ShowDialog has returned.
        /// </summary>
        public void setRet(int ret)
        {
            _value = ret;
        }

        public int getRet()
        {
            return _value;
        }

        public void setIndex(int value)
        {
            _index = value;
        }

        /// <summary>
        /// This is used when frmMain is itself a child: it keeps the parent and mode and copies the
        /// parent's getID value at the moment of the call.
        /// </summary>
        public void setFormParent(ICRUD f,CRUD modo)
        {
            _formParent = f;
            _modo = modo;
            _id = f.getID();
        }

        public void setCancel(bool cancel)
        {
            _cancel = cancel;
        }
        public bool getCancel()
        {
            return _cancel;
        }


        /// <summary>
        /// This returns _index, not _id, so a child of this form sees 2 during the agents flow and
        /// -1 otherwise.
        /// </summary>
        public int getID()
        {
            return _index;
        }

        public int getID2()
        {
            return _index2;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // The lists check the permissions of the logged-in user (Factory.getAccesosPerfilesPorModulo),
            // so this launcher logs in as the Admin user.
            if (TalsaNia.Dao.Factory.getLoginByAdmin() == null)
            {
                MessageBox.Show("Usuario o Clave Incorrecto", "Ingreso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        

        

        /// <summary>
        /// This is the seller select flow; _index stays -1 here, so getID returns -1 while the list
        /// is open. The returned id is shown in a message box before the lookup.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            frmListVendedor f = new frmListVendedor();
            f.setFormParent(this, CRUD.SELECT);
            f.ShowDialog(this);
            if (!getCancel())
            {
                MessageBox.Show(getRet().ToString());
                
                VendedorDABO abo = new VendedorDABO();
                VendedorBO ag = abo.selectById( getRet());
                if (ag == null)
                {
                    lblVendedor.Text = "No selecciono ningun lblVendedor";
                }
                else
                {
                    lblVendedor.Text = ag.Nombre;
                }
            }
            else
            {
                lblVendedor.Text = "No selecciono ningun lblVendedor";
            }
        }

        /// <summary>
        /// This follows the same select pattern as the sellers, but with the dispatcher list,
        /// DespachanteDABO and lblDespachante.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            frmListDespadu f = new frmListDespadu();
            f.setFormParent(this, CRUD.SELECT);
            f.ShowDialog(this);
            if (!getCancel())
            {
                MessageBox.Show(getRet().ToString());

                DespachanteDABO abo = new DespachanteDABO();
                DespachanteBO ag = abo.selectById(getRet());
                if (ag == null)
                {
                    lblDespachante.Text = "No selecciono ningun despachanteBO";
                }
                else
                {
                    lblDespachante.Text = ag.Nombre;
                }
            }
            else
            {
                lblDespachante.Text = "No selecciono ningun despachanteBO";
            }
        }

        /// <summary>
        /// Opens the same seller list in ABM mode, but then reads the result exactly as the
        /// select flow does.
        /// </summary>
        private void btnVendedoresABM_Click(object sender, EventArgs e)
        {
            frmListVendedor f = new frmListVendedor();
            // ABM is the only difference from button1_Click; the labels and lookup after the
            // dialog are the same.
            f.setFormParent(this, CRUD.ABM);
            f.ShowDialog(this);
            if (!getCancel())
            {
                MessageBox.Show(getRet().ToString());

                VendedorDABO abo = new VendedorDABO();
                VendedorBO ag = abo.selectById(getRet());
                if (ag == null)
                {
                    lblVendedor.Text = "No selecciono ningun lblVendedor";
                }
                else
                {
                    lblVendedor.Text = ag.Nombre;
                }
            }
            else
            {
                lblVendedor.Text = "No selecciono ningun lblVendedor";
            }
        }

    }
}
