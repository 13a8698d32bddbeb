/*
 * Holds one entry of export.xml: the zip file name, the kubun passed in and the tsuban. Whenever
 * FileName is set, it also derives a 14-character timestamp from the name.
 */
using System;


using Legal.Util.Zip;

namespace Legal.Sikibetu.ExportData.Model
{
    // ------------------------------------------------
    /// <summary>
    /// 送信データ作成部 書式情報クラス
    /// </summary>
    // ------------------------------------------------
    public class ExportYousikiJouhou : IExportYousikiJouhou
    {
        #region メンバー変数
        private string _FileName = string.Empty;
        private string _TimeStampByFileName = string.Empty;
        #endregion
        #region プロパティ
        /// <summary>
        /// ディレクトリ配下に存在するファイル名
        /// </summary>
        public string FileName { get { return _FileName; } set { _FileName = value; 
            // Takes the 14 characters after the first underscore, so "abc_12345678901234.zip"
            // gives "12345678901234". With no underscore, IndexOf returns -1 and the scan starts
            // at index 0. If the remainder is shorter than 14 characters, Substring throws, the
            // catch swallows it, and the previous timestamp value is kept.
            try
            {
                var s = value;
                s = s.Substring(s.IndexOf("_") + 1);
                s = s.Substring(0, 14);
                _TimeStampByFileName = s;
            } catch {}
        } }
        /// <summary>
        /// 書式区分
        /// </summary>
        public string YousikiKubun { get; set; }
        /// <summary>
        /// システム内通番
        /// </summary>
        public string Tsuban { get; set; }
        /// <summary>
        /// 関連システム内通番
        /// </summary>
        public string KanrenTsuban { get; set; }
        /// <summary>
        /// このzipファイル名が作られたタイムスタンプ
        /// </summary>
        /// <returns></returns>
        public string TimeStampByFileName
        {
            get
            {
                // Returns empty while FileName is null or empty, whatever value is stored.
                if (string.IsNullOrEmpty(FileName) == false)
                {
                    return _TimeStampByFileName;
                }
                return string.Empty;
            }
        }
        #endregion

        #region 新規作成
        public ExportYousikiJouhou() // Non
        {
        }
        public ExportYousikiJouhou(string filename,string kubun) // info用
        {
            FileName = filename;
            YousikiKubun = kubun;
        }
        #endregion
    }
}
