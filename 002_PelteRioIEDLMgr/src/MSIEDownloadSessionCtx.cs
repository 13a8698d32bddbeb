/*
 * Per-download context that joins a manager, a session and a native CBindStatusCallback pointer.
 * SetSession attaches the session and points it back here. The internal On* methods then relay
 * events to it and drop them while no session is set. Abort forwards to the native pointer or
 * reports failure, and both Dispose paths end in ReleaseCBindStatuscallback.
 */
using System;
using System.Runtime.InteropServices;

namespace PelteRio.IE.DLMgr {

    public partial class MSIEDownloadSessionCtx : IDisposable {

        /// <summary>
        /// The standard COM HRESULT E_FAIL. The unchecked cast lets the 0x80004005 literal become a
        /// negative int instead of failing to compile.
        /// </summary>
        private const int E_FAIL = unchecked((int)0x80004005);

        MSIEDownloadManager m_mgr;
        MSIEDownloadSession m_session;
        unsafe CBindStatusCallback* m_pBSCB;
        string m_mdName;

        internal void SetSession(MSIEDownloadSession session) {
            m_session = session;

            // A null session is accepted, and every event relay then becomes a no-op.
            if ( null != m_session ) {
                // The back-link makes the session's DownloadSessionCtx return this context and
                // fires its OnSetCtx hook.
                m_session.SetCtx(this);
            }
        }

        internal void SetMonikerDisplayName(string name) {
            m_mdName = name;
        }

        internal void OnStartBinding() {
            if (null != m_session) {
                m_session.OnStartBinding();
            }
        }

        internal void OnProgress(uint ulProgress, uint ulProgressMax,
        uint ulStatusCode, string statusText) {
            if (null != m_session) {
                m_session.OnProgress(ulProgress, 
                    ulProgressMax, ulStatusCode, statusText);
            }
        }

        internal void OnReadData(byte[] readData) {
            if (null != m_session) {
                m_session.OnReadData(readData);
            }
        }

        internal void OnStopBinding(int hrStatus, string szError) {
            if (null != m_session) {
                m_session.OnStopBinding(hrStatus, szError);
            }
        }

        private void Destroy() {
            ReleaseCBindStatuscallback();
        }

        public string MonikerDisplayName {
            get {
                return m_mdName;
            }
        }
        
        public MSIEDownloadManager DownloadManager {
            get {
                return m_mgr;
            }
        }

        public MSIEDownloadSession DownloadSession {
            get {
                return m_session;
            }
        }

        /// <summary>
        /// Returns whatever Module1.Abort reports for the native pointer, or E_FAIL while that
        /// pointer is null.
        /// </summary>
        public unsafe int Abort() {
            if (null != m_pBSCB) {
                return Module1.Abort(m_pBSCB);
            }

            return E_FAIL;
        }

        /// <summary>
        /// Both branches reach ReleaseCBindStatuscallback, the true branch by way of Destroy.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing) {
            if (disposing) {
                Destroy();
            } else {
                ReleaseCBindStatuscallback();
            }
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
