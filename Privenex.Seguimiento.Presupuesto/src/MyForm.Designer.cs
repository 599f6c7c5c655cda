using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Privenex.Util.Crud;
using Privenex.Seguimiento.Presupuesto.Properties;

namespace Privenex.Seguimiento.Presupuesto
{
    public class MyForm : System.Windows.Forms.Form
    {
         //toolStripBar
         protected ICRUD _formParent = null;
         protected CRUD _modo = CRUD.INSERTAR;
         private System.Windows.Forms.ToolStripButton strBtnUpdate;
         private System.Windows.Forms.ToolStripButton strBtnInsert;
         private System.Windows.Forms.ToolStripButton strBtnDelete;
         private System.Windows.Forms.ToolStripButton strBtnSearch;
         private System.Windows.Forms.ToolStripButton strBtnPrint;
         private System.Windows.Forms.ToolStripButton strBtnSalir;
         private System.Windows.Forms.ToolStripButton strBtnSave;
         private System.Windows.Forms.ToolStripButton strBtnOpen;
         private System.Windows.Forms.ToolStripButton strBtnSelect;
         private System.Windows.Forms.ToolStripButton strBtnEmailGo;
         private System.Windows.Forms.ToolStripButton strBtnEditSchedule;
         private System.Windows.Forms.ToolStripButton strBtnDeleteSchedule;
         private System.Windows.Forms.ToolStripButton strBtnAddSchedule;
         private System.Windows.Forms.ToolStripButton strBtnClone;
         private System.Windows.Forms.ToolStrip toolStripBar;

        public MyForm() { }

        //Eventos de la barra de tareas
        private void strBtnSelect_Click(object sender, EventArgs e){ frmEnter(eToolBar.SELECT); }
        private void strBtnUpdate_Click(object sender, EventArgs e) { frmEnter(eToolBar.UPDATE); }
        private void strBtnInsert_Click(object sender, EventArgs e) { frmEnter(eToolBar.INSERT); }
        private void strBtnDelete_Click(object sender, EventArgs e) { frmEnter(eToolBar.DELETE); }
        private void strBtnSearch_Click(object sender, EventArgs e) {  frmEnter(eToolBar.SEARCH); }
        private void strBtnPrint_Click(object sender, EventArgs e) { frmEnter(eToolBar.PRINT); }
        private void strBtnSalir_Click(object sender, EventArgs e){ frmEnter(eToolBar.CLOSE); }
        private void strBtnSave_Click(object sender, EventArgs e) { MessageBox.Show("Entro y no se nada"); }
        private void strBtnOpen_Click(object sender, EventArgs e) { frmEnter(eToolBar.UPDATE); }
        private void strBtnEmailGo_Click(object sender, EventArgs e) { frmEnter(eToolBar.SENDMAIL); }
        private void strBtnEditSchedule_Click(object sender, EventArgs e) { frmEnter(eToolBar.EDIT_SCHEDULE); }
        private void strBtnDeleteSchedule_Click(object sender, EventArgs e) { frmEnter(eToolBar.DELETE_SCHEDULE); }
        private void strBtnAddSchedule_Click(object sender, EventArgs e) { frmEnter(eToolBar.ADD_SCHEDULE); }
        private void strBtnClone_Click(object sender, EventArgs e) { frmEnter(eToolBar.CLONE); }

