/*
 * Loads an XML file into an XmlDocument with whitespace kept and the file's absolute file URI as
 * the reader's base URI. It also remembers the path, so Save can write the same document back to
 * the same file. Load must succeed before Save. Until then Document and FilePath are null and Save
 * throws InvalidOperationException.
 */
using System;
using System.IO;
using System.Xml;

namespace Legal.Util.LXml
{
    /// <summary>
    /// ファイルから読み込んだXML文書(DOM)を保持する基底クラス。
    /// 署名(XML署名)を壊さないよう空白を保持して読み込み、ファイルのURIを文書のBaseURIとして残します
    /// (分離署名の相対参照はこのBaseURIから解決されます)。
    /// </summary>
    public class LXDomDocument
    {
        private XmlDocument _document;
        private string _filePath;

        /// <summary>
        /// 読み込んだXML文書を取得します。読み込み前はnullです。
        /// </summary>
        public XmlDocument Document
        {
            get { return _document; }
        }

        /// <summary>
        /// 読み込んだファイルのパスを取得します。
        /// </summary>
        public string FilePath
        {
            get { return _filePath; }
        }

        /// <summary>
        /// ファイルからXML文書を読み込みます。
        /// </summary>
        /// <param name="path">XMLファイルのパス</param>
        public virtual void Load(string path)
        {
            var doc = new XmlDocument();
            // Without this, whitespace-only text between elements is dropped on load and would be
            // missing when Save writes the file back.
            doc.PreserveWhitespace = true;
            // GetFullPath first resolves a relative path such as "a.xml" against the current
            // directory, because the Uri constructor rejects a relative path.
            string baseUri = new Uri(Path.GetFullPath(path)).AbsoluteUri;
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var reader = new XmlTextReader(baseUri, stream))
            {
                doc.Load(reader);
            }
            // The fields are set only after doc.Load returns. A file that fails to open or parse
            // therefore leaves the previously loaded document and path in place.
            _document = doc;
            _filePath = path;
        }

        /// <summary>
        /// 読み込んだファイルへXML文書を上書き保存します。
        /// </summary>
        public virtual void Save()
        {
            if (_document == null || string.IsNullOrEmpty(_filePath))
            {
                throw new InvalidOperationException("XML文書が読み込まれていません");
            }
            // FileMode.Create truncates the existing file before writing, and FileShare.None keeps
            // other opens out until the stream is closed.
            using (var stream = new FileStream(_filePath, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                _document.Save(stream);
            }
        }
    }
}
