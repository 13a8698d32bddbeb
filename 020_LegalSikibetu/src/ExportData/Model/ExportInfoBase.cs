/*
 * Holds the string fields of the info file that accompanies an exported form. Create and Import
 * hand the whole object to ExportUtil, which maps the fields by IExportInfo property name.
 * Concrete types implement Load by reading their source file, calling SetFileInfo, and then
 * filling the name, applicant and count.
 */
using System;
using System.IO;

using Legal.Sikibetu.Util.Private;

namespace Legal.Sikibetu.ExportData.Model
{
    /// <summary>
    /// 提供様式・権利者特定情報の情報プロパティの共通部分（情報ファイル info.xml の読み書きと、ファイル名の日時）
    /// </summary>
    public abstract class ExportInfoBase : IExportInfo
    {
        public string KeyPairPublicKey { get; set; }
        public string KeyPairPrivateKey { get; set; }
        public string KankeiYoshikiKubun { get; set; }
        public string ShoriJokyoKubun { get; set; }
        public string Kemmei { get; set; }
        public string ShomeiUmuFlag { get; set; }
        public string SakuseiNichiji { get; set; }
        public string SaishuKoshinNichiji { get; set; }
        public string ShinseishaShimei { get; set; }
        public string ShinseishaJusho { get; set; }
        public string BukkenKensu { get; set; }
        public string SrcFileName { get; set; }
        public string SrcFilePath { get; set; }
        public string StyleSheetFileName { get; set; }
        public string StyleSheetFilePath { get; set; }

        /// <summary>
        /// 実体ファイルと表示スタイルシートを指定して読み込む
        /// </summary>
        public abstract void Load(string filepath, string sspath);

        /// <summary>
        /// 情報ファイルを書き出す
        /// </summary>
        public void Create(string filepath)
        {
            ExportUtil.CreateInfoXML(this, filepath);
        }

        /// <summary>
        /// 情報ファイルを読み込む
        /// </summary>
        public void Import(string filepath)
        {
            ExportUtil.ImportInfoXML(this, filepath);
        }

        /// <summary>
        /// 区分、ファイルのパスと名前、作成・最終更新日時（ファイル名の "_" に続く14桁の日時）を設定します。鍵ペアは持ちません。
        /// </summary>
        protected void SetFileInfo(string filepath, string sspath, string kubun, bool signed)
        {
            KankeiYoshikiKubun = kubun;
            // The processing status is fixed to "4" for every file set here, and both key fields
            // are cleared.
            ShoriJokyoKubun = "4";
            SrcFilePath = filepath;
            SrcFileName = Path.GetFileName(filepath);
            StyleSheetFilePath = sspath;
            StyleSheetFileName = Path.GetFileName(sspath);
            KeyPairPublicKey = string.Empty;
            KeyPairPrivateKey = string.Empty;
            ShomeiUmuFlag = signed ? "1" : "0";

            // The text after the first underscore is taken. With no underscore, IndexOf gives -1
            // and the whole name is used. For offerform_ plus a 14-digit stamp plus _001.xml, the
            // first 14 characters are that stamp.
            string fn = SrcFileName.Substring(SrcFileName.IndexOf("_") + 1);
            if (fn.Length < 14)
            {
                // Shorter text falls back to a stamp formatted from a default DateTime.
                fn = SikibetuUtil.GetDateTimeStrDateAndTime(new DateTime());
            }
            SakuseiNichiji = SikibetuUtil.DateStrToNormalDateFormat(fn.Substring(0, 14));
            // The last-updated time starts equal to the created time.
            SaishuKoshinNichiji = SakuseiNichiji;
        }
    }
}