        //eventos de las tareas del form
        public virtual void frmEnter() {
            if (_modo == CRUD.INSERTAR && frmInsert() >= 0) {
                if (_formParent != null) _formParent.setCancel(false);
                Close();
            }
            if (_modo == CRUD.ELIMINAR) {
                frmDelete();
                Close();
            }
            if (_modo == CRUD.CONSULTAR && frmInsert() == 0) {
                if (_formParent != null) _formParent.setCancel(true);
                Close();
            }
            if (_modo == CRUD.MODIFICAR && frmUpdate() >= 0) {
                Close();
            }
          if(_modo == CRUD.CLONAR && frmClone() >=0) {
            Close();
          }
        }
        public virtual void frmEnter(eToolBar toolBarButton) {  MessageBox.Show("No esta implementado redefinir"); }
        protected virtual int getIdModulo() { return 0; }
        public virtual int frmUpdate() { return 0; }
        public virtual int frmInsert() { return 0; }
        public virtual void frmDelete() { }
        public virtual void frmLoad() { }
        public virtual void frmClose() { }
        public virtual void frmSelect() { }
        public virtual void frmSendMail() { }
        public virtual int frmClone() { return 0; }
        private bool isToolBar(eToolBar _toolbar, eToolBar value) { return (_toolbar & value) == value; }
        protected virtual void AddItemToolBar(eToolBar _toolbar)
        {
            if (isToolBar(_toolbar, eToolBar.BUTTON_OPEN))
                AddItemToolBar("strBtnOpen", strBtnOpen);
            
            if (isToolBar(_toolbar, eToolBar.BUTTON_INSERT))
                AddItemToolBar("strBtnInsert", strBtnInsert);

            if (isToolBar(_toolbar, eToolBar.BUTTON_DELETE))
                AddItemToolBar("strBtnDelete", strBtnDelete);

            if (isToolBar(_toolbar, eToolBar.BUTTON_UPDATE))
                AddItemToolBar("strBtnUpdate", strBtnUpdate);

            if (isToolBar(_toolbar, eToolBar.BUTTON_SAVE))
                AddItemToolBar("strBtnSave", strBtnSave);

            if (isToolBar(_toolbar, eToolBar.BUTTON_SEARCH))
                AddItemToolBar("strBtnSearch", strBtnSearch);

            if (isToolBar(_toolbar, eToolBar.BUTTON_PRINT))
                AddItemToolBar("strBtnPrint", strBtnPrint);

            if (isToolBar(_toolbar,eToolBar.BUTTON_SELECT))
                AddItemToolBar("strBtnSelect", strBtnSelect);

            if (isToolBar(_toolbar, eToolBar.BUTTON_SENDMAIL))
                AddItemToolBar("strBtnEmailGo", strBtnEmailGo);

            if (isToolBar(_toolbar, eToolBar.BUTTON_EDIT_SCHEDULE))
                AddItemToolBar("strBtnEditSchedule", strBtnEditSchedule);

            if (isToolBar(_toolbar, eToolBar.BUTTON_DELETE_SCHEDULE))
                AddItemToolBar("strBtnDeleteSchedule", strBtnDeleteSchedule);

            if (isToolBar(_toolbar, eToolBar.BUTTON_ADD_SCHEDULE))
                AddItemToolBar("strBtnAddSchedule", strBtnAddSchedule);

            if (isToolBar(_toolbar, eToolBar.BUTTON_SALE))
                AddItemToolBar("strBtnSalir", strBtnSalir);
            
            if (isToolBar(_toolbar, eToolBar.BUTTON_CLONE))
                AddItemToolBar("strBtnClone", strBtnClone);
        }
        private void AddItemToolBar(string nameItem, ToolStripItem toolStripItem){ if (toolStripBar.Items[nameItem] == null)  toolStripBar.Items.Add(toolStripItem); }      
        protected virtual void DisableItemToolBar(eToolBar _toolbar) {
            if (isToolBar(_toolbar, eToolBar.BUTTON_OPEN)) DisableItemToolBar("strBtnOpen");
            if (isToolBar(_toolbar, eToolBar.BUTTON_INSERT)) DisableItemToolBar("strBtnInsert");
            if (isToolBar(_toolbar, eToolBar.BUTTON_DELETE)) DisableItemToolBar("strBtnDelete");
            if (isToolBar(_toolbar, eToolBar.BUTTON_UPDATE)) DisableItemToolBar("strBtnUpdate");
            if (isToolBar(_toolbar, eToolBar.BUTTON_SAVE)) DisableItemToolBar("strBtnSave");
            if (isToolBar(_toolbar, eToolBar.BUTTON_CANCEL)) DisableItemToolBar("");
            if (isToolBar(_toolbar, eToolBar.BUTTON_SEARCH)) DisableItemToolBar("strBtnSearch");
            if (isToolBar(_toolbar, eToolBar.BUTTON_PRINT)) DisableItemToolBar("strBtnPrint");
            if (isToolBar(_toolbar, eToolBar.BUTTON_SALE)) DisableItemToolBar("strBtnSalir");
            if(isToolBar(_toolbar,eToolBar.BUTTON_SELECT)) DisableItemToolBar("strBtnSelect");
            if (isToolBar(_toolbar, eToolBar.BUTTON_SENDMAIL)) DisableItemToolBar("strBtnEmailGo");
            if (isToolBar(_toolbar, eToolBar.BUTTON_EDIT_SCHEDULE)) DisableItemToolBar("strBtnEditSchedule");
            if (isToolBar(_toolbar, eToolBar.BUTTON_DELETE_SCHEDULE)) DisableItemToolBar("strBtnDeleteSchedule");
            if (isToolBar(_toolbar, eToolBar.BUTTON_ADD_SCHEDULE)) DisableItemToolBar("strBtnAddSchedule");
        }
        protected virtual void RemoveItemToolBar(eToolBar _toolbar) {
            if (isToolBar(_toolbar, eToolBar.BUTTON_OPEN)) RemoveItemToolBar("strBtnOpen");
            if (isToolBar(_toolbar, eToolBar.BUTTON_INSERT)) RemoveItemToolBar("strBtnInsert");
            if (isToolBar(_toolbar, eToolBar.BUTTON_DELETE)) RemoveItemToolBar("strBtnDelete");
            if (isToolBar(_toolbar, eToolBar.BUTTON_UPDATE)) RemoveItemToolBar("strBtnUpdate");
            if (isToolBar(_toolbar, eToolBar.BUTTON_SAVE)) RemoveItemToolBar("strBtnSave");
            if (isToolBar(_toolbar, eToolBar.BUTTON_CANCEL)) RemoveItemToolBar("");
            if (isToolBar(_toolbar, eToolBar.BUTTON_SEARCH)) RemoveItemToolBar("strBtnSearch");
            if (isToolBar(_toolbar, eToolBar.BUTTON_PRINT)) RemoveItemToolBar("strBtnPrint");
            if (isToolBar(_toolbar, eToolBar.BUTTON_SALE)) RemoveItemToolBar("strBtnSalir");
            if (isToolBar(_toolbar, eToolBar.BUTTON_SELECT)) RemoveItemToolBar("strBtnSelect");
            if (isToolBar(_toolbar, eToolBar.BUTTON_SENDMAIL)) RemoveItemToolBar("strBtnEmailGo");
            if (isToolBar(_toolbar, eToolBar.BUTTON_EDIT_SCHEDULE)) RemoveItemToolBar("strBtnEditSchedule");
            if (isToolBar(_toolbar, eToolBar.BUTTON_DELETE_SCHEDULE)) RemoveItemToolBar("strBtnDeleteSchedule");
            if (isToolBar(_toolbar, eToolBar.BUTTON_ADD_SCHEDULE)) RemoveItemToolBar("strBtnAddSchedule");
            if (isToolBar(_toolbar, eToolBar.BUTTON_CLONE)) RemoveItemToolBar("strBtnClone");
        }
        private void RemoveItemToolBar(string nameItem) { toolStripBar.Items.Remove(toolStripBar.Items[nameItem]); }
        private void DisableItemToolBar(string nameItem) { if (toolStripBar.Items[nameItem] != null) toolStripBar.Items[nameItem].Enabled = false; }
        protected virtual void enableToolbar(ToolStrip toolStripBar) {
            switch (_modo)
            {
                case CRUD.CONSULTAR:
                    toolStripBar.Items.Remove(toolStripBar.Items["strBtnInsert"]);
                    toolStripBar.Items.Remove(toolStripBar.Items["strBtnDelete"]);
                    toolStripBar.Items.Remove(toolStripBar.Items["strBtnSearch"]);
                    toolStripBar.Items.Remove(toolStripBar.Items["strBtnPrint"]);
                    break;
                case CRUD.INSERTAR:
                    toolStripBar.Items.Remove(toolStripBar.Items["strBtnUpdate"]);
                    toolStripBar.Items.Remove(toolStripBar.Items["strBtnDelete"]);
                    toolStripBar.Items.Remove(toolStripBar.Items["strBtnSearch"]);
                    toolStripBar.Items.Remove(toolStripBar.Items["strBtnPrint"]);
                    break;
                case CRUD.MODIFICAR:
                    toolStripBar.Items.Remove(toolStripBar.Items["strBtnInsert"]);
                    toolStripBar.Items.Remove(toolStripBar.Items["strBtnDelete"]);
                    toolStripBar.Items.Remove(toolStripBar.Items["strBtnSearch"]);
                    toolStripBar.Items.Remove(toolStripBar.Items["strBtnPrint"]);
                    break;
                case CRUD.ELIMINAR:
                    toolStripBar.Items.Remove(toolStripBar.Items["strBtnUpdate"]);
                    toolStripBar.Items.Remove(toolStripBar.Items["strBtnInsert"]);
                    toolStripBar.Items.Remove(toolStripBar.Items["strBtnSearch"]);
                    toolStripBar.Items.Remove(toolStripBar.Items["strBtnPrint"]);
                    break;
                case CRUD.OPEN:
                    toolStripBar.Items.Remove(toolStripBar.Items["strBtnUpdate"]);
                    toolStripBar.Items.Remove(toolStripBar.Items["strBtnSave"]);
                break;
            }
        }
        public void setToolbar() {
            this.toolStripBar = new System.Windows.Forms.ToolStrip();
            
            this.strBtnUpdate = new ToolStripButton();
            this.strBtnInsert = new ToolStripButton();
            this.strBtnDelete= new ToolStripButton();
            this.strBtnSearch= new ToolStripButton();
            this.strBtnPrint= new ToolStripButton();
            this.strBtnSalir= new ToolStripButton();
            this.strBtnSave=new ToolStripButton();
            this.strBtnOpen=new ToolStripButton();
            this.strBtnSelect = new ToolStripButton();
            this.strBtnEmailGo = new ToolStripButton();
            this.strBtnEditSchedule=new ToolStripButton();
            this.strBtnDeleteSchedule = new ToolStripButton();
            this.strBtnAddSchedule = new ToolStripButton();
            this.strBtnClone = new ToolStripButton();

            this.toolStripBar.SuspendLayout();
            // 
            // toolStripBar
            // 
            this.toolStripBar.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStripBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            strBtnInsert, strBtnUpdate, strBtnDelete, strBtnOpen, strBtnSelect, 
            strBtnSearch, strBtnPrint, strBtnSave, strBtnEmailGo, strBtnAddSchedule,
            strBtnEditSchedule, strBtnDeleteSchedule, strBtnClone,
            strBtnSalir});
            this.toolStripBar.Location = new System.Drawing.Point(0, 0);
            this.toolStripBar.Name = "toolStripBar";
            this.toolStripBar.Size = new System.Drawing.Size(569, 39);
            this.toolStripBar.TabIndex = 124;
            this.toolStripBar.Text = "toolStrip1";

