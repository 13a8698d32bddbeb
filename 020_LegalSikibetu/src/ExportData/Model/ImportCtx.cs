/*
 * Imports the first zip found in a session folder through the shared ImportUtil instance, which
 * extracts form XML files into an ExtSyorui subfolder, then records their file names as the Result
 * of SikibetuSession.xml. Init must run before Import, because Import reads the folder and
 * document set ID that Init stores.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Legal.Sikibetu.KeyPair;
using Legal.Sikibetu.Util.Private;

namespace Legal.Sikibetu.ExportData.Model
{
    public class ImportCtx
    {
        private string _SessionDir = string.Empty;
        private string _ExtSyoruiDir = string.Empty;
        private string _DocsetID = string.Empty;

        public void Init(string sessiondir, string docsetid)
        {
            _SessionDir = sessiondir;
            // The ExtSyorui folder is created here so that ImportUtil can copy extracted files
            // into it.
            _ExtSyoruiDir = Path.Combine(_SessionDir, "ExtSyorui");
            if (!Directory.Exists(_ExtSyoruiDir)) Directory.CreateDirectory(_ExtSyoruiDir);
            _DocsetID = docsetid;
        }
        public long Import()
        {
            ImportUtil util = ImportUtil.Instatnce;
            util.RegisterExtSyoruiDir(_ExtSyoruiDir);
            string path = string.Empty;
            // Only the first zip returned is used; if there is none, path stays empty and that
            // empty string is passed on to ImportUtil.
            string[] files = Directory.GetFiles(_SessionDir, "*.zip");
            foreach(string f in files)
            {
                path = f;
                break;
            }
            util.Import(path, _DocsetID);
            // ExtList holds only the destination paths from this Import call, because
            // ImportUtil.Import replaces the list when it starts.
            CreateResultSession(util.ExtList);
            return 0;
        }

        /// <summary>
        /// 取り込んだ様式をセッションの Result に書きます（State と、様式ごとに ExtFile Mode="Append"、ファイル名）。
        /// セッションファイルが無ければ何もしません。
        /// </summary>
        private void CreateResultSession(List<string> extList)
        {
            string sessionpath = Path.Combine(_SessionDir, "SikibetuSession.xml");
            if (!File.Exists(sessionpath))
            {
                return;
            }
            XmlDocument xdoc = new XmlDocument();
            // A null resolver stops the loader from fetching external resources such as DTDs.
            xdoc.XmlResolver = null;
            xdoc.Load(sessionpath);
            XmlNode rnode = xdoc.SelectSingleNode("SikibetuSession");
            // Removes the existing Result element before a new one is appended.
            if (rnode.SelectSingleNode("Result") != null)
            {
                rnode.RemoveChild(rnode.SelectSingleNode("Result"));
            }
            XmlNode resnode = rnode.AppendChild(xdoc.CreateElement("Result"));
            resnode.AppendChild(xdoc.CreateElement("State")).InnerText = "1";
            XmlNode extresnode = resnode.AppendChild(xdoc.CreateElement("ResultCtx")).AppendChild(xdoc.CreateElement("ExtResult"));
            foreach (string ext in extList)
            {
                XmlElement extfile = xdoc.CreateElement("ExtFile");
                extfile.SetAttribute("Mode", "Append");
                extfile.SetAttribute("Path", string.Empty);
                extfile.InnerText = Path.GetFileName(ext);
                extresnode.AppendChild(extfile);
            }
            xdoc.Save(sessionpath);
        }
    }
}
