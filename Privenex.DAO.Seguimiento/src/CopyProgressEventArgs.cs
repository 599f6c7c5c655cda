/*
 * Carries progress figures for a file copy to event handlers and lets a handler ask for the copy
 * to stop by setting Cancel, which starts false.
 */
using System;

namespace Privenex.DAO.Seguimiento
{
    public class CopyProgressEventArgs : EventArgs
    {
        #region Properties

        private long _totalFileSize;
        public long TotalFileSize
        {
            get { return _totalFileSize; }
        }

        private long _totalBytesTransferred;
        public long TotalBytesTransferred
        {
            get { return _totalBytesTransferred; }
        }

        /// <summary>
        /// This is the only writable member, and setting it has effect only if the code raising the
        /// event reads it back after handlers return.
        /// </summary>
        private bool _cancel = false;
        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }

        #endregion

        public CopyProgressEventArgs(long totalFileSize, long totalBytesTransferred)
        {
            _totalFileSize = totalFileSize;
            _totalBytesTransferred = totalBytesTransferred;
        }
    }
}
