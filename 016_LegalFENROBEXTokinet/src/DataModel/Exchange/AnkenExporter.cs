/*
 * Bundles several case folders into one output zip. Callers add folder paths and set the output
 * path, then Run validates and numbers the items and has an AnkenItemExporter write one zip per
 * item into the ZipWorkDirTransaction work directory. It then writes an export.xml index beside
 * those zips and packs the whole directory into the output path. AnkenExporter forwards everything
 * to a private AnkenExportCtx, which owns the item list and output path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Legal.Tokinet.Exchanger.DataModel.Exchange;
using System.Xml.Linq;

namespace Legal.FENROBEX.Tokinet.DataModel.Exchange
{
    #region AnkenExporter

    /// <summary>
    /// 1つのExport.zipファイルにAnkenフォルダを取りまとめるためのクラス
    /// </summary>
    public class AnkenExporter
    {
        AnkenExportCtx _ctx = new AnkenExportCtx();

        private AnkenExportCtx Ctx { get { return this._ctx; } }

        /// <summary>
        /// 処理を実行
        /// </summary>
        public void Run()
        {
            // Validation and numbering happen before the work directory is opened. A missing
            // output path or an empty item list therefore throws before any file is written, and
            // each item has its zip name before the loop reads it.
            Ctx.Prepare();
            using (ZipWorkDirTransaction ztr = new ZipWorkDirTransaction())
            {
                AnkenItemExporter exporter;
                foreach (ExportAnkenItem eai in Ctx.GetExportAnkenItems())
                {
                    exporter = new AnkenItemExporter();
                    exporter.AnkenItem = eai;
                    // Each item's zip goes straight into the work directory under the name Prepare
                    // gave it, for example 001Export.zip for the first item.
                    exporter.OutputZipPath = Path.Combine(ztr.WorkDirPath, eai.ZipFileName);
                    exporter.Run();
                }
                {
                    // export.xml is written only after every item exporter has run, into the same
                    // directory, so it is packed into the output zip next to the item zips.
                    string xpath = Path.Combine(ztr.WorkDirPath, "export.xml");
                    this.SaveExportXml(xpath);
                    ztr.ToZipFile(this.Ctx.OutputZipPath);
                }
            }
        }

        /// <summary>
        /// 出力Zipファイルの情報を記載したexport.xmlファイルを保存します。
        /// </summary>
        /// <param name="expXmlPath"></param>
        private void SaveExportXml(string expXmlPath)
        {
            // Builds the index: an empty version element, a fixed data-kind value, then one 申請データ
            // element per item, in list order, holding its zip name, 申請番号 and 手続ID as they stand
            // when this runs.
            XElement root = new XElement("export");
            root.Add(new XElement("バージョン"));
            root.Add(new XElement("データ種類", "申請データ"));
            XElement details;
            foreach (ExportAnkenItem eai in Ctx.GetExportAnkenItems())
            {
                details = new XElement("申請データ");
                details.Add(new XElement("ファイル名", eai.ZipFileName));
                details.Add(new XElement("申請番号", eai.ShinseiBango));
                details.Add(new XElement("手続ID", eai.TetsuzukiID));
                root.Add(details);
            }
            root.Save(expXmlPath);
        }

        #region Properties

        /// <summary>
        /// 1つのZipファイルに保存する案件フォルダを追加する
        /// </summary>
        /// <param name="ankenFolderPath">ZIPに格納する案件フォルダパス</param>
        /// <param name="kemmei">ZIPに格納する案件に対応する件名.txtファイルの内容</param>
        public void AddExportAnkenItem(string ankenFolderPath, string kemmei)
        {
            this.Ctx.AddItem(ankenFolderPath, kemmei);
        }

        /// <summary>
        /// 出力Zipファイルの絶対パスを指定
        /// </summary>
        public string OutputZipPath
        {
            get { return Ctx.OutputZipPath; }
            set { Ctx.OutputZipPath = value; }
        }
        #endregion
    }
    #endregion

    #region AnkenExportCtx
    class AnkenExportCtx
    {
        List<ExportAnkenItem> _items = new List<ExportAnkenItem>();

        public int ExportAnkenItemCount
        {
            get { return _items.Count; }
        }

        public ExportAnkenItem AddItem(string ankenFolderPath, string kemmei)
        {
            // A null or empty folder path is rejected. kemmei is stored as given, and duplicate
            // paths are not checked.
            if (string.IsNullOrEmpty(ankenFolderPath))
            {
                throw new ArgumentNullException("ankenFolderPathが設定されていません");
            }
            ExportAnkenItem eai = new ExportAnkenItem();
            eai.AnkenFolderPath = ankenFolderPath;
            eai.Kemmei = kemmei;
            this._items.Add(eai);
            return eai;
        }

        /// <summary>
        /// Returns a new array over the same item objects, so the numbering Prepare sets on the
        /// list's items shows through it.
        /// </summary>
        public ExportAnkenItem[] GetExportAnkenItems()
        {
            return this._items.ToArray();
        }


        public string OutputZipPath { get; set; }

        public void Prepare()
        {
            if (string.IsNullOrEmpty(this.OutputZipPath))
            {
                throw new ArgumentNullException("出力ZIPファイルが指定されていません");
            }
            if (this.ExportAnkenItemCount < 1)
            {
                throw new ArgumentException("Exportする案件が指定されていません");
            }
            // Numbering restarts at 1 on every Prepare call and follows the order in which items
            // were added.
            int i = 0;
            foreach (ExportAnkenItem eai in this._items)
            {
                i++;
                eai.SetNoAndZipFileName(i);
            }
        }
    }
    #endregion

    class ExportAnkenItem
    {
        /// <summary>
        /// The values -1 and an empty name mark an item that Prepare has not numbered yet.
        /// </summary>
        int _no = -1;
        string _zfname = string.Empty;

        public string AnkenFolderPath { get; set; }

        public string Kemmei { get; set; }

        public void SetNoAndZipFileName(int no)
        {
            const string KEMMEI_DUMMY = "Export";

            this._no = no;
            // D3 pads the number to at least three digits, so 1 gives 001Export.zip and 1000 gives
            // 1000Export.zip.
            _zfname = string.Format("{0:D3}{1:0,60}.zip", no, KEMMEI_DUMMY);
        }

        public int No { get { return this._no; } }

        public string ZipFileName { get { return this._zfname; } }

        public string ShinseiBango { get; set; }

        public string TetsuzukiID { get; set; }
    }
}
