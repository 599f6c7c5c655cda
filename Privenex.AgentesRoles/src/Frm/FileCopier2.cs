using System.IO;
using Privenex.DAO.Seguimiento;

namespace Privenex.AgentesRoles.Frm
{
    /// <summary>
    /// Copies a file in blocks and raises CopyProgress after each block with the file size and the
    /// bytes copied so far (frmCopiarDocumento shows the percentage). A handler that sets Cancel
    /// stops the copy. An empty file raises no progress.
    /// </summary>
    public class FileCopier2
    {
        private const int BufferSize = 64 * 1024;

        public event CopyProgressEventHandler CopyProgress;

        public void CopyFile(string source, string destination)
        {
            using (FileStream input = new FileStream(source, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (FileStream output = new FileStream(destination, FileMode.Create, FileAccess.Write))
            {
                long total = input.Length;
                long transferred = 0;
                byte[] buffer = new byte[BufferSize];
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    output.Write(buffer, 0, read);
                    transferred += read;
                    if (CopyProgress != null)
                    {
                        CopyProgressEventArgs e = new CopyProgressEventArgs(total, transferred);
                        CopyProgress(this, e);
                        if (e.Cancel)
                            break;
                    }
                }
            }
        }
    }
}
