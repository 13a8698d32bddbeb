/*
 * Writes and reads the info file by reflecting over the properties declared on IExportInfo, so a
 * property added there becomes an element without changes here. Zip files are unpacked through
 * ZipUtil.
 */
using System.Reflection;
using System.Xml;

using Legal.Util.Zip;

namespace Legal.Sikibetu.ExportData.Model
{
    /// <summary>
    /// 送信データの情報ファイル（info.xml）の読み書きと zip の展開
    /// </summary>
    public static class ExportUtil
    {
        /// <summary>
        /// 情報ファイルを書き出します。ルート info の下に IExportInfo の項目ごとの要素を置きます。
        /// </summary>
        public static void CreateInfoXML(IExportInfo info, string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement root = doc.CreateElement("info");
            doc.AppendChild(root);
            // IExportInfo properties must be strings for the cast. Null values are written as
            // empty elements under the info root.
            foreach (PropertyInfo p in typeof(IExportInfo).GetProperties())
            {
                root.AppendChild(doc.CreateElement(p.Name)).InnerText = (string)p.GetValue(info, null) ?? string.Empty;
            }
            doc.Save(path);
        }

        /// <summary>
        /// 情報ファイルを読み込みます。ファイルにない項目は変わりません。
        /// </summary>
        public static void ImportInfoXML(IExportInfo info, string path)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs or entities referenced by the file are not fetched
            // while loading.
            doc.XmlResolver = null;
            doc.Load(path);
            foreach (PropertyInfo p in typeof(IExportInfo).GetProperties())
            {
                XmlNode node = doc.SelectSingleNode("info/" + p.Name);
                // Absent elements leave the property as it was, so Import layers over values
                // already set.
                if (node != null)
                {
                    p.SetValue(info, node.InnerText, null);
                }
            }
        }

        /// <summary>
        /// zip をフォルダに展開します（ファイル名は CP932）。
        /// </summary>
        public static void UnZip(string zippath, string dir)
        {
            ZipUtil.ExtractZipAll(zippath, dir);
        }
    }
}
