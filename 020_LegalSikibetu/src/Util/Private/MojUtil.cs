/*
 * Wraps TokiShikibetsuJohoUtil.Decrypt behind a lazily created shared instance and offers two
 * variants that differ only in how a failure is reported.
 */
using Moj.Tokinet.Common.TokiShikibetsuJoho;
using System.Windows;

namespace Legal.Sikibetu.Util.Private
{
    internal class MojUtil
    {
        /// <summary>
        /// シングルトンパターンのインスタンス
        /// </summary>
        private static MojUtil _Instance = null;
        public static MojUtil Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new MojUtil();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// Returns the text decrypted with the private key and passphrase; when either of the two
        /// library exceptions is caught, it shows a message box and returns an empty string. Other
        /// exceptions propagate to the caller.
        /// </summary>
        public string DecryptTokiShikibetsuJoho(string privatekey, string passphrase, string encryptedtokishikibetsujoho)
        {
            // 復号処理
            try
            {
                return TokiShikibetsuJohoUtil.Decrypt(privatekey, passphrase, encryptedtokishikibetsujoho);
            }
            catch (DecryptedTokiShikibetsuJohoException ex)
            {
                MessageBox.Show("秘密鍵を復号化中にエラーが発生しました（パスフレーズ誤りなど）");
            }
            catch (DecryptedPrivateKeyException ex)
            {
                MessageBox.Show("登記識別情報を復号化中にエラーが発生しました（秘密鍵誤りなど）");
            }
            return string.Empty;
        }

        /// <summary>
        /// Runs the same decryption without any UI. errMsg is cleared first and is set to a message
        /// when one of the two exceptions is caught; an empty result then means failure.
        /// </summary>
        public string DecryptTokiShikibetsuJoho2(string privatekey, string passphrase, string encryptedtokishikibetsujoho, ref string errMsg)
        {
            errMsg = string.Empty;
            // 復号処理
            try
            {
                return TokiShikibetsuJohoUtil.Decrypt(privatekey, passphrase, encryptedtokishikibetsujoho);
            }
            catch (DecryptedTokiShikibetsuJohoException ex)
            {
                errMsg = "秘密鍵を復号化中にエラーが発生しました（パスフレーズ誤りなど）";
            }
            catch (DecryptedPrivateKeyException ex)
            {
                errMsg = "登記識別情報を復号化中にエラーが発生しました（秘密鍵誤りなど）";
            }
            return string.Empty;
        }
    }
}
