/*
 * Opens the subregimen list dialog in one of three modes and hands back what was chosen: one
 * subregimen in READ mode, a list in LISTAR mode, nothing in ABM mode. The dialog gets this object
 * as its IParameters parent, and the chosen value comes back through setSelectedObject into
 * _selectedObject, which callers read after ShowDialog returns. Cancellation is read from the
 * dialog's own isCancel, not from this object's _isCancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using TalsaNia.Dao;
using Privenex.Util.Crud;

namespace Privenex.AgentesRoles
{
    public class CRUDsubregimenes : IParameters
    {
        #region Miembros Privados
        private IParameters _parent = null;
        private Parameters _param = null;
        private bool _isCancel;
        /// <summary>
        /// Holds whatever the list form last stored. It is not cleared between calls, so it keeps
        /// an earlier choice until it is overwritten.
        /// </summary>
        private object _selectedObject = null;
        private CRUD _paramMode;
        #endregion Miembros Privados

        #region GETTERS
        public void setSelectedObject(object value) { _selectedObject = value; }
        public object getSelectedObject() { return _selectedObject; }
        #endregion GETTERS

        #region IParameters
        public void setParameters(Parameters value) { _param = value; }
        public Parameters getParameters() { return _param; }
        public void setParent(IParameters parent, CRUD paramMode)
        {
            _parent = parent;
            _paramMode = paramMode;
        }
        public IParameters getParent() { return _parent; }
        public Boolean isCancel() { return _isCancel; }
        public void cancel(Boolean value) { _isCancel = value; }
        #endregion IParameters

        #region Frm
        public subregimen seleccionarSubRegimern()
        {
            Frm.frmListsubregimen frmsubregimen = new Frm.frmListsubregimen();
            frmsubregimen.setParent(this, CRUD.READ);
            frmsubregimen.ShowDialog();

            if (!frmsubregimen.isCancel())
            {
                // This is a direct cast: a null _selectedObject gives null, and an object of any
                // other type throws InvalidCastException.
                return (subregimen)_selectedObject;
            }
            else
                return null;
        }


        /// <summary>
        /// LISTAR mode allows several choices; the ones already chosen are sent under the key
        /// "listSubRegimenSeleccionados" so the form can start with them.
        /// </summary>
        public List<subregimen> seleccionarListaSubRegimern(List<String> listSubRegimenSeleccionados)
        {
            Frm.frmListsubregimen frmsubregimen = new Frm.frmListsubregimen();
            frmsubregimen.setParent(this, CRUD.LISTAR);
            Parameters paramet = new Parameters();
            paramet.addParam("listSubRegimenSeleccionados", listSubRegimenSeleccionados);
            frmsubregimen.setParameters(paramet);
            frmsubregimen.ShowDialog();

            List<subregimen> list = null;
            if (!frmsubregimen.isCancel())
            {
                // Assumes the form stored a List of subregimen in LISTAR mode.
                list = (List<subregimen>)_selectedObject;
            }
            return list;
        }

        /// <summary>
        /// ABM mode opens the dialog for maintenance, and nothing is read back after it closes.
        /// </summary>
        public void listSubRegimen()
        {
            Frm.frmListsubregimen f = new Frm.frmListsubregimen();
            f.setParent(this, CRUD.ABM);
            f.ShowDialog();
        }


        #endregion Frm
    }
}
