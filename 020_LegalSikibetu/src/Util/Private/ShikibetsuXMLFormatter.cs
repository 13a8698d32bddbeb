/*
 * A lazily created single instance that saves an XmlDocument to a file as UTF-8 without a
 * byte-order mark.
 */
using System.Xml;
using System.Text;

namespace Legal.Sikibetu.Util.Private
{
    // ------------------------------------------------
    /// <summary>
    /// 識別情報で扱うデータのXMLフォーマット作成クラス
    /// </summary>
    // ------------------------------------------------
    class ShikibetsuXMLFormatter
    {
        #region シングルトン実装
        private static ShikibetsuXMLFormatter _Instance;
        public static ShikibetsuXMLFormatter Instance
        {
            get
            {
                // Created on first access. The class has no other fields, so every instance
                // behaves the same.
                if (_Instance == null)
                {
                    _Instance = new ShikibetsuXMLFormatter();
                }
                return _Instance;
            }
        }
        #endregion
        public void CreateToFile(XmlDocument doc, string saveFilePath)
        {
            // UTF8Encoding(false) suppresses the byte-order mark. The writer creates or overwrites
            // the file, and the using block closes it even if Save throws.
            using (XmlTextWriter writer = new XmlTextWriter(saveFilePath, new UTF8Encoding(false)))
            {
                doc.Save(writer);
            }
        }
    }
}
