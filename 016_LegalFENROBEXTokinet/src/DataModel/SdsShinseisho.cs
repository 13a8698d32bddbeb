/*
 * Reads one application XML document and answers questions about it: which external-character
 * image files it needs, whether it is a correction, its procedure ID, where it is submitted, and
 * what fees it carries. GetNofuJoho chooses fee XPaths from the procedure kind and sends every
 * accepted kind by goto into one shared case, which reads the amounts through
 * GetNofuGakuPathValue. For the kinds in the 相続 region it also consults the index RDF, which
 * IndexRDF finds by opening the folder that holds this document's file.
 */
using System;

using System.Xml;
using Legal.Util.LXml;

namespace Legal.FENROBEX.Tokinet.DataModel
{
    /// <summary>
    /// 申請書の補足プラグイン情報を表します
    /// </summary>
    public class SdsShinseisho : Util.LXml.LXDomDocument
    {
        /// <summary>
        /// Builds the list in two passes: first from 外字 elements that give a file name, then from
        /// every "&amp;code;" run found in the document text, with the extension chosen by
        /// procedure ID. The result is the keys of the one set both passes write into.
        /// </summary>
        public string[] GetGaijiBMPFileList()
        {
            var kvList = new KVStringSet();

            //外字サイズ大
            foreach (XmlNode node in this.Document.SelectNodes("//外字"))
            {
                // Elements with no ファイル名 are skipped, so their 文字コード is never read.
                string filename = node.GetXPathStringValue("ファイル名");
                if (!string.IsNullOrEmpty(filename))
                {
                    string mojicode = node.GetXPathStringValue("文字コード");
                    kvList[filename] = mojicode;
                }
            }
            //REM 外字が付けられない場合の仕様のため、最小限サポートする
            //外字サイズ小
            string xmltext = this.Document.InnerText;
            // Each pass of the loop cuts the text past one "&...;" run. For "ab&X1;cd" the text
            // becomes "&X1;cd", then "X1;cd"; endPos is 2, the code is "X1", and the text left is
            // ";cd", which holds no "&", so the loop ends with the key "X1.bmp", or "X1.png" under
            // an HM07 procedure.
            while (xmltext.Contains("&"))
            {
                try
                {
                    xmltext = xmltext.Substring(xmltext.IndexOf("&"));
                    xmltext = xmltext.Substring(1);
                    // If no ";" follows, endPos is -1 and Substring throws; the catch below ends
                    // the scan and keeps the keys found so far.
                    int endPos = xmltext.IndexOf(";");
                    string mojicode = xmltext.Substring(0, endPos);
                    xmltext = xmltext.Substring(endPos);

                    string teetsuzukiId = string.Empty;
                    // SelectSingleNode takes the first 手続ID in document order, while
                    // GetTetsuzukiID takes the last; this lookup runs again on every pass.
                    var n = this.Document.SelectSingleNode("//手続ID");
                    if (n != null)
                    {
                        teetsuzukiId = n.InnerText;
                        // Procedure IDs starting with HM07, in any letter case, get a .png name,
                        // and continue skips the .bmp entry so each code yields only one of the
                        // two names.
                        if (!string.IsNullOrEmpty(teetsuzukiId)
                            && teetsuzukiId.StartsWith("HM07", StringComparison.OrdinalIgnoreCase))
                        {
                            kvList[mojicode + ".png"] = mojicode;
                            continue;
                        }
                    }
                    kvList[mojicode + ".bmp"] = mojicode;

                }
                catch { break; }
            }

            return kvList.GetKeys();

        }

        /// <summary>
        /// 補正かを取得します
        /// </summary>
        public bool IsHosei()
        {
             
            // Only the exact value 有 counts as a correction; a missing node or empty text gives
            // false.
            string value = Document.GetXPathStringValue("/登記申請書/制御情報/補正有無");
            if (string.IsNullOrEmpty(value))
                return false;

            return "有".Equals(value);
        }

