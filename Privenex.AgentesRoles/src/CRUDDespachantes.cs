using Privenex.Util.Crud;
using Privenex.AgentesRoles.BO;
using Privenex.AgentesRoles.Frm;
namespace Privenex.AgentesRoles
{
    /// <summary>
    /// Handles CRUD function calls from a master form
    /// </summary>
    public class CRUDDespachantes : ICRUD
    {
        /// <summary>
        /// Starts as false, so a pick counts as accepted unless the list dialog calls
        /// setCancel(true).
        /// </summary>
        private bool _cancel=false;
        private int _index = -1;
        private int _index2 = -1;
        private int _value = -1;
		#region ICRUD Members
        private int _id;
        private ICRUD _formParent;
        // Determines edit mode on this router
        // 0 = Insert, 1 = Delete, 2 = Update, 3 = Find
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
            this._index = value;
        }

        /// <summary>
        /// The list form reads its state through this router, so setFormParent wiring must come
        /// before any lookup.
        /// </summary>
        public void setFormParent(ICRUD f, CRUD modo)
        {
            _formParent = f;
            _modo = modo;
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

        #endregion

        #region Metodos
        //devuelvo un despachante en base a su id
        public DespachanteBO selectById(int id)
        {
            // A new data-access object is created for each call. No state is kept between calls.
            DespachanteDABO o = new DespachanteDABO();
            return o.selectById(id);
        }
        /// <summary>
        /// Opens the broker list in OPEN mode for managing brokers. No result is read back.
        /// </summary>
        public void despachanteABM()
        {
            frmListDespadu o = new frmListDespadu();
            o.setFormParent(this, CRUD.OPEN);
            o.ShowDialog();
   
        }

        /// <summary>
        /// Opens the list in SELECT mode and relies on it to set the cancel flag and the chosen id on
        /// this router. Returns null when the pick was cancelled.
        /// </summary>
        public DespachanteBO seleccionarDespachante()
        {
            frmListDespadu o = new frmListDespadu();
            o.setFormParent(this, CRUD.SELECT);
            o.ShowDialog();
            if (getCancel() == false)
            {
                DespachanteDABO d = new DespachanteDABO();
                // getRet keeps -1 unless the list called setRet, so this lookup can receive -1.
                return d.selectById(getRet());
            }
            else
            {
                return null;
            }
        }
        #endregion

    }
}
