using System.Windows.Forms;
using Privenex.Users;
using Privenex.Users.Frm;
using Privenex.Util.Crud;
using TalsaNia.Dao;

namespace Privenex.Examples
{
    /// <summary>
    /// Part 003 (Privenex.Users): logs in through part 005's Factory, as the programs do, then opens
    /// the user-administration screens one after the other; each one opens when the one before it
    /// is closed.
    /// </summary>
    public static class Part003
    {
        public static void Run()
        {
            // Every screen reads the logged-in user (rights per module, Creadopor, the password).
            Usuarios user = Factory.getLoginByUsuario("Admin", "Admin");
            if (user == null)
            {
                MessageBox.Show("Usuario o Clave Incorrecto", "Ingreso Usuarios", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }

            // The launchers the library offers: users (ABM(Form) opens it as an MDI child instead),
            // groups, modules and the change of the own password.
            new CRUDUsuarios().ABM();
            new CRUDGrupos().ABM();
            new CRUDModulos().ABM();
            new CRUDCambioDeClave().CambiarClave();

            // The lists that have no launcher are opened directly, browsing (not picking a row).
            Caller caller = new Caller();

            frmListNivelUsuario niveles = new frmListNivelUsuario();
            niveles.setFormParent(caller, CRUD.READ);
            niveles.ShowDialog();

            frmListAccesosPerfiles accesos = new frmListAccesosPerfiles();
            accesos.setFormParent(caller, CRUD.LIST);
            accesos.ShowDialog();

            Privenex.Seguimiento.Test.frmListDemoras demoras = new Privenex.Seguimiento.Test.frmListDemoras();
            demoras.setParent(null, CRUD.EDIT);
            demoras.ShowDialog();
        }

        /// <summary>
        /// The screen that opens a list: it has no row of its own chosen (-1), so the list shows all
        /// rows, and it receives the row picked and whether the list was left without one.
        /// </summary>
        private class Caller : ICRUD
        {
            private int _ret = -1;
            private bool _cancel = false;

            public int getID() { return -1; }
            public int getID2() { return -1; }
            public int getRet() { return _ret; }
            public void setRet(int ret) { _ret = ret; }
            public bool getCancel() { return _cancel; }
            public void setCancel(bool cancel) { _cancel = cancel; }
            public void setFormParent(ICRUD f, CRUD modo) { }
        }
    }
}
