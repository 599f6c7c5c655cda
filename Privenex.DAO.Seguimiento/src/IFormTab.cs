/*
 * Contract for a form hosted inside a tab container and resized there.
 */
using System.Windows.Forms;

namespace Privenex.DAO.Seguimiento
{
    public interface IFormTab
    {
        void frmResize();
        bool solapaAdjuntable();
        Form FrmTabs { get; set;}
        void setDockInTabs(bool value);
    }
}
