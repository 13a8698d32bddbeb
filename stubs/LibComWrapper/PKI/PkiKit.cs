// Stand-in for the PKI middleware's kit object (Legal.LibComWrapper.PKI.PkiKit) and its certificate viewer.
// The middleware talks to an IC card, a device: no card is ever present here, so selecting a card token and
// running a card command answer that no card is present, and the certificate viewer shows nothing.
using System;

namespace Legal.LibComWrapper.PKI
{
    /// <summary>
    /// PKIミドルウェアの入口（ICカードは常に未挿入）
    /// </summary>
    public class PkiKit : IDisposable
    {
        internal const string NoCardMessage = "ICカードが見つかりません。ICカードとカードリーダを確認してください。";

        /// <summary>
        /// 呼ぶたびに新しいラッパを返す（using で破棄されてもよい）
        /// </summary>
        public static PkiKit Instance
        {
            get { return new PkiKit(); }
        }

        /// <summary>
        /// ICカードの署名鍵を選ばせる。カードが無いので常に例外。
        /// </summary>
        public PkiKeyPairToken selectKeyPairToken(string keyUsage, IntPtr hParentWnd)
        {
            throw new InvalidOperationException(NoCardMessage);
        }

        /// <summary>
        /// ミドルウェアのコマンドを実行する。どのコマンドもカードを使うので常に例外。
        /// </summary>
        public void doPkiKitCmd(string cmdName, NVStrBagSeq args, IntPtr hParentWnd)
        {
            throw new InvalidOperationException(NoCardMessage);
        }

        public PkiCertViewDialog createCertViewDialog()
        {
            return new PkiCertViewDialog();
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// 証明書表示ダイアログ（何も表示しない）
    /// </summary>
    public class PkiCertViewDialog : IDisposable
    {
        private PkiX509Cert _cert;

        public void setX509Cert(PkiX509Cert cert, PkiX509CertArray extraCerts)
        {
            _cert = cert;
        }

        public void showModal(IntPtr hParentWnd)
        {
        }

        public void Dispose()
        {
        }
    }
}
