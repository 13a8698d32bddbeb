/*
 * Holds the print options for case documents, starting from constructor defaults, and stores them
 * as a small XML file. GetOptionFile returns the configured path, and first moves any file left in
 * the user's temp folder to that path. Load and Save wrap a private reader and writer that use the
 * same element layout, so a saved file loads back to the same values.
 */
using System;
using System.Linq;
using System.IO;
using Legal.G2Bridge.G2ENV;
using Legal.Util.IO;
using System.Xml.Linq;
using Legal.Util.LXml;

namespace Legal.G2Bridge.Tokinet.DataModel.Anken
{
    public class AnkenOption
    {
        /// <summary>
        /// Loading overwrites only the values it finds, so these defaults stay when the file or a
        /// section is missing or cannot be parsed.
        /// </summary>
        public AnkenOption()
        {
            this.PrintKensyouNaiyou = true;
            this.PrintFooter = true;
            this.LargeFont = false;
            this.PrintSyoruis = false;
        }
        public bool PrintKensyouNaiyou { set; get; }

        /// <summary>
        /// フッターを表示／印刷する
        /// </summary>
        public bool PrintFooter { set; get; }

        /// <summary>
        /// 文字サイズ特大
        /// </summary>
        public bool LargeFont { set; get; }

        public bool PrintSyoruis { set; get; }
        #region ファイル
        /// <summary>
        /// 設定ファイルのパス
        /// </summary>
        public static string GetOptionFile()
        {
            string optionFilePath = G2ConnectionPath.AnkenSetttingFilePath;
            // The move runs only while the configured file is absent. The temp copy is loaded,
            // saved to the configured path and deleted, and its folder is removed once it holds no
            // other files.
            if (!File.Exists(optionFilePath))
            {
                string rpath = Path.Combine(Path.GetTempPath(), @"Legal\TokinetAnken\Option.xml");
                if (File.Exists(rpath))
                {
                    AnkenOption option = new AnkenOption();
                    option.Load(rpath);
                    option.Save(optionFilePath);

                    File.Delete(rpath);
                    string dir = Path.GetDirectoryName(rpath);
                    if (Directory.GetFiles(dir).Count() == 0)
                    {
                        Directory.Delete(dir);
                    }
                }
            }
            return optionFilePath;
        }

        public void Load(string file)
        {
            // A missing file leaves every property unchanged.
            if (File.Exists(file))
            {
                using (StreamReader reader = new StreamReader(file))
                {
                    LoadFromTextReader(reader);
                }
            }
        }

        public void Save(string file)
        {
            using (TextWriter wr = new StreamWriter(IOUtils.GetOutputStream(file)))
            {
                SaveToTextWriter(wr);
            }
        }

        #endregion

        #region Read/Write

        private void LoadFromTextReader(TextReader textreader)
        {
            // Any parse or read error is swallowed. Values set before the failure stay set, and
            // the others keep their current values.
            try
            {
                XDocument xDoc = XDocument.Load(textreader);
                if (xDoc.Root == null)
                {
                    return;
                }

                XElement xKobunsho = xDoc.Root.Element("Kobunsho");
                if (xKobunsho != null)
                {
                    // Each call passes the same default that the constructor gives that property.
                    this.PrintKensyouNaiyou = xKobunsho.GetBoolValue("PrintKensyouNaiyou", true);
                }

                XElement xHtmlPrint = xDoc.Root.Element("HtmlPrint");
                if (xHtmlPrint != null)
                {
                    this.PrintFooter = xHtmlPrint.GetBoolValue("PrintFooter", true);
                    this.LargeFont = xHtmlPrint.GetBoolValue("LargeFont", false);
                    this.PrintSyoruis = xHtmlPrint.GetBoolValue("PrintSyoruis", false);
                }
            }
            catch
            {
            }
        }

        private void SaveToTextWriter(TextWriter outputWriter)
        {
            // Writes the layout that LoadFromTextReader expects: an AnkenOption root,
            // PrintKensyouNaiyou under Kobunsho, and the other three flags under HtmlPrint.
            XElement xRoot = new XElement("AnkenOption",
                new XElement("Kobunsho", new XElement("PrintKensyouNaiyou", this.PrintKensyouNaiyou)),
                new XElement("HtmlPrint", 
                    new XElement("PrintFooter", this.PrintFooter),
                    new XElement("LargeFont", this.LargeFont),
                    new XElement("PrintSyoruis", this.PrintSyoruis)));

            xRoot.Save(outputWriter);
        }

        #endregion
    }

}
