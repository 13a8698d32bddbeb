/*
 * Stores a key pair in the user's PKI key safe. SetKeyPair serialises the pair to a small XML
 * document, opens the safe file named by SafeFile, removes any entry whose title equals the docset
 * ID, and adds the XML as a file token named after that ID. The single instance reached through
 * Instance keeps the safe path between calls.
 */
using System;
using System.IO;
using System.Xml;

using Legal.G2Bridge.G2ENV;
using Legal.LibComWrapper.PKI;

namespace Legal.Sikibetu.KeyPair
{
    /// <summary>
    /// 鍵ペアの金庫。利用者の電子金庫（セーフファイル）の "keypair" フォルダに、文書セットIDごとの XML として保管します。
    /// </summary>
    public class KinkoUtil
    {
        private const string SafeFolderName = "keypair";

        private static KinkoUtil _Instance;

        /// <summary>
        /// シングルトン実装
        /// </summary>
        public static KinkoUtil Instance
        {
            get
            {
                // Created on first access and reused afterwards.
                if (_Instance == null)
                {
                    _Instance = new KinkoUtil();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// セーフファイルのパス。未設定ならば利用者データフォルダの Safe\keypair。
        /// </summary>
        public string SafeFile
        {
            get
            {
                // An unset or empty path is resolved from the user data folder and cached.
                // Assigning null or empty restores that default on the next read.
                if (string.IsNullOrEmpty(_SafeFile))
                {
                    _SafeFile = SymbolMap.Instance.GetEvalString(@"$(UsrDataDir)Safe\keypair");
                }
                return _SafeFile;
            }
            set
            {
                _SafeFile = value;
            }
        }
        private string _SafeFile;

        /// <summary>
        /// 鍵ペアを保管します。同じ文書セットIDの鍵ペアは置き換えます。
        /// </summary>
        public void SetKeyPair(KeyPairCtx kp)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("KeyPair");
            doc.AppendChild(root);
            // Null fields become empty elements, so the document always has all five children.
            root.AppendChild(doc.CreateElement("DocsetID")).InnerText = kp.DocsetID ?? string.Empty;
            root.AppendChild(doc.CreateElement("PublicKey")).InnerText = kp.PublicKey ?? string.Empty;
            root.AppendChild(doc.CreateElement("PrivateKey")).InnerText = kp.PrivateKey ?? string.Empty;
            root.AppendChild(doc.CreateElement("SinseisyaJuusyo")).InnerText = kp.SinseisyaJuusyo ?? string.Empty;
            root.AppendChild(doc.CreateElement("SinseisyaSimei")).InnerText = kp.SinseisyaSimei ?? string.Empty;

            string safeFile = SafeFile;
            using (PkiKeySafeMgr keysafeMgr = PkiKeySafeMgr.Instance)
            {
                // The flag passed first to openKeySafeEz is true only when the safe file does not
                // exist yet.
                bool hasFile = File.Exists(safeFile);
                using (PkiKeySafe keySafe = keysafeMgr.openKeySafeEz(!hasFile, safeFile, "KEYSAFE_USER_PLACEHOLDER", "KEYSAFE_PASSWORD_PLACEHOLDER", IntPtr.Zero))
                using (PkiKeySafeFolder keySafeFolder = keySafe.openKeySafeFolder(SafeFolderName))
                {
                    // 同じ文書セットIDの鍵ペアを削除
                    using (PkiEnumDataToken datas = keySafeFolder.getEnumDataToken())
                    {
                        for (; !datas.isEndData(); datas.nextData())
                        {
                            // Titles are compared ignoring case, so IDs that differ only in letter
                            // case replace each other.
                            if (string.Equals(datas.getNVStr("Title"), kp.DocsetID, StringComparison.OrdinalIgnoreCase))
                            {
                                using (PkiDataToken data = datas.getData())
                                {
                                    data.destroy();
                                }
                            }
                        }
                    }

                    // 文書セットIDをファイル名にして保管
                    string work = Path.Combine(Path.GetTempPath(), "Legal", Path.GetRandomFileName());
                    Directory.CreateDirectory(work);
                    string savePath = Path.Combine(work, kp.DocsetID + ".xml");
                    try
                    {
                        doc.Save(savePath);
                        keySafeFolder.addFileDataToken(savePath, IntPtr.Zero);
                    }
                    finally
                    {
                        // The temporary copy is removed whether or not adding the token succeeded.
                        Directory.Delete(work, true);
                    }
                }
            }
        }
    }
}
