/*
 * Acts as the ICRUD parent for the transport list form. Each public method creates a
 * frmListTransporte, hands it this object with a CRUD mode, and shows it modally. Afterwards,
 * seleccionarTransporte reads the cancel flag and return value stored here and, unless cancelled,
 * loads the record through TransporteDABO.selectById; transporteABM only shows the form.
 */
using Privenex.Util.Crud;
using Privenex.AgentesRoles.BO;
using Privenex.AgentesRoles.Frm;

namespace Privenex.AgentesRoles
{
    public class CRUDTransporte : ICRUD
    {
        private bool _cancel = false;
        private int _index = -1;
        private int _index2 = -1;
        int _id;
        private int _value = -1;

        private ICRUD _formParent;
        private CRUD _modo;

        #region ICRUD Members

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
        public TransporteBO seleccionarTransporte()
        {
            frmListTransporte f = new frmListTransporte();
            f.setFormParent(this, CRUD.SELECCIONAR);
            f.ShowDialog();
            // _cancel stays false and _value stays -1 unless setCancel or setRet runs during the
            // dialog, so an unset result reaches selectById as -1.
            if (getCancel() == false)
            {
                TransporteDABO c = new TransporteDABO();
                return c.selectById(getRet());
            }
            return null;

        }
        public void transporteABM()
        {
            frmListTransporte f = new frmListTransporte();
            // getID returns _index, so the form sees 2 as this parent's ID.
            _index = 2;
            f.setFormParent(this, CRUD.ABM);

            f.ShowDialog();
        }

    }
}
