/*
 * Signs a file on disk. It loads the file into an SdsDIGSignatureDoc, signs it with the given key
 * pair token, and saves it.
 */
using Legal.FENROBEX.Tokinet.DataModel;
using Legal.Security.Crypto;

namespace Legal.Sikibetu.Teikyou.DataModel
{
    // ファイルへの署名
    class SignFile
    {
        public long Sign(string filepath, IPkiKeyPairToken kpToken)
        {
            try
            {
                // 読み込み
                SdsDIGSignatureDoc doc = new SdsDIGSignatureDoc();
                doc.Load(filepath);

                // 署名
                doc.Sign(kpToken);

                // 保存
                doc.Save();

                return 0;
            }
            catch
            {
                // Any exception from loading, signing or saving is swallowed and reported as -1,
                // so the caller cannot tell which step failed.
                return -1;
            }
        }
    }
}