        public string GetTetsuzukiID()
        {
            // GetElementsByTagName gathers every 手続ID below the root in document order, and the
            // one taken is the last of them; with none found the result is an empty string.
            XmlNodeList nodes = Document.DocumentElement.GetElementsByTagName("手続ID");
            if (nodes != null && nodes.Count > 0)
            {
                // 複数の「手続ＩＤ」がヒットすることへの気休め対応(むしろ個別申請対応版じゃなくしたほうがいいだろ)
                var node = nodes[nodes.Count - 1];  // 補正ならより下層に行くし、法務局自体は申請要素(完全非公開)の手続IDがなくても提出できるので
                if (node != null)
                    return node.InnerText;
            }
            return string.Empty;
        }

        /// <summary>
        /// 法務局とか裁判所とかのコードを取得します
        /// </summary>
        public string GetTeishutsusakiCode()
        {
            // The path is relative to the root element, so it finds 制御情報 directly under the root
            // whatever the root is named, while IsHosei names the root explicitly.
            return Document.DocumentElement.GetXPathStringValue("制御情報/提出先コード");

        }
        /// <summary>
        /// 法務局とか裁判所とかの名称を取得します
        /// </summary>
        public string GetTeishutsusakiMeisho()
        {
            return Document.DocumentElement.GetXPathStringValue("制御情報/提出先名称");
        }
        /// <summary>
        /// 納付額のうち「登録免許税」と「登記手数料」を取得します。
        /// </summary>
        /// <param name="yoshiki"></param>
        public NofuJoho GetNofuJoho(IYoshiki yoshiki)
        {
            // Both amounts start at 0, and only the XPaths set by the chosen case are read, so an
            // amount with no path stays 0.
            var nofuJoho = new NofuJoho();
            
            string xpToki = string.Empty;
            string xpToroku = string.Empty;
            // Each group of kinds sets zero, one or two XPaths and jumps to the shared case at
            // FudosanShomeiSeikyu, which reads them. For example, a commercial application without
            // correction reads 登録免許税 and 登録手数料 from 申請項目, while a real-estate application reads
            // only the registration-tax total and leaves the fee at 0.
            switch (DaihyoTetsuzukiInfo.Get( yoshiki.TetsuzukiID).TetsuzukiSyurui)
            {
                #region 不動産登記
                case ShinseiTetsuzukiSyurui.FudosanHyojiShinseisho:
                case ShinseiTetsuzukiSyurui.FudosanKenriShinseisho:
                case ShinseiTetsuzukiSyurui.FudosanHyojiShokutakusho:
                case ShinseiTetsuzukiSyurui.FudosanKenriShokutakusho:
                case ShinseiTetsuzukiSyurui.FudosanShintakuKirokuShinseisho:
                case ShinseiTetsuzukiSyurui.FudosanShintakuKirokuShokutakusho:
                    if (this.IsHosei())
                        xpToroku = "/登記申請書/補正申請/課税情報/補正納付額"; // 補正
                    else
                        xpToroku = "/登記申請書/申請書情報/申請手続き情報/登録免許税/登録免許税合計額";
                    goto case ShinseiTetsuzukiSyurui.FudosanShomeiSeikyu;// 免許税だけでいい
                #endregion

                #region 不動産登記　登記事項証明書
                // Certificate kinds set only the fee path, so TorokuMenkyozei stays 0.
                case ShinseiTetsuzukiSyurui.FudosanTosikiYukoShomei:
                case ShinseiTetsuzukiSyurui.FudosanTosikiFutuchiShikkoShomei:
                    //証明書申請は不動産登記申請書とは構造が違う・・・・
                    xpToki = "/登記申請書/問合書情報/問合手続き情報/納付額合計";//不動産登記/問合書情報/問合手続き情報/納付額合計になっているが間違いでしょう)。
                    goto case ShinseiTetsuzukiSyurui.FudosanShomeiSeikyu;
                #endregion

                #region 商業登記
                case ShinseiTetsuzukiSyurui.ShogyoShinseishoKaisha:
                case ShinseiTetsuzukiSyurui.ShogyoShinseishoShitenDoji:
                case ShinseiTetsuzukiSyurui.ShogyoShinseishoHojin:
                case ShinseiTetsuzukiSyurui.ShogyoShinseishoJutaruJimushoDoji:
                case ShinseiTetsuzukiSyurui.ShogyoShinseishoKojin:
                case ShinseiTetsuzukiSyurui.ShogyoShokutakuKaisha:
                case ShinseiTetsuzukiSyurui.ShogyoShokutakuShitenDoji:
                case ShinseiTetsuzukiSyurui.ShogyoShokutakuHojin:
                case ShinseiTetsuzukiSyurui.ShogyoShokutakuJutaruJimushoDoji:
                case ShinseiTetsuzukiSyurui.ShogyoShokutakuKojin:
                    if (IsHosei())
                    {
                        xpToroku = "/登記申請書/補正申請/課税情報/補正納付額"; // 補正
                        xpToki = "/登記申請書/補正申請/手数料情報/補正納付額"; // 補正
                    }
                    else
                    {
                        xpToroku = "/登記申請書/申請項目/項目/登録免許税";
                        xpToki = "/登記申請書/申請項目/項目/登録手数料";
                    }
                    goto case ShinseiTetsuzukiSyurui.FudosanShomeiSeikyu;// 免許税だけでいい
                #endregion
                #region 相続
                case ShinseiTetsuzukiSyurui.SkoukenHenkouToukiShinsei:
                case ShinseiTetsuzukiSyurui.SkoukenShuuryouToukiShinsei:
                case ShinseiTetsuzukiSyurui.SkoukenToukiJikouShoumeiKouken:
                case ShinseiTetsuzukiSyurui.SkoukenToukiJikouShoumeiHeisa:
                case ShinseiTetsuzukiSyurui.SkoukenToukiJikouSareteinaiKouken:
                case ShinseiTetsuzukiSyurui.SkoukenToukiJikouSareteinaiHeisa:
                case ShinseiTetsuzukiSyurui.SkoukenTorisage:
                    bool isExistRDF = false;
                    // IndexRDF opens the folder anew on each read, so the null check and the field
                    // read below each open it.
                    if (IndexRDF != null)
                    {
                        if (!string.IsNullOrEmpty(IndexRDF.KanriJoho.ShokaiShinseiBango))
                        {
                            isExistRDF = true;// 相続のRDFインデックスの存在では判断できないので、案件情報のフィールドの存在で判断する
                        }
                    }

                    // With the field filled, the shared case runs with both paths empty and
                    // returns zeros; otherwise the fee comes from the first 手数料/金額 anywhere in the
                    // document.
                    if (isExistRDF)
                    {
                        goto case ShinseiTetsuzukiSyurui.FudosanShomeiSeikyu;// 手数料のみならRDFからセットする
                    }
                    else
                    {
                        xpToki = "//手数料/金額";
                        goto case ShinseiTetsuzukiSyurui.FudosanShomeiSeikyu;
                    }
                #endregion
                default:
                    // Any kind named in no case ends here, so a new procedure kind needs its own
                    // case before GetNofuJoho can handle it. Placing default above the shared case
                    // does not change which case runs.
                    throw new Exception("納付額計算が定義されていない手続です");
                // 上記以外の未指定は全てリードオンリー
                // テーブル見ても納付額取得できないんよ
                // 登記申請書の場合は、申請手続の課税情報から取得

                #region 納付情報付申請書
                case ShinseiTetsuzukiSyurui.FudosanShomeiSeikyu:
                case ShinseiTetsuzukiSyurui.FudosanTosikiShikkoMoshidesho:
                case ShinseiTetsuzukiSyurui.FudosanTosikiDownload:
                case ShinseiTetsuzukiSyurui.FudosanTorisageShinsei:
                case ShinseiTetsuzukiSyurui.FudosanTorisageShokutaku:
                case ShinseiTetsuzukiSyurui.FudosanJizentuchiMoshidesho:
                case ShinseiTetsuzukiSyurui.FudosanOnlineShoriMoshide:
                case ShinseiTetsuzukiSyurui.FudosanOnlineShoriTorisage:
                case ShinseiTetsuzukiSyurui.ShogyoTorisageShinsei:
                case ShinseiTetsuzukiSyurui.ShogyoTorisageShokutaku:
                case ShinseiTetsuzukiSyurui.ShogyoSeikyuTokijiko:
                case ShinseiTetsuzukiSyurui.ShogyoSeikyuInkan:
                case ShinseiTetsuzukiSyurui.ShogyoSeikyuSiken:
                case ShinseiTetsuzukiSyurui.ShogyoSeikyuDosan:
                case ShinseiTetsuzukiSyurui.ShogyoOnlineShoriMoshide:
                case ShinseiTetsuzukiSyurui.ShogyoOnlineShoriTorisage:
                case ShinseiTetsuzukiSyurui.ShogyoShinseishoTokiJikoKaisha:
                case ShinseiTetsuzukiSyurui.ShogyoShinseishoTokiJikoShitenDoji:
                case ShinseiTetsuzukiSyurui.ShogyoShinseishoTokiJikoHojin:
                case ShinseiTetsuzukiSyurui.ShogyoShinseishoTokiJikoJutaruJimushoDoji:
                case ShinseiTetsuzukiSyurui.ShogyoShinseishoTokiJikoKojin:
                case ShinseiTetsuzukiSyurui.ShogyoShokutakuTokiJikoKaisha:
                case ShinseiTetsuzukiSyurui.ShogyoShokutakuTokiJikoShitenDoji:
                case ShinseiTetsuzukiSyurui.ShogyoShokutakuTokiJikoHojin:
                case ShinseiTetsuzukiSyurui.ShogyoShokutakuTokiJikoJutaruJimushoDoji:
                case ShinseiTetsuzukiSyurui.ShogyoShokutakuTokiJikoKojin:

                case ShinseiTetsuzukiSyurui.SaikenShinseisho:
                case ShinseiTetsuzukiSyurui.SaikenGaiyoShomeisho:
                case ShinseiTetsuzukiSyurui.SaikenTokijikoShomeisho:
                case ShinseiTetsuzukiSyurui.DosanShinseisho:
                case ShinseiTetsuzukiSyurui.DosanGaiyoShomeisho:
                case ShinseiTetsuzukiSyurui.DosanTokijikoShomeisho:
                case ShinseiTetsuzukiSyurui.KyoutakuChidaiBensaiSign:
                case ShinseiTetsuzukiSyurui.KyoutakuSaibanHoshouSign:
                case ShinseiTetsuzukiSyurui.KyoutakuEigyouHoshouSign:
                case ShinseiTetsuzukiSyurui.KyoutakuKyuuyoSaikenSign:
                case ShinseiTetsuzukiSyurui.KyoutakuSonotaSign:
                case ShinseiTetsuzukiSyurui.KyoutakuChidaiBensaiNoSign:
                case ShinseiTetsuzukiSyurui.KyoutakuSaibanHoshouNoSign:
                case ShinseiTetsuzukiSyurui.KyoutakuEigyouHoshouNoSign:
                case ShinseiTetsuzukiSyurui.KyoutakuKyuuyoSaikenNoSign:
                case ShinseiTetsuzukiSyurui.KyoutakuSonotaNoSign:
                case ShinseiTetsuzukiSyurui.KyoutakuFurikaeSaibanHoshouSign:
                case ShinseiTetsuzukiSyurui.KyoutakuFurikaeEigyouHoshouSign:
                case ShinseiTetsuzukiSyurui.KyoutakuFurikaeSonotaSign:
                case ShinseiTetsuzukiSyurui.KyoutakuFurikaeSaibanHoshouNoSign:
                case ShinseiTetsuzukiSyurui.KyoutakuFurikaeEigyouHoshouNoSign:
                case ShinseiTetsuzukiSyurui.KyoutakuFurikaeSonotaNoSign:

                case ShinseiTetsuzukiSyurui.KyoutakuSeikyuuKyoutakukinSign:
                case ShinseiTetsuzukiSyurui.KyoutakuSeikyuuFurikaeKokusaiSign:
                case ShinseiTetsuzukiSyurui.KyoutakuSeikyuuRisokuSign:
                case ShinseiTetsuzukiSyurui.KyoutakuTorisageshoSign:
                case ShinseiTetsuzukiSyurui.KyoutakuTorisageshoNoSign:

                case ShinseiTetsuzukiSyurui.KoshoNinshoShokutaku:
                case ShinseiTetsuzukiSyurui.KoshoHidukeSeikyu:
                case ShinseiTetsuzukiSyurui.KoshoDoitsuShomeiSeikyu:
                case ShinseiTetsuzukiSyurui.KoshoDoitsuTeikyoSeikyu:
                case ShinseiTetsuzukiSyurui.KoshoTyuushiSeikyu:
                    
                    // Kinds listed only in this group reach here with both paths empty and so get
                    // zero amounts.
                    if (!string.IsNullOrEmpty(xpToki))
                        nofuJoho.TokiTesuryo = GetNofuGakuPathValue(xpToki);
                    if (!string.IsNullOrEmpty(xpToroku))
                        nofuJoho.TorokuMenkyozei = GetNofuGakuPathValue(xpToroku);
                    return nofuJoho;
                #endregion
            }
        }

