/*
 * Managed download manager that holds a native CDLMgr pointer, which the constructor sets to null.
 * Its virtual hooks produce the MSIEDownloadSession objects and filter sessions by display name.
 * Both Dispose paths end in ReleaseDownloadManager.
 */
using System;
using System.Runtime.InteropServices;

namespace PelteRio.IE.DLMgr {

    public interface IMSIEDownloadManager {
        IntPtr GetAddRefIDownloadManagerPtr();
    }

    public partial class MSIEDownloadManager : IMSIEDownloadManager, IDisposable {

        private unsafe CDLMgr* m_pDLMgr;

        /// <summary>
        /// Protected, so only subclasses or members of this class can create an instance.
        /// </summary>
        protected unsafe MSIEDownloadManager() {
            m_pDLMgr = null;
        }

        private void Destroy() {
            ReleaseDownloadManager();
        }

        /// <summary>
        /// Override this to return a subclass of MSIEDownloadSession whose callbacks handle the
        /// download events.
        /// </summary>
        public virtual MSIEDownloadSession CreateNewSessionInstance() {
            return new MSIEDownloadSession();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool CanStartDownloadSession(string strDName) {
            // The default accepts every display name, so only an override can return false.
            return true;     
        }

        /// <summary>
        /// The true branch reaches ReleaseDownloadManager through Destroy, and the false branch
        /// calls it directly.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing) {
            if (disposing) {
                Destroy();
            } else {
                ReleaseDownloadManager();
            }
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
