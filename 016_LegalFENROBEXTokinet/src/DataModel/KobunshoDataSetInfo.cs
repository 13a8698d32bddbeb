/*
 * Records a directory that must contain an XML file named after the directory itself. It keeps the
 * directory's leaf name, that file's name and a flat list of every file beneath it as
 * slash-separated relative paths. CreateFromDirectory checks the layout before building anything,
 * then fills the list through the recursive BuildFileList. SetXElementValues and GetXElementValues
 * carry the same three values from and into XML elements, with the list stored as one CSV string,
 * and MakeClone copies them into an independent instance.
 */
using System;
using System.Linq;
using System.IO;
using System.Xml.Linq;
using Legal.Util.LXml;

namespace Legal.FENROBEX.Tokinet.DataModel
{
    public class KobunshoDataSetInfo
    {
        /// <summary>
        /// Relative paths in walk order, where a folder's own files come before the contents of its
        /// subfolders. The list also holds the XML file checked by CreateFromDirectory, stored at
        /// top level under its bare name.
        /// </summary>
        StringListEx _files = new StringListEx();

        private string _dirName;
        private string _kagamiBunshoFileName;

        /// <summary>
        /// Only the leaf of dirPath names the expected file, so C:\work\Case1 must contain
        /// Case1.xml and DirectoryName becomes Case1. Each failed check throws before an instance
        /// is made.
        /// </summary>
        public static KobunshoDataSetInfo CreateFromDirectory(string dirPath)
        {
            if (string.IsNullOrEmpty(dirPath))
                throw new ArgumentNullException("dirName");

            if (!Directory.Exists(dirPath))
                throw new DirectoryNotFoundException("" + dirPath + "がありません");

            string tgtDirName = Path.GetFileName(dirPath);
            string kagami = tgtDirName + ".xml";
            string kagamiBunshoPath = Path.Combine(dirPath, kagami);

            if (!File.Exists(kagamiBunshoPath))
                throw new FileNotFoundException("鑑文書(" + kagamiBunshoPath + ")がありません");

            KobunshoDataSetInfo inst = new KobunshoDataSetInfo();
            inst._dirName = tgtDirName;
            inst._kagamiBunshoFileName = kagami;
            // An empty relPath marks the top level, so files found there are stored without a
            // prefix.
            inst.BuildFileList(dirPath, string.Empty);
            return inst;
        }

        public string DirectoryName
        {
            get { return _dirName; }
        }

        public string KagamiBunshoFileName
        {
            get { return _kagamiBunshoFileName; }
        }

        public string[] GetFiles()
        {
            return _files.ToArray();
        }

        #region persistance
        public void SetXElementValues(System.Xml.Linq.XElement src)
        {
            _dirName = src.GetStringValue("DirectoryName");
            _kagamiBunshoFileName = src.GetStringValue("KagamiBunshoFileName");
            _files.ResetFromCSVString(src.GetStringValue("Files"));
        }

        public object[] GetXElementValues()
        {
            object[] ret = new object[3];
            ret[0] = new XElement("DirectoryName", _dirName);
            ret[1] = new XElement("KagamiBunshoFileName", _kagamiBunshoFileName);
            // The whole file list goes into one CSV text value, which SetXElementValues splits
            // back through ResetFromCSVString.
            ret[2] = new XElement("Files", _files.ToCSVString());
            return ret;
        }

        public KobunshoDataSetInfo MakeClone()
        {
            KobunshoDataSetInfo inst = new KobunshoDataSetInfo();
            inst._dirName = this._dirName;
            inst._kagamiBunshoFileName = this._kagamiBunshoFileName;
            // Entries are added one by one into the new instance's own list, so later changes to
            // either list leave the other unchanged.
            foreach (string item in this._files)
            {
                inst._files.Add(item);
            }
            return inst;
        }

        #endregion

        #region private methods

        /// <summary>
        /// Depth-first: the current folder's files are added, then each subfolder is walked with
        /// its name appended, so Case1\img\p1.jpg is stored as img/p1.jpg.
        /// </summary>
        private void BuildFileList(string dirPath, string relPath)
        {
            //file
            string[] files = Directory.GetFiles(dirPath);
            foreach (string f in files)
            {
                string itemName = Path.GetFileName(f);
                string relName = itemName;
                if (!string.IsNullOrEmpty(relPath))
                {
                    // A forward slash joins the parts whatever the platform's separator is.
                    relName = relPath + "/" + itemName;
                }
                _files.Add(relName);
            }

            //dir
            string[] dirs = Directory.GetDirectories(dirPath);
            foreach (string d in dirs)
            {
                string dirName = Path.GetFileName(d);
                string relName;

                //相対名
                relName = dirName;
                if (!string.IsNullOrEmpty(relPath))
                {
                    relName = relPath + "/" + dirName;
                }

                BuildFileList(d, relName);
            }
        }
        #endregion
    }
}
