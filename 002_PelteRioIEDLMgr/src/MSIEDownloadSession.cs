/*
 * Base event sink for one download. The context links itself in through SetCtx and then relays the
 * binding start, progress, data and stop events to virtual methods whose default bodies do
 * nothing.
 */
namespace PelteRio.IE.DLMgr {
    public class MSIEDownloadSession {

        private MSIEDownloadSessionCtx m_ctx;

        internal void SetCtx(MSIEDownloadSessionCtx ctx) {
            m_ctx = ctx;
            // Runs after m_ctx is assigned, so overrides can already read DownloadSessionCtx.
            OnSetCtx();
        }

        protected virtual void OnSetCtx() {
        }

        public virtual void OnStartBinding() {
        }

        public virtual void OnProgress(uint ulProgress, uint ulProgressMax,
            uint ulStatusCode, string statusText) {
        }

        public virtual void OnReadData(byte[] readData) {
        }

        public virtual void OnStopBinding(int hrStatus, string szError) {
        }

        public MSIEDownloadSessionCtx DownloadSessionCtx {
            get {
                return m_ctx;
            }
        }
    }
}
