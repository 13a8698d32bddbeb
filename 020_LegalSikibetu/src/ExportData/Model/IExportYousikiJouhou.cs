/*
 * Base class of ExportYousikiJouhou. Its FileName and YousikiKubun are private auto-properties,
 * visible only inside this class, so they are separate from the derived class's public properties.
 */
using System;


using Legal.Util.Zip;

namespace Legal.Sikibetu.ExportData.Model
{
    // ------------------------------------------------
    /// <summary>
    /// 送信データ作成部 書式情報
    /// </summary>
    // ------------------------------------------------
    public class IExportYousikiJouhou // 書式情報の基底クラス
    {
        #region インターフェイス
        private String FileName 
        {
            get;
            set;
        }
        private String YousikiKubun
        {
            get;
            set;
        }
        #endregion
    }
}
