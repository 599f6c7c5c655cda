/*
 * Implements the ICRUD contract for the modules screen. Callers store a cancel flag, an index and
 * a return value through its setters, and setFormParent records the parent, the mode and the
 * parent's id. ABM opens the modules list as a modal dialog.
 */
using Privenex.Util.Crud;
using log4net;
using Privenex.Users.Frm;

namespace Privenex.Users
{
    public class CRUDModulos : ICRUD
    {
        private bool _cancel = false;
        /// <summary>
        /// Starts at -1 and is what getID reports; only setIndex changes it.
        /// </summary>
        private int _index = -1;
        private int _index2 = -1;
        private int _id = -1;
        private int _value = -1;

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
        /// <summary>
        /// Establece el contenedor de esta ventana y el tipo de abm y el id del registro modificado
        /// </summary>
        /// <param name="f"></param>
        public void setFormParent(ICRUD f, CRUD modo)
        {
            this._formParent = f;
            this._modo = modo;
            // Copies the parent's id at call time into an int, so f must not be null, and later
            // changes to the parent's id are not seen here.
            this._id = f.getID();
        }

        public bool getCancel()
        {
            return _cancel;
        }

        public void setCancel(bool cancel)
        {
            this._cancel = cancel;
        }

        /// <summary>
        /// Returns the index set by setIndex, not the id copied from the parent in setFormParent.
        /// </summary>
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

        public void ABM()
        {
            frmListModulos f = new frmListModulos();
            // Passes no parent and the DETAIL mode; ShowDialog blocks until the list form closes.
            f.setParent(null, CRUD.DETAIL);
            f.ShowDialog();
        }

    }

}
