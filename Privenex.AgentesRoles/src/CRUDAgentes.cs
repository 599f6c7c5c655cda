using System.Windows.Forms;
using Privenex.Util.Crud;
using Privenex.AgentesRoles.Frm;

using Privenex.AgentesRoles.BO;

namespace Privenex.AgentesRoles
{
    /// <summary>
    /// Acts as a non-visual parent for the agent list forms. They report the chosen id and the
    /// cancel flag back through the ICRUD and IParameters members.
    /// </summary>
    public class CRUDAgentes : ICRUD, IParameters
    {
        private int _id;

        private ICRUD _formParent;//Parent form

        private CRUD _modo;

        private bool _isCancel;

        private CRUD _paramMode;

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
        /// Setea el formulario llamador
        /// </summary>
        /// <param name="f">El formulario llamador</param>
        /// <param name="modo">En que modo lo llamo</param>
        public void setFormParent(ICRUD f, CRUD modo)
        {
            _formParent = f;
            _modo = modo;
            _id = ((ICRUD)_formParent).getID();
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
        public void setSelectedObject(object value)
        {
            _selectedObject = value;
        }

        public object getSelectedObject()
        {
            return _selectedObject;
        }

        public void setParameters(Parameters value)
        {
            _param = value;
        }

        public Parameters getParameters()
        {
            return _param;
        }
        public void setParent(IParameters parent, CRUD paramMode)
        {
            _parent = parent;
            _paramMode = paramMode;

        }

        public IParameters getParent()
        {
            return _parent;
        }

        public bool isCancel()
        {
            return _isCancel;
        }

        public void cancel(bool value)
        {
            _isCancel = value;
        }

        /// <summary>
        /// _cancel serves the ICRUD getCancel/setCancel pair and _isCancel the IParameters pair.
        /// They are independent, so setting one does not change the other.
        /// </summary>
        private bool _cancel = false;
        private int _index = -1, _index2 = -1, _value = -1;
        private IParameters _parent = null;
        private Parameters _param = null;

        private object _selectedObject = null;

        public AgenteBO selectById(decimal id)
        {
            AgentesDABO agDA = new AgentesDABO();
            return agDA.selectById(id);
        }

        public void AgentesABM_Proveedores()
        {


           //_cancel = true; si  vuelvo no hago nada
           //_cancel = false y this.setRet(Id) si quiero devolver el id de agente
            frmListAgentesV2 ListAgentesForm = new frmListAgentesV2();
            // _index is set to 2 before the form opens, so the list form reads 2 when it calls
            // getID on this parent.
            _index = 2;

            Parameters param = new Parameters();
            // Here the list is filtered by agent type 5, while AgentesABM_V2 passes type 2.
            param.addParam("TipoAgente", 5);
            ListAgentesForm.setParameters(param);

            // Edit mode opens the list for maintenance, and nothing is read back after it closes.
            ListAgentesForm.setParent(this, CRUD.Edit);

            ListAgentesForm.ShowDialog();

        }


        public void AgentesABM_V2()
        {


            //_cancel = true; si  vuelvo no hago nada
            //_cancel = false y this.setRet(Id) si quiero devolver el id de agente
            frmListAgentesV2 ListAgentesForm = new frmListAgentesV2();
            _index = 2;

            Parameters param = new Parameters();
            param.addParam("TipoAgente", 2);
            ListAgentesForm.setParameters(param);

            ListAgentesForm.setParent(this, CRUD.Edit);

            ListAgentesForm.ShowDialog();

        }

        public void AgentesABM()
        {


            //_cancel = true; si  vuelvo no hago nada
            //_cancel = false y this.setRet(Id) si quiero devolver el id de agente
            frmListAgentes ListAgentesForm = new frmListAgentes();
            _index = 2;
            // The older list form takes its parent through setFormParent, which reads getID at
            // once, so _index must be set before this call.
            ListAgentesForm.setFormParent(this, CRUD.NONE);

            ListAgentesForm.ShowDialog();

        }

        public AgenteBO seleccionarAgentes()
        {
            frmListAgentes ListAgentesForm = new frmListAgentes();
            _index = 2;
            ListAgentesForm.setFormParent(this, CRUD.SELECT);

            ListAgentesForm.ShowDialog();
            // The list form signals a choice by clearing cancel and calling setRet. Null is
            // returned when the user backs out.
            if (!getCancel())
            {

                AgentesDABO agDA = new AgentesDABO();
                // getRet gives an int id, which widens to the decimal that selectById takes.
                return agDA.selectById(getRet());
            }
            else
            {
                return null;
            }

        }

    }
}
