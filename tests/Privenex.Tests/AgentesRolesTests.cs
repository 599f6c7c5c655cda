using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Privenex.AgentesRoles.Frm;
using Xunit;

namespace Privenex.Tests
{
    public class AgentesRolesTests
    {
        [Fact]
        public void Start_shows_frmMain_with_its_buttons()
        {
            Db.Ready();
            List<string> buttons = null;
            bool visible = false;
            Screens.RunMain<frmMain>(typeof(frmMain).Assembly.GetType("Privenex.AgentesRoles.Program"), null, f =>
            {
                visible = f.Visible;
                buttons = f.Controls.OfType<Button>().Select(b => b.Text).ToList();
            });
            Assert.True(visible);
            Assert.Contains("Roles", buttons);
            Assert.Contains("Seleccionar Cliente", buttons);
            Assert.Contains("Paises", buttons);
        }
    }
}
