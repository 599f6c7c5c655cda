/*
 * Opens the seller list dialog, either for maintenance or for picking one seller, and loads a
 * picked seller by Id through VendedorDABO. The list form gets this object as its ICRUD parent and
 * reports back by calling setRet and setCancel on it. For that reason vendedorSeleccionar reads
 * getCancel and getRet only after ShowDialog returns.
 */
using System.Windows.Forms;

using Privenex.AgentesRoles.BO;
using Privenex.Util.Crud;

namespace Privenex.AgentesRoles
{
    public class CRUDVendedores : ICRUD
    {
        #region Miembros Privados
        private int _id = 0;

        private ICRUD _formParent;
        private CRUD _modo;

        private bool _cancel = false;

        private int _index = -1;
        private int _index2 = -1;
        private int _value = -1;
        #endregion Miembros Privados

        #region Implementacion de ICRUD
        #region GETTERS/SETTER
        public void setRet(int ret) { _value = ret; }
        public int getRet() { return _value; }
        public void setIndex(int value) { _index = value; }
        #endregion GETTERS/SETTER
        public void setFormParent(ICRUD f, CRUD modo)
        {
            _formParent = f;
            _modo = modo;
            _id = f.getID();
        }
        public bool getCancel() { return _cancel; }
        public void setCancel(bool cancel) { _cancel = cancel; }
        /// <summary>
        /// Returns _index, which is set through setIndex, and not the _id copied from the parent in
        /// setFormParent.
        /// </summary>
        public int getID() { return _index; }
        public int getID2() { return _index2; }
        #endregion Implementacion de ICRUD

        public VendedorBO selectById(int id)
        {
            VendedorDABO _vendedor = new VendedorDABO();
            return _vendedor.selectById(id);
        }

        public void vendedorABM()
        {
            Frm.frmListVendedor f = new Frm.frmListVendedor();
            f.setFormParent(this, CRUD.ABM);
            f.ShowDialog();
        }

        public VendedorBO vendedorSeleccionar()
        {
            Frm.frmListVendedor f = new Frm.frmListVendedor();
            f.setFormParent(this, CRUD.READ);
            f.ShowDialog();

            // _cancel is not reset before the dialog opens, so a cancel left from an earlier call
            // stays in force unless the list form writes it again. If setRet was never called,
            // getRet gives -1.
            if (!getCancel())
            {
                VendedorDABO _vendedor = new VendedorDABO();
                return _vendedor.selectById(getRet());
            }
            else
                return null;
        }
    }
}
