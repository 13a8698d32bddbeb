/*
 * Collects a list of ExportYousikiJouhou entries, each with a version and data kind, and writes
 * them to an XML file or reads them from one. As entries are added, SetYousikiJouhou links entries
 * whose YousikiKubun is "2" or "3". Create writes each link as a 関連通番 element. Import rebuilds
 * entries from such a file but reads back only the file name and YousikiKubun, not the link. It
 * appends them to whatever the list already holds.
 */
using System;
using System.Collections.Generic;

using System.Xml;


namespace Legal.Sikibetu.ExportData.Model
{
    public class ExportExportCtx
    {
        private List<IExportYousikiJouhou> _YousikiList = new List<IExportYousikiJouhou>();

        public string Version
        {
            get;
            set;
        }
        public string Syurui
        {
            get;
            set;
        }
        /// <summary>
        /// Recreates the list if the field was ever null; the other members use the field directly.
        /// </summary>
        public List<IExportYousikiJouhou> YousikiList
        {
            get
            {
                if (_YousikiList == null)
                {
                    _YousikiList = new List<IExportYousikiJouhou>();
                }
                return _YousikiList;
            }
        }
        /// <summary>
        /// Links a new YousikiKubun 2 or 3 entry with each earlier unlinked 2 or 3 entry that has
        /// the same TimeStampByFileName. Each one's KanrenTsuban is set to the other's Tsuban. Once
        /// yo is linked it no longer matches, so it pairs at most once. Example: A (kubun 2, Tsuban
        /// 1), then B (kubun 3, Tsuban 2), same stamp, gives A.KanrenTsuban 2 and B.KanrenTsuban 1.
        /// </summary>
        public void SetYousikiJouhou(IExportYousikiJouhou yousiki)
        {
            // The argument is read through this cast, so it is expected to be an
            // ExportYousikiJouhou.
            ExportYousikiJouhou yo = yousiki as ExportYousikiJouhou;
            if (yo.YousikiKubun == "2" || yo.YousikiKubun == "3")
            {
                foreach (ExportYousikiJouhou cur in _YousikiList)
                {
                    if (cur.YousikiKubun == "2" || cur.YousikiKubun == "3")
                    {
                        // 通番がからであれば同一ファイル
                        if (string.IsNullOrEmpty(yo.KanrenTsuban) &&
                            string.IsNullOrEmpty(cur.KanrenTsuban) &&
                            cur.TimeStampByFileName == yo.TimeStampByFileName)
                        {
                            cur.KanrenTsuban = yo.Tsuban;
                            yo.KanrenTsuban = cur.Tsuban;
                        }
                    }
                }
            }
            // Every entry is added, linked or not, in call order.
            _YousikiList.Add(yousiki);
        }
        /// <summary>
        /// XMLを作成する
        /// </summary>
        public void Create(string filepath)
        {
            // With no entries nothing is written, so no file is created or replaced.
            if (_YousikiList.Count == 0)
            {
                return;
            }
            XmlDocument doc = new XmlDocument();

            XmlNode top = doc.AppendChild(doc.CreateElement("export"));
            XmlNode node;

            node = top.AppendChild(doc.CreateElement("バージョン"));
            node.InnerText = Version;
            node = top.AppendChild(doc.CreateElement("データ種類"));
            if (string.IsNullOrEmpty(Syurui))
            {
                // The default is stored back into Syurui as well as written to the file.
                Syurui = "登記識別関係様式";
            }
            node.InnerText = Syurui;

            foreach (ExportYousikiJouhou yo in _YousikiList)
            {
                XmlNode yosnode = top.AppendChild(doc.CreateElement("登記識別関係様式"));
                node = yosnode.AppendChild(doc.CreateElement("ファイル名"));
                node.InnerText = yo.FileName;
                node = yosnode.AppendChild(doc.CreateElement("関係様式区分"));
                node.InnerText = yo.YousikiKubun;
                if (!string.IsNullOrEmpty(yo.KanrenTsuban))
                {
                    node = yosnode.AppendChild(doc.CreateElement("関連通番"));
                    node.InnerText = yo.KanrenTsuban;
                }
            }
            doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.Save(filepath);
        }
        /// <summary>
        /// XMLをインポート
        /// </summary>
        public void Import(string filepath)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(filepath);
            if (doc == null)
            {
                return;
            }

            if (doc.GetElementsByTagName("バージョン").Count > 0)
            {
                Version = doc.GetElementsByTagName("バージョン")[0].InnerText;
            }
            if (doc.GetElementsByTagName("データ種類").Count > 0)
            {
                Syurui = doc.GetElementsByTagName("データ種類")[0].InnerText;
            }
            // Imported entries do not go through SetYousikiJouhou, so no linking is redone.
            foreach (XmlElement yosnode in doc.GetElementsByTagName("登記識別関係様式"))
            {
                ExportYousikiJouhou yo = new ExportYousikiJouhou();
                if (yosnode.GetElementsByTagName("ファイル名").Count > 0)
                {
                    yo.FileName = yosnode.GetElementsByTagName("ファイル名")[0].InnerText;
                }
                if (yosnode.GetElementsByTagName("関係様式区分").Count > 0)
                {
                    yo.YousikiKubun = yosnode.GetElementsByTagName("関係様式区分")[0].InnerText;
                }
                _YousikiList.Add(yo);
            }
        }
    }

    public interface IExportExport
    {
        string Version { get; set; }
        string Syurui { get; set; }

        /// <summary>
        /// XMLを作成する
        /// </summary>
        void Create(string filepath);
    }
}
