/*
 * Holds the state of a group selection and opens the group list form to obtain it; ABM passes this
 * object as the form's ICRUD parent, and the getters return the stored index, return value and
 * cancel flag.
 */
using Privenex.Users.Frm;
using Privenex.Util.Crud;

namespace Privenex.Users
{
    public class CRUDGrupos : ICRUD
    {
        #region Implementacion de la interfaz ICRUD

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
        /// Copied from the parent's getID in setFormParent, which therefore needs a non-null
        /// parent; getID returns _index, not this field.
        /// </summary>
        private int _id = -1;
        ICRUD _formParent = null;
        CRUD _modo;
        public void setFormParent(ICRUD f, CRUD modo)
        {
            _formParent = f;
            _modo = modo;
            _id = f.getID();
        }
        private bool _cancel = false;
        private int _index = -1;
        private int _index2 = -1;
        private int _value = -1;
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
        public void ABM()
        {
            frmListGrupos frm = new frmListGrupos();
            frm.setFormParent(this, CRUD.SELECT_FROM_LIST_ONLY);
            // ShowDialog blocks until the list form closes.
            frm.ShowDialog();
        }
        #endregion
    }
}