        /// <summary>
        /// Strips commas and parses as long. Missing text, text with other characters left in it,
        /// or a number beyond long range all give 0, because TryParse sets result to 0 on failure;
        /// for example "15,000" gives 15000 while "15000円" gives 0.
        /// </summary>
        private long GetNofuGakuPathValue(string xpath)
        {
            string value = this.Document.GetXPathStringValue(xpath);
            long result = 0;
            if (!string.IsNullOrEmpty(value))
            {
                long.TryParse(value.Replace(",", ""), out result);
            }
            return result;
        }

        /// <summary>
        /// 上記がユースケースなのに・・・
        /// 申請書PDFファイルのディレクトリから手続インデックスを取得する
        /// </summary>
        private SdsIndexRDF IndexRDF
        {
            get
            {
                //不動産登記/商業登記専用の機能
                string folderPath = System.IO.Path.GetDirectoryName(this.FilePath);
                // Returns null when the folder is missing or the file path has no directory part,
                // and also when SdsShinseiFolder.Open returns null.
                if (System.IO.Directory.Exists(folderPath))
                {
                    var folder = SdsShinseiFolder.Open(folderPath);
                    if (folder != null)
                    {
                        return folder.IndexRdf;
                    }
                }
                return null;

            }

        }

        /// <summary>
        /// 納付金額情報を表します
        /// </summary>
        public class NofuJoho
        {
            /// <summary>
            /// Both amounts start at zero, so Total is still correct when GetNofuJoho reads only
            /// one of them.
            /// </summary>
            public NofuJoho()
            {
                this.TokiTesuryo = 0;
                this.TorokuMenkyozei = 0;
            }
            /// <summary>
            /// 登記手数料金額
            /// </summary>
            public decimal TokiTesuryo { get; set; }
            /// <summary>
            /// 登録免許税金額
            /// </summary>
            public decimal TorokuMenkyozei { get; set; }
            /// <summary>
            /// 合計金額を取得します
            /// </summary>
            public decimal Total
            {
                // Sums both amounts; for example a fee of 0 and a tax of 15000 give 15000.
                get { return this.TokiTesuryo + this.TorokuMenkyozei; }
            }

        }
    }
}