            this.strBtnUpdate.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.strBtnUpdate.Image = Resources.Actualizar_32;
            this.strBtnUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.strBtnUpdate.Name = "strBtnUpdate";
            this.strBtnUpdate.Size = new System.Drawing.Size(36, 36);
            this.strBtnUpdate.Text = "Actualizar";
            this.strBtnInsert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.strBtnInsert.Image = Resources.Agregar_32;
            this.strBtnInsert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.strBtnInsert.Name = "strBtnInsert";
            this.strBtnInsert.Size = new System.Drawing.Size(36, 36);
            this.strBtnInsert.Text = "Agregar";
            this.strBtnDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.strBtnDelete.Image = Resources.Borrar_32;
            this.strBtnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.strBtnDelete.Name = "strBtnDelete";
            this.strBtnDelete.Size = new System.Drawing.Size(36, 36);
            this.strBtnDelete.Text = "Borrar";
            this.strBtnSearch.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.strBtnSearch.Image = Resources.Buscar_32;
            this.strBtnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.strBtnSearch.Name = "strBtnSearch";
            this.strBtnSearch.Size = new System.Drawing.Size(36, 36);
            this.strBtnSearch.Text = "Buscar";
            this.strBtnPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.strBtnPrint.Image = Resources.Print_32;
            this.strBtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.strBtnPrint.Name = "strBtnPrint";
            this.strBtnPrint.Size = new System.Drawing.Size(36, 36);
            this.strBtnPrint.Text = "Imprimir";
            this.strBtnSalir.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.strBtnSalir.Image = Resources.Salir_32;
            this.strBtnSalir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.strBtnSalir.Name = "strBtnSalir";
            this.strBtnSalir.Size = new System.Drawing.Size(36, 36);
            this.strBtnSalir.Text = "Salir sin cambios.";
            this.strBtnSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.strBtnSave.Image = Resources.Save_32;
            this.strBtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.strBtnSave.Name = "strBtnSave";
            this.strBtnSave.Size = new System.Drawing.Size(36, 36);
            this.strBtnSave.Text = "Guardar";
            this.strBtnOpen.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.strBtnOpen.Image = Resources.Open_32;
            this.strBtnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.strBtnOpen.Name = "strBtnOpen";
            this.strBtnOpen.Size = new System.Drawing.Size(36, 36);
            this.strBtnOpen.Text = "Abrir";
            this.strBtnSelect.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.strBtnSelect.Image = Resources.Select_32;
            this.strBtnSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.strBtnSelect.Name = "strBtnSelect";
            this.strBtnSelect.Size = new System.Drawing.Size(36, 36);
            this.strBtnSelect.Text = "Seleccionar";
            this.strBtnEmailGo.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.strBtnEmailGo.Image = Resources.Email_go_32;
            this.strBtnEmailGo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.strBtnEmailGo.Name = "strBtnEmailGo";
            this.strBtnEmailGo.Size = new System.Drawing.Size(36, 36);
            this.strBtnEmailGo.Text = "Enviar e-Mail";
            this.strBtnEditSchedule.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.strBtnEditSchedule.Image = Resources.edit_schedule_32;
            this.strBtnEditSchedule.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.strBtnEditSchedule.Name = "strBtnEditSchedule";
            this.strBtnEditSchedule.Size = new System.Drawing.Size(36, 36);
            this.strBtnEditSchedule.Text = "Editar Tarea";
            this.strBtnDeleteSchedule.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.strBtnDeleteSchedule.Image = Resources.delete_schedule_32;
            this.strBtnDeleteSchedule.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.strBtnDeleteSchedule.Name = "strBtnDeleteSchedule";
            this.strBtnDeleteSchedule.Size = new System.Drawing.Size(36, 36);
            this.strBtnDeleteSchedule.Text = "Borrar Tarea";
            this.strBtnAddSchedule.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.strBtnAddSchedule.Image = Resources.add_calendar_32;
            this.strBtnAddSchedule.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.strBtnAddSchedule.Name = "strBtnAddSchedule";
            this.strBtnAddSchedule.Size = new System.Drawing.Size(36, 36);
            this.strBtnAddSchedule.Text = "Agregar Tarea";
            this.strBtnClone.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.strBtnClone.Image = Resources.Clone_32;
            this.strBtnClone.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.strBtnClone.Name = "strBtnClone";
            this.strBtnClone.Size = new System.Drawing.Size(36, 36);
            this.strBtnClone.Text = "Clonar Tarea";

