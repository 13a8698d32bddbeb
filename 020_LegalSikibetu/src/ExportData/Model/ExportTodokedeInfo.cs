using Legal.Sikibetu.Kenrisya.Model;
using Legal.Sikibetu.Util.Private;
using System;
using System.IO;

namespace Legal.Sikibetu.ExportData.Model
{
    /// <summary>
    /// 識別情報通知取得用届出情報プロパティ
    /// </summary>
    /// <remarks></remarks>
    public class ExportTodokedeInfo : IExportInfo
    {
        /// <summary>
        /// 識別情報通知取得用届出のデータ保持用
        /// </summary>
        private TSJTodokedeData _TodokedeData;

        /// <summary>
        /// キーペア公開鍵
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string KeyPairPublicKey { get; set; }

        /// <summary>
        /// キーペア秘密鍵
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string KeyPairPrivateKey { get; set; }

        /// <summary>
        /// 関係様式区分
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string KankeiYoshikiKubun { get; set; }

        /// <summary>
        /// 処理状況区分
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string ShoriJokyoKubun { get; set; }

        /// <summary>
        /// 件名
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string Kemmei { get; set; }

        /// <summary>
        /// 署名有無フラグ(0:無し/1:有り))
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string ShomeiUmuFlag { get; set; }

        /// <summary>
        /// 作成日時
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SakuseiNichiji { get; set; }

        /// <summary>
        /// 最終更新日時
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SaishuKoshinNichiji { get; set; }

        /// <summary>
        /// 申請者氏名
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string ShinseishaShimei { get; set; }

        /// <summary>
        /// 申請者住所
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string ShinseishaJusho { get; set; }

        /// <summary>
        /// 物件件数
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string BukkenKensu { get; set; }

       
        /// <summary>
        /// 中間ファイル
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SrcFileName { get; set; }

        /// <summary>
        /// 中間ファイル
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SrcFilePath { get; set; }

        /// <summary>
        /// スタイルシート
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string StyleSheetFileName { get; set; }


        /// <summary>
        /// スタイルシート
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string StyleSheetFilePath { get; set; }

        /// <summary>
        /// 実体ファイルと表示スタイルシートを指定して、識別情報通知取得用届出情報を読み込む
        /// </summary>
        /// <param name="filepath"></param>
        /// <param name="sspath"></param>
        /// <remarks></remarks>
        public void Load(string filepath, string sspath)
        {
            // "2" is the kubun that LoadInfoXML maps to this class.
            KankeiYoshikiKubun = "2";
            ShoriJokyoKubun = "4";
            // 中間ファイルと、スタイルシートパス設定
            SrcFilePath = filepath;
            SrcFileName = Path.GetFileName(filepath);
            StyleSheetFilePath = sspath;
            StyleSheetFileName = Path.GetFileName(sspath);
            // ファイル名から日時を取得
            string fn = Path.GetFileName(filepath).ToLower();
            // Keeps the text after the first underscore, with ".xml" removed. For example,
            // "x_12345678901234.xml" gives "12345678901234", which is 14 characters. With no
            // underscore, IndexOf returns -1 and the whole name is kept. Replace removes ".xml"
            // wherever it occurs.
            fn = fn.Substring(fn.IndexOf("_") + 1);
            fn = fn.Replace(".xml", string.Empty);
            if (fn.Length != 14)
            {
                // The fallback is the default DateTime (DateTime.MinValue), not the current time.
                fn = SikibetuUtil.GetDateTimeStrDateAndTime(new DateTime());
            }
            TSJTodokedeData data = SikibetuUtil.LoadClaimform(filepath);

            // Load leaves both keys empty, and LoadInfoXML registers a key pair only when both are
            // non-empty.
            KeyPairPublicKey = string.Empty;
            KeyPairPrivateKey = string.Empty;
            Kemmei = "登記識別情報通知取得用届出様式";
            if (data.IsSigned)
            {
                ShomeiUmuFlag = "1";
            }
            else
            {
                ShomeiUmuFlag = "0";
            }
            // Creation and last-update times both come from the same file-name stamp.
            SakuseiNichiji = SikibetuUtil.DateStrToNormalDateFormat(fn);

            SaishuKoshinNichiji = SikibetuUtil.DateStrToNormalDateFormat(fn);
            ShinseishaShimei = data.KenrisyaSimei;
            ShinseishaJusho = data.KeinrisyaJuusyo;
            // Always zero for this form.
            BukkenKensu = "0";

            _TodokedeData = data;

        }

        /// <summary>
        /// 情報ファイルを書き出す
        /// </summary>
        /// <param name="filepath"></param>
        public void Create(string filepath)
        {
            // Serialization is delegated to ExportUtil.
            ExportUtil.CreateInfoXML(this, filepath);
        }

        /// <summary>
        /// 情報ファイルを読み込む
        /// </summary>
        /// <param name="filepath"></param>
        public void Import(string filepath)
        {
            // ImportUtil calls this on each form's info.xml before checking for a key pair.
            ExportUtil.ImportInfoXML(this, filepath);
        }
    }
}
