/*
 * Lets a caller pick or manage operativos through frmListOperativos by acting as that form's ICRUD
 * parent. Each entry point opens the list modally with itself as parent, then reads the state left
 * in its fields through setRet and setCancel. seleccionar uses SELECT mode and, unless cancelled,
 * loads the chosen record by id through OperativosDABO; otherwise it returns null. operativosABM
 * opens the list in ABM mode and returns nothing.
 */
using Privenex.Util.Crud;
using Privenex.AgentesRoles.Frm;
using Privenex.AgentesRoles.BO;

namespace Privenex.AgentesRoles
{
    public class CRUDOperativos : ICRUD
    {
        private bool _cancel = false;
        private int _index = -1;
        private int _index2 = -1;
        private int _value = -1;
        private int _id;
        private ICRUD _formParent;
        private CRUD _modo;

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

        public void setFormParent(ICRUD f, CRUD modo)
        {
            _formParent = f;
            _modo = modo;
            // The parent's id is captured once, at the time of this call.
            _id = f.getID();
        }

        public bool getCancel()
        {
            return _cancel;
        }

        public void setCancel(bool cancel)
        {
            _cancel = cancel;
        }


        public int getID()
        {
            // Returns _index, not the captured _id; operativosABM sets _index to 2 before opening
            // the form.
            return _index;
        }

        public int getID2()
        {
            return _index2;
        }

        public OperativosBO seleccionar()
        {
            frmListOperativos frm = new frmListOperativos();
            frm.setFormParent(this, CRUD.SELECT);
            frm.ShowDialog();
            // Reads _cancel as it stands after the dialog closes; nothing in this class resets it
            // between calls.
            if (!this.getCancel())
            {
                OperativosDABO _opeDA = new OperativosDABO();
                // Uses _value as the id, which is still -1 if setRet was never called.
                return _opeDA.selectById(this.getRet());
            }
            return null;
        }
        
        public void operativosABM()
        {
            frmListOperativos frm = new frmListOperativos();
            _index = 2;
            frm.setFormParent(this, CRUD.ABM);
            frm.ShowDialog();

        }
    }
}