            this.Controls.Add(this.toolStripBar);
            this.toolStripBar.ResumeLayout(false);
            this.toolStripBar.PerformLayout();
            this.ResumeLayout(false);
            
            //Asigna el Evento a la botonera
            this.toolStripBar.Items["strBtnUpdate"].Click += new System.EventHandler(this.strBtnUpdate_Click);
            this.toolStripBar.Items["strBtnDelete"].Click += new System.EventHandler(this.strBtnDelete_Click);
            this.toolStripBar.Items["strBtnSearch"].Click += new System.EventHandler(this.strBtnSearch_Click);
            this.toolStripBar.Items["strBtnPrint"].Click += new System.EventHandler(this.strBtnPrint_Click);
            this.toolStripBar.Items["strBtnSalir"].Click += new System.EventHandler(this.strBtnSalir_Click);
            this.toolStripBar.Items["strBtnSave"].Click += new System.EventHandler(this.strBtnSave_Click);
            this.toolStripBar.Items["strBtnInsert"].Click += new System.EventHandler(this.strBtnInsert_Click);
            this.toolStripBar.Items["strBtnOpen"].Click += new System.EventHandler(this.strBtnOpen_Click);
            this.toolStripBar.Items["strBtnSelect"].Click += new System.EventHandler(this.strBtnSelect_Click);
            this.toolStripBar.Items["strBtnEmailGo"].Click += new System.EventHandler(this.strBtnEmailGo_Click);
            this.toolStripBar.Items["strBtnEditSchedule"].Click += new System.EventHandler(this.strBtnEditSchedule_Click);
            this.toolStripBar.Items["strBtnDeleteSchedule"].Click += new System.EventHandler(this.strBtnDeleteSchedule_Click);
            this.toolStripBar.Items["strBtnAddSchedule"].Click += new System.EventHandler(this.strBtnAddSchedule_Click);
            this.toolStripBar.Items["strBtnClone"].Click += new System.EventHandler(this.strBtnClone_Click);
            this.enableToolbar(this.toolStripBar);
        }
    }
}
