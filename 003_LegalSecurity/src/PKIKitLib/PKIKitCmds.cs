/*
 * Wraps a single PkiKit command so callers can open the certificate display-and-check dialog under
 * a given parent window.
 */
using System;
using Legal.LibComWrapper.PKI;

namespace Legal.Security.PKIKitLib
{
    /// <summary>
    /// よく使用される処理をとりまとめたクラス
    /// </summary>
    public static class PKIKitCmds
    {
        /// <summary>
        /// 現在の証明書とその検証状態を表示するコマンドを実行する
        /// </summary>
        public static void ShowCertificate(IntPtr hParentWnd)
        {
            PkiKit.Instance.doPkiKitCmd("電子証明書の内容と有効性を確認", null, hParentWnd);
        }
    }
}
