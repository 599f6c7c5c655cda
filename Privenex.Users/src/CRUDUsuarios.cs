/*
 * Implements ICRUD for users by opening the user list form in view mode and passing itself as that
 * form's parent. Through setIndex, setRet and setCancel, the form can report a selection, a return
 * value and a cancel flag back to this object. Callers read them with getID, getRet and getCancel.
 */
using System.Windows.Forms;
using Privenex.Util.Crud;
using Privenex.Users.Frm;

namespace Privenex.Users
{
    public class CRUDUsuarios : ICRUD
    {
        private int _id;
        private ICRUD _formParent;
        private CRUD _modo;

        private
            bool _cancel = false;
            int _index = -1;
            int _index2 = -1;
            int _value = -1;

        public void setRet(int ret)
        {
            _value = ret;
        }

        public int getRet()
        {
            return _value;
        }

        public void setFormParent(ICRUD f, CRUD modo)
        {
            _formParent = f;
            _modo = modo;
            // Reads the parent's ID immediately, so f must not be null.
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
            return _index;
        }

        public int getID2()
        {
            return _index2;
        }

        public void setIndex(int value)
        {
            _index = value;
        }

        public void ABM(Form parent)
        {
            frmListUsuarios new_frm = new Frm.frmListUsuarios();
            // Resets both indices to -1 (no selection) so a choice from an earlier session is not
            // returned by getID.
            _index = -1;
            _index2 = -1;

            new_frm.setFormParent(this, CRUD.VIEW);
            // Shown as a non-modal MDI child, so this method returns before the user picks
            // anything.
            new_frm.MdiParent = parent;
            new_frm.Show();
        }

        public void ABM()
        {
            frmListUsuarios new_frm = new Frm.frmListUsuarios();
            _index = -1;
            _index2 = -1;

            new_frm.setFormParent(this, CRUD.VIEW);
            // ShowDialog blocks until the list closes, so values the form stored here can be read
            // right after ABM returns.
            new_frm.ShowDialog();
        }
        
    }
}
