/*
 * Declares the handler signature for copy-progress notifications carrying CopyProgressEventArgs.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Data.SqlClient;
using Privenex.Util.Crud;
using Privenex.Util.Log;
using TalsaNia.Dao;

namespace Privenex.DAO.Seguimiento
{
    public delegate void CopyProgressEventHandler(object sender, CopyProgressEventArgs e);
}
