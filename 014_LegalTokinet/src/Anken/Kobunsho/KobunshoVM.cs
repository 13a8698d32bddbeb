/*
 * View model for one data set of official documents in a case: it picks the document file to show
 * and print, and builds a signature-verification report as HTML. The report merges the case's
 * OkugakiDataSet values, values read from the case folder by AnkenDataAnalyzer, the document
 * title, the current time, and the results of running KobunshoValidator on the data-set folder.
 * These values are then inserted into the KenshouTemplate text with SyoruiTemplateBase.FillText.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using HtmlAgilityPack;
using Legal.FENROBEX.Tokinet.DataModel;
using Legal.Tokinet.Anken.Kobunsho.Kenshou;
using Legal.Tokinet.Anken.Shinsei;
using Legal.Tokinet.KobunshoValidate;
using Legal.UI.Util.MVVM;
using Legal.Util;

namespace Legal.Tokinet.Anken.Kobunsho
{
    /// <summary>
    /// 案件の公文書（データセット1つ）。公文書のファイルと、その電子署名の検証結果（KenshouTemplate）を出します。
    /// </summary>
    public class KobunshoVM : VMBase
    {
        /// <summary>
        /// 定型文章の【名前】と、AnkenDataAnalyzer のキー
        /// </summary>
        private static readonly Dictionary<string, string> AnalyzerKeys = new Dictionary<string, string>
        {
            { "受付年月日", "uketsukenengappi" },
            { "受付番号", "uketsukebango" },
            { "申請番号", "shinseibango" },
            { "納付金額", "nofukingaku" },
            { "納付額合計", "nofugakugokei" },
        };

        private AnkenRequest _request;
        private KobunshoDataSetDirectory _folder;
        private KenshouTemplate _template = new KenshouTemplate();
        private string _documentFileName;

        public KobunshoVM(AnkenRequest request, KobunshoDataSetDirectory folder, ShinseiAnkenTrace trace)
        {
            _request = request;
            _folder = folder;
            // 公文書のファイル：鏡文書のほかの最初のファイル（鏡文書しかなければ鏡文書）
            KobunshoDataSetInfo contents = folder.KoubunshoContents;
            // Example: for files [K, A, B] where K is the cover document, A is chosen; when K is
            // the only file, K itself is used.
            _documentFileName = contents.GetFiles().FirstOrDefault(f => f != contents.KagamiBunshoFileName) ?? contents.KagamiBunshoFileName;
        }

        /// <summary>
        /// データセットのフォルダ
        /// </summary>
        public KobunshoDataSetDirectory Folder
        {
            get { return _folder; }
        }

        /// <summary>
        /// 検証結果の定型文章
        /// </summary>
        public KenshouTemplate Template
        {
            get { return _template; }
        }

        /// <summary>
        /// 公文書の名前（ファイル名から拡張子を除いたもの）
        /// </summary>
        public string Title
        {
            get { return Path.GetFileNameWithoutExtension(_documentFileName); }
        }

        /// <summary>
        /// 公文書のファイルのフルパス
        /// </summary>
        public string DocumentFullPath
        {
            get { return _folder.GetFullPath(_documentFileName); }
        }

        /// <summary>
        /// 表示する公文書の URI
        /// </summary>
        public Uri Source
        {
            get { return new Uri(DocumentFullPath); }
        }

        /// <summary>
        /// 検証結果の HTML：定型文章の【名前】に、代理人（AnkenRequest.OkugakiDataSet）、受付・申請番号（AnkenDataAnalyzer）、
        /// 公文書の種類、今の署名・証明書の検証結果（KobunshoValidator）を差し込みます。
        /// </summary>
        public string KenshouHtmlData
        {
            get
            {
                Dictionary<string, string> values = _request.OkugakiDataSet;
                AnkenDataAnalyzer analyzer = new AnkenDataAnalyzer(_request.AnkenFolder);
                foreach (KeyValuePair<string, string> key in AnalyzerKeys)
                {
                    // Each analyzer value is stored under its template name, so 【受付番号】 in the text
                    // receives the analyzer's uketsukebango value.
                    values[key.Key] = analyzer.GetKeyValue(key.Value);
                }
                values["登記の目的"] = _request.TetsudukiMei;
                values["公文書の種類"] = Title;
                values["署名検証日時"] = DateTimeUtility.GetWarekiDateTimeString(DateTime.Now);
                using (KobunshoValidator validator = new KobunshoValidator { TargetFolder = _folder.DirectoryPath })
                {
                    try
                    {
                        validator.Validate();
                        // One Japanese label is produced per certificate result, joined with "、";
                        // if validation throws, the exception message takes the place of the list.
                        values["証明書検証結果"] = "証明書検証結果\u3000" + string.Join("、", validator.VerifyResult.CertVerifyResults.Select(r => WsCertVerifyResultCode.GetJpString(r.VerifyResult)));
                    }
                    catch (Exception ex)
                    {
                        values["証明書検証結果"] = "証明書検証結果\u3000電子証明書検証に失敗しました。（" + ex.Message + "）";
                    }
                    List<KobunshoSignatureVerifyResult> signatures = validator.VerifyResult.SignatureVerifyResults;
                    // The result is 有効 only when at least one signature result exists and every
                    // result reports all signatures verified; an empty list gives 無効.
                    values["署名検証結果"] = signatures.Count > 0 && signatures.All(r => r.VerifyAllSignature) ? "有効" : "無効";
                }
                // Names present in values yield their value, with null turned into an empty
                // string; absent names yield null, so FillText leaves them as 【名前】.
                Func<string, string> getValue = name =>
                {
                    string value;
                    return values.TryGetValue(name, out value) ? value ?? string.Empty : null;
                };
                // The verifier text is filled first and stored under 検証者, so a 【検証者】 in the main
                // text receives content that has already been filled.
                values["検証者"] = SyoruiTemplateBase.FillText(_template.Kensyosya, getValue);
                string text = SyoruiTemplateBase.FillText(_template.Text, getValue);

                // Title and body are HTML-encoded before CRLF is replaced with <br/>, so template
                // line breaks become HTML breaks while other markup characters show as text; sizes
                // are in points.
                return "<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" /><title>" + HtmlDocument.HtmlEncode(_template.Title) + "</title></head>"
                    + "<body style=\"font-family:'" + _request.FontName + "';\">"
                    + "<div style=\"font-size:" + _template.TitleSize + "pt; text-align:center;\">" + HtmlDocument.HtmlEncode(_template.Title) + "</div><br/>"
                    + "<div style=\"font-size:" + _template.ContentSize + "pt;\">" + HtmlDocument.HtmlEncode(text).Replace("\r\n", "<br/>") + "</div>"
                    + "</body></html>";
            }
        }
    }
}
