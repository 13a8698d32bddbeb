/*
 * Builds an application package from a G2 data file, driven by a session XML file passed in by the
 * launching process, and writes the outcome back into that same file. Run reads the Request
 * element into a fresh AnkenCreatorCtx. It then creates a new Shinsei work folder and fills its
 * application XML through a G2 converter. Unless validation is turned off, it also adds
 * attachments and runs the script check, the package rule check and an extra check. A stage that
 * throws becomes one error item and stops the later stages, and SaveSessionFile then writes a
 * Result element. The class also acts as the external-character resolver for the folder and copies
 * bitmap files on request.
 */
using Legal.Setting;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using Legal.FENROBEX.Tokinet.DataModel;
using Legal.Util.Logging;
using Legal.Util.LXml;
using Legal.G2Bridge.G2ShinseishoDataConvert;
using Legal.G2Bridge.LMojShinseishoCheck;
using Legal.G2Bridge.Tokinet.DataModel;

namespace Legal.G2Bridge.LTokinetShinseiCreator
{
    /// <summary>
    /// ネットバケット連携用.Gの申請データを申請データパッケージに作成する
    /// 作成の成否はセッションファイルに出力する
    /// </summary>
    internal class G2ShinseiAnkenCreator : ISdsExfontFileResolver
    {

        #region fields
        private static ILog Log = Logger.GetLog(typeof(G2ShinseiAnkenCreator));
        /// <summary>
        /// Used as the error target name both by the script check and by ExtraCheck, so their
        /// messages share one name in the Result.
        /// </summary>
        private const string TGN_ShinseiDataCheck = "申請データチェック";
        #endregion

        #region CreateCtx
        /// <summary>
        /// Replaced by a new context at the start of each Run; every other method reads and writes
        /// its state through CreateCtx.
        /// </summary>
        private AnkenCreatorCtx _createCtx;
        private AnkenCreatorCtx CreateCtx {
            get {
                return this._createCtx;
            }
        }
        #endregion

        #region Run
        /// <summary>
        /// 起動点となるメインメソッドです.引数ではセッションファイルパスを起動プロセスから受け取ります
        /// </summary>
        public void Run(string sessionFile)
        {
            this._createCtx = new AnkenCreatorCtx();
            this.CreateCtx.SessionFileName = sessionFile;

            //申請セッション情報を読み込む
            this.LoadSessionFile();

            // Session loading above sits outside this try, so a missing session file or Request
            // element escapes Run and no Result is written. Inside, each stage wraps its failure
            // in a ShinseiCreatorException that names the stage, so the first failure skips all
            // later stages.
            try {
                //対象申請データ作成
                try {
                    this.CreateTargetShinseiData();
                } catch (Exception ex) {
                    throw new ShinseiCreatorException(ex.Message, "申請書データ作成", ex);
                }

                //検証チェック
                if (this.CreateCtx.DoValidationCheck) {
                    try {
                        this.SetPackageData();
                    } catch (Exception ex) {
                        throw new ShinseiCreatorException(ex.Message, "パッケージ作成", ex);
                    }
                    //申請データチェック
                    try {
                        // DoShinseiDataCheck records a failed check as an error item rather than
                        // throwing, so the rule check below still runs after it.
                        if (this.CreateCtx.DoMojScriptCheck) {
                            this.DoShinseiDataCheck();
                        }
                    } catch (Exception ex) {
                        throw new ShinseiCreatorException(ex.Message, TGN_ShinseiDataCheck, ex);
                    }

                    //手続ルールチェック
                    try {
                        this.DoPackageCheck();
                    } catch (Exception ex) {
                        throw new ShinseiCreatorException(ex.Message, "手続ルールチェック", ex);
                    }

                    //暫定的な追加チェック
                    try {
                        // Failures here are only logged; ExtraCheck records its own findings as
                        // error items.
                        this.ExtraCheck();
                    } catch (Exception ex) {
                        Log.Write(ex);
                    }
                }
            } catch (ShinseiCreatorException scex) {
                // Whichever stage failed, the Result is still saved below together with the
                // collected error items.
                Log.Write(scex);
                this.CreateCtx.ErrorItems.AddItem(scex.GetErrorItem());
            } catch (Exception ex) {
                Log.Write(ex);
                this.CreateCtx.ErrorItems.AddItem("一般例外", ex.Message);
            }

            //セッション情報を保存する
            this.SaveSessionFile();

        }

        #endregion

        #region その他チェック

        /// <summary>
        /// Applies only to procedure ID HM0500000100001 and visits every 管轄登記所 under the document's
        /// 申請物件 entries. Each node missing its name, its code or 管轄情報識別 adds one error item. Any
        /// other exception, including Equals on a TetsudukiID the session never set, is only
        /// logged.
        /// </summary>
        private void ExtraCheck()
        {
            //不動産の代理人登録申請　申請物件において「管轄登記所3項目」不足している場合は、「保存して、上記メッセージを出して、通す。
            try {
                if (this.CreateCtx.TetsudukiID.Equals("HM0500000100001"))
                {
                    XmlDocument doc = this.CreateCtx.ShinseiFolder.Shinseisho.Document;
                    foreach (XmlNode bknode in doc.DocumentElement.SelectNodes("申請書情報/申請物件/管轄登記所"))
                    {
                        try {
                            if (string.IsNullOrEmpty(bknode.GetXPathStringValue("管轄登記所名"))
                                || string.IsNullOrEmpty(bknode.GetXPathStringValue("管轄登記所コード"))
                                ||string.IsNullOrEmpty(bknode.GetXPathStringValue("管轄情報識別"))) {
                                // The throw only routes this node into the catch below, which
                                // records the error and moves on to the next node.
                                throw new Exception();
                            }
                        }
                        catch {
                            this.CreateCtx.ErrorItems.AddItem(G2ShinseiAnkenCreator.TGN_ShinseiDataCheck, "申請物件の管轄登記所情報が不足しています");
                        }
                    }
                }
            } catch (Exception ex) {
                Log.Write(ex);
            }
        }

        #endregion

        #region CreateTargetShinseiData

        /// <summary>
        /// The folder is created and the form's submit items are copied before DataFilePath is
        /// checked, so a missing DataFile still leaves the new folder in place.
        /// </summary>
        private void CreateTargetShinseiData()
        {
            //対象申請フォルダを作成
            string createPath = this.CreateTargetShinseiFolderPath();
            this.CreateCtx.GetYoshiki().CopySubmitItems(createPath);
            this.CreateCtx.CreatedShinseiFolderPath = createPath;

            //データフォルダのデータを申請データフォルダに変形して移す
            if (string.IsNullOrEmpty(this.CreateCtx.DataFilePath)) {
                throw new ArgumentNullException("データファイルが指定されていません");
            }
            // Correction runs also pass the original application's folder to the converter.
            if (CreateCtx.IsHosei)
            {
                //補正時の変換処理クラス呼び出し
                G2ShinseishoDataConverterFactory.CreateHoseiConverter(
                    this.CreateCtx.ShinseiFolder
                    , this.CreateCtx.ShokaiShinseiFolder
                    , this.CreateCtx.DataFileFullPath)
                    .Run();
            }
            else {
                //申請時の変換処理クラス呼び出し
                G2ShinseishoDataConverterFactory.CreateShinseiConverter(
                    this.CreateCtx.ShinseiFolder
                    , this.CreateCtx.DataFileFullPath)
                    .Run();
            }
            // Passes this creator as the ISdsExfontFileResolver used when the converted folder's
            // external characters are validated.
            this.CreateCtx.ShinseiFolder.ValidateExfonts(this);
        }
        #endregion

        #region パッケージチェック

        /// <summary>
        /// Adds payment information, then the annex and official-document files named in the
        /// session, each path resolved with GetFullPath first.
        /// </summary>
        private void SetPackageData()
        {
            var target = this.CreateCtx.ShinseiFolder;
            if (target == null) {
                throw new Exception("ShinseiFolderが利用できない状態で呼び出された");
            }
            target.SetNofuJohoFromShinseisho(this.CreateCtx.Nofusya);
            foreach (var path in this.CreateCtx.GetAnnexList()) {
                var fullPath = this.CreateCtx.GetFullPath(path);
                target.AddAnnexFile(fullPath);
            }
            foreach (var path in this.CreateCtx.GetOffDocList()) {
                var fullPath = this.CreateCtx.GetFullPath(path);
                target.AddOffDoc(fullPath);
            }
            // Uses the original's ShokaiShinseiBango when set, otherwise its ShinseiBango, so a
            // chain of corrections keeps pointing at the first application. For example,
            // correcting application 123 gives 123, and correcting that correction again also
            // gives 123. An empty result aborts this stage.
            if (CreateCtx.IsHosei) {
                if (!string.IsNullOrEmpty(CreateCtx.ShokaiShinseiFolder.IndexRdf.KanriJoho.ShokaiShinseiBango)) {
                    target.IndexRdf.KanriJoho.ShokaiShinseiBango = CreateCtx.ShokaiShinseiFolder.IndexRdf.KanriJoho.ShokaiShinseiBango;
                } else {
                    target.IndexRdf.KanriJoho.ShokaiShinseiBango = CreateCtx.ShokaiShinseiFolder.IndexRdf.KanriJoho.ShinseiBango;
                }
                if (string.IsNullOrEmpty(target.IndexRdf.KanriJoho.ShokaiShinseiBango)) {
                    throw new Exception("補正申請の初回申請番号が設定できませんでした");
                }
                // Saving the index persists the number. The context keeps a copy for the IndexInfo
                // written to the Result.
                target.IndexRdf.Save();
                this.CreateCtx.ShokaiShinseiBangou = target.IndexRdf.KanriJoho.ShokaiShinseiBango;

                // For procedure IDs starting with HM07 (any case), the payment information is set
                // again after the index has been saved.
                if (target.TetsuzukiID.StartsWith("HM07", StringComparison.OrdinalIgnoreCase)) {
                    target.SetNofuJohoFromShinseisho(this.CreateCtx.Nofusya);
                }

                // Original submit items already registered in the new index, matched by relative
                // path, are skipped. Items other than annexes and official documents are ignored.
                if (this.CreateCtx.HoseiAddAnexFileFlag) {
                    //初回申請の添付ファイルのうち未登録のものを補正時の添付ファイルとして追加する
                    foreach (SdsSubmitItemInfo subitem in this.CreateCtx.ShokaiSubmitItems) {
                        switch (subitem.Shubetsu) {
                            case SdsSubmitItemShubetsu.Annex:
                                if (!target.IndexRdf.ExistsAttachmentResource(subitem.RelPath)) {
                                    target.AddAnnexFile(subitem.FullPath);
                                }
                                break;
                            case SdsSubmitItemShubetsu.OffDoc:
                                if (!target.IndexRdf.ExistsAttachmentResource(subitem.RelPath)) {
                                    target.AddOffDoc(subitem.FullPath);
                                }
                                break;
                        }
                    }
                }
            }

        }
        #endregion

        #region DoShinseiDataCheck
        /// <summary>
        /// Every outcome other than success adds exactly one error item under 申請データチェック instead of
        /// throwing. The three cases are no result, a script error, or the checker's browser error
        /// text.
        /// </summary>
        private void DoShinseiDataCheck()
        {
            var checker = new LMojShinseishoChecker();
            checker.ShinseishoXmlPath = this.CreateCtx.ShinseiFolder.GetShinseishoXmlFullPath();
            checker.Run();
            var result = checker.ValidationResult;
            if (result == null) {
                this.CreateCtx.ErrorItems.AddItem(G2ShinseiAnkenCreator.TGN_ShinseiDataCheck, "検証結果が得られませんでした");
                return;
            }
            if (result.IsSuccess) { return; }
            if (result.ScriptErrorOccurred) {
                this.CreateCtx.ErrorItems.AddItem(G2ShinseiAnkenCreator.TGN_ShinseiDataCheck, "検証処理中にエラーが発生したため検証処理ができませんでした");
                return;
            }
            this.CreateCtx.ErrorItems.AddItem(G2ShinseiAnkenCreator.TGN_ShinseiDataCheck, result.BrowserErrorAreaText);
            return;
        }

        #endregion

        #region DoPackageCheck

        /// <summary>
        /// Checks the folder against the production endpoint in the Normal state. The check context
        /// is stored even on success, because SaveSessionFile reads its submit items to build
        /// FileInfos. Each failed item adds one error item under its Japanese name.
        /// </summary>
        private void DoPackageCheck()
        {
            var check = new SdsPackageRuleChecker(
                this.CreateCtx.ShinseiFolder
                , SdsPackageRuleCheckCtxStateType.Normal
                , WsTokinetEndPoint.MojHonbanSite
                );
            var ctx = check.DoCheck();
            this.CreateCtx.CheckCtx = ctx;

            //エラー項目取得 NGならエラー項目に追加する
            if (ctx.TotalResult == PkgCheckItemResultStatus.NG) {
                foreach (var item in ctx.GetErrorItemResults()) {
                    this.CreateCtx.ErrorItems.AddItem(item.JpName, item.Message);
                }
            }
        }

        #endregion

        #region CreateTargetShinseiFolderPath
        /// <summary>
        /// Returns a new, empty "Shinsei" folder under the session work directory, which must
        /// already exist. An existing Shinsei folder is moved aside by appending "__" until the
        /// name is free: with Shinsei and Shinsei__ both present, it becomes Shinsei____. A failed
        /// rename aborts with the underlying error as the inner exception.
        /// </summary>
        private string CreateTargetShinseiFolderPath()
        {
            string sessionWorkPath = this.CreateCtx.GetSessionWorkDirectory();
            if (!Directory.Exists(sessionWorkPath)) {
                throw new DirectoryNotFoundException(sessionWorkPath);
            }
            string shinseiFolderPath = Path.Combine(sessionWorkPath, "Shinsei");
            if (Directory.Exists(shinseiFolderPath)) {
                //名称変更して存在するフォルダは退避する
                try {
                    string saveName = shinseiFolderPath;
                    while (Directory.Exists(saveName)) {
                        saveName += "__";
                    }
                    Directory.Move(shinseiFolderPath, saveName);
                } catch (Exception ex) {
                    var message = string.Format("既に{0}フォルダが存在し、これをリネーム処理ができないので処理を中断しました", shinseiFolderPath);
                    throw new Exception(message, ex);
                }
            }

            Directory.CreateDirectory(shinseiFolderPath);

            return shinseiFolderPath;
        }
        #endregion

        #region LoadSessionFile
        /// <summary>セッションファイルを読み込む</summary>
        private void LoadSessionFile()
        {
            this.LoadSessionFile(this.CreateCtx.SessionFileName);
        }
        
        /// <summary>指定されたセッションファイルを読み込む
        /// この関数での読み込みはAnkenCreatorCtxに格納されるので、外側（ディレクトリなどの外的なところ）などでの書き換えは一切ない
        ///</summary>
        ///<exception cref="System.IO.FileNotFoundException">sessionFileがnon-blankかnon-nullでファイルが存在しないとき</exception>
        ///<exception cref="Exception">セッション情報にRequestエレメントが存在しないとき</exception>
        private void LoadSessionFile(string fileName)
        {
            // The existence check uses fileName, but LoadRequestSession reads
            // CreateCtx.SessionFileName; these are the same path when called from the
            // parameterless overload.
            if (!File.Exists(fileName)) {
                throw new FileNotFoundException(fileName);
            }

            XElement xroot = this.LoadRequestSession();
            XElement xreq = xroot.Element("Request");
            if (xreq == null) {
                throw new Exception("セッション情報にRequestエレメントが見つかりませんでした");
            }
            #region DoValidationCheckCtrl
            //検証を実施するか否か
            this.CreateCtx.DoValidationCheck = true;
            // Validation stays on unless the Validate attribute equals "false" in any case. A
            // missing attribute makes .Value throw NullReferenceException, which is swallowed and
            // leaves the default.
            try {
                if ("false".Equals(xreq.Attribute("Validate").Value, StringComparison.OrdinalIgnoreCase)) {
                    this.CreateCtx.DoValidationCheck = false;
                }
            } catch { }
            #endregion

            #region DoMojScriptCheckCtrl
            // MojValidate follows the same rule and only takes effect when validation is on.
            this.CreateCtx.DoMojScriptCheck = true;
            try {
                if ("false".Equals(xreq.Attribute("MojValidate").Value, StringComparison.OrdinalIgnoreCase)) {
                    this.CreateCtx.DoMojScriptCheck = false;
                }
            } catch { }
            #endregion

            //申請データファイルを取得
            this.CreateCtx.DataFilePath = xreq.GetStringValue("DataFile");

            //添付ファイルを取得
            var xTenpuFiles = xreq.Element("TenpuFiles");
            // Each TenpuFile is sorted by DocumentType into annex, offdoc, exfontset (character DB
            // set files) or exfont (bitmaps). Empty entries and unknown types are skipped, and an
            // entry without DocumentType is logged and skipped.
            if (xTenpuFiles != null) {
                foreach (var xTenpuFile in xTenpuFiles.Elements("TenpuFile")) {
                    try {
                        string fileVal = xTenpuFile.Value;
                        if (string.IsNullOrEmpty(fileVal)) {
                            continue;
                        }
                        string docType = xTenpuFile.Attribute("DocumentType").Value;
                        if ("annex".Equals(docType, StringComparison.OrdinalIgnoreCase)) {
                            this.CreateCtx.AddAnnexList(fileVal);
                        } else if ("offdoc".Equals(docType, StringComparison.OrdinalIgnoreCase)) {
                            this.CreateCtx.AddOffDocList(fileVal);
                        } else if ("exfontset".Equals(docType, StringComparison.OrdinalIgnoreCase)) {
                            //SDSの外字DBセットファイルを追加
                            this.CreateCtx.AddExFontSet(fileVal);
                        } else if ("exfont".Equals(docType, StringComparison.OrdinalIgnoreCase)) {
                            //BitmapFileを追加
                            this.CreateCtx.AddExFontList(fileVal);
                        }
                    } catch (Exception ex) {
                        //無視して次の行
                        Log.Write(ex);
                    }
                }
            }

            //インデックス情報の設定
            var xInfoIndexInfo = xreq.Element("IndexInfo");
            // Without IndexInfo, TetsudukiID and Nofusya stay unset, and ExtraCheck and the saved
            // IndexInfo see them that way.
            if (xInfoIndexInfo != null) {
                this.CreateCtx.TetsudukiID = xInfoIndexInfo.GetStringValue("TetsudukiID");
                //納付者の設定
                this.CreateCtx.Nofusya = xInfoIndexInfo.GetStringValue("Nofusya");
            }

            //補正情報の取得
            XElement xHosei = xreq.Element("Hosei");
            // HoseiAddAnexFileFlag is read with a default of false.
            if (xHosei != null) {
                this.CreateCtx.HoseiAttainmentPkgFolder = xHosei.GetStringValue("AttainmentPkgFolder");
                this.CreateCtx.HoseiAddAnexFileFlag = xHosei.GetBoolValue("HoseiAddAnexFileFlag", false);
            }

        }

        /// <summary>セッションファイルからResultエレメントを削除し、エレメントを取得する</summary>
        private XElement LoadRequestSession()
        {
            // Removes only the first Result element, and only from the in-memory tree. The file
            // stays unchanged until SaveSessionFile re-reads it and saves.
            var xroot = XElement.Load(CreateCtx.SessionFileName);
            var xresult = xroot.Element("Result");
            if (xresult != null) {
                xresult.Remove();
            }
            return xroot;
        }

        #endregion

        #region SaveSessionFile
        /// <summary>
        /// 処理結果をResultエレメントとしてセッションファイルに保存します
        /// </summary>
        private void SaveSessionFile()
        {
            // Status is read from the context; the Errors element is added only when it is false.
            var xresult = new XElement("Result");
            xresult.Add(new XAttribute("Status", this.CreateCtx.Status));

            #region チェック結果のファイル情報などのセーブ

            try {
                // FileInfos and IndexInfo are written only when validation was enabled, and
                // FileInfos also needs the stored rule-check context. Exceptions while building
                // them are logged, and the Result is still saved without the rest of this part.
                if (this.CreateCtx.DoValidationCheck) {
                    var check = this.CreateCtx.CheckCtx;
                    if (check != null) {
                        //ファイル情報を格納する
                        var xFileInfo = new XElement("FileInfos");
                        xresult.Add(xFileInfo);
                        xFileInfo.Add(new XAttribute("MaxSize", this.CreateCtx.ShinseiFolder.PackageRule.SizeCheck.MaxSize.ToString()));
                        foreach (SdsSubmitItemInfo fileInfo in check.SubmitItems) {
                            var xInfo = new XElement("FileInfo");
                            // Any submit item kind not listed below is reported as "resource".
                            string docType = "resource";
                            switch (fileInfo.Shubetsu) {
                                case SdsSubmitItemShubetsu.Main:
                                    docType = "main";
                                    break;
                                case SdsSubmitItemShubetsu.Annex:
                                    docType = "annex";
                                    break;
                                case SdsSubmitItemShubetsu.ExFont:
                                    docType = "exfont";
                                    break;
                                case SdsSubmitItemShubetsu.OffDoc:
                                    docType = "offdoc";
                                    break;
                            }
                            xInfo.Add(new XAttribute("Size", fileInfo.Size.ToString()));
                            xInfo.Add(new XAttribute("DocumentType", docType));
                            xInfo.Add(new XAttribute("About", fileInfo.RelPath));
                            xFileInfo.Add(xInfo);
                        }
                    }

                    //インデックス情報を格納する
                    xresult.Add(new XElement("IndexInfo",
                        new XElement("TetsudukiID", this.CreateCtx.TetsudukiID),
                        new XElement("Nofusya", this.CreateCtx.Nofusya),
                        new XElement("NofuGaku", this.CreateCtx.NofuGaku),
                        new XElement("ShokaiShinseiBangou", this.CreateCtx.ShokaiShinseiBangou)
                    ));
                }
            } catch (Exception ex) {
                Log.Write(ex);
            }

            #endregion

            #region 失敗ならエラー情報格納

            if (!this.CreateCtx.Status) {
                //NGならエラー情報を格納する
                var xErrors = new XElement("Errors");
                foreach (var err in this.CreateCtx.ErrorItems.GetItems()) {
                    var xerr = new XElement("Error");
                    xerr.SetAttributeValue("Name", err.TargetName);
                    xerr.Value = err.Message;
                    xErrors.Add(xerr);
                }
                xresult.Add(xErrors);
            }
            #endregion

            #region セッションファイルにxresultを保存

            // Re-reading the file drops the Result it held on disk, so the saved file keeps the
            // Request with this new Result in place of the old one.
            var xroot = this.LoadRequestSession();
            xroot.Add(xresult);
            xroot.Save(this.CreateCtx.SessionFileName);
            #endregion
        }
        #endregion

        /// <summary>
        /// Looks for the bitmap in three steps and stops at the first success. First come the
        /// external-character DB set files in session order, where a DB whose copy fails is
        /// skipped. Then come the listed bitmaps whose file name matches exactly. For corrections,
        /// the last step tries the original application's ExFont items matched by relative path,
        /// ignoring case. If none supplies the file, an exception is thrown.
        /// </summary>
        public void CopyExfontFile(string bmpFileName, string copyTargetDir)
        {
            foreach (string extfont in this.CreateCtx.GetExFontSet()) {
                var cdb = new CharBMPDBInstance();
                cdb.DBFileName = this.CreateCtx.GetFullPath(extfont);
                try {
                    cdb.CopyExfontFile(bmpFileName, copyTargetDir);
                } catch { continue; }
                return;
            }
            foreach (string exfontBmp in this.CreateCtx.GetExFontList()) {
                // Bitmap paths are resolved through GetFullPath. File.Copy here does not
                // overwrite, and an existing target propagates an IOException.
                string exfontBmpFullPath = this.CreateCtx.GetFullPath(exfontBmp);
                if (File.Exists(exfontBmpFullPath) && bmpFileName == Path.GetFileName(exfontBmpFullPath)) {
                    string targetBmpFilePath = Path.Combine(copyTargetDir, Path.GetFileName(exfontBmpFullPath));
                    File.Copy(exfontBmpFullPath, targetBmpFilePath);
                    return;
                }
            }
            if (this.CreateCtx.IsHosei) {
                // Any error in this fallback is swallowed, so the method ends with its not-found
                // exception.
                try {
                    foreach (var fileInfo in this.CreateCtx.ShokaiSubmitItems.GetAllFileInfo()) {
                        if (SdsSubmitItemShubetsu.ExFont == fileInfo.Shubetsu) {
                            if (fileInfo.RelPath.Equals(bmpFileName, StringComparison.OrdinalIgnoreCase)) {
                                var tfullPath = Path.Combine(copyTargetDir, bmpFileName);
                                File.Copy(fileInfo.FullPath, tfullPath);
                                return;
                            }
                        }
                    }
                } catch { }
            }
            throw new Exception(bmpFileName + "は存在しないので設定できません");
        }

        /// <summary>
        /// 添付ファイルのうち外字の解決に使用するxmlファイルのリストを返します
        /// </summary>
        /// <returns></returns>
        public string[] GetExfontResolveFiles()
        {
            // Matching is case-sensitive on ".xml" and on "shintaku": "data/shintaku01.xml" is
            // returned but "shintaku01.XML" is not. Paths are returned as listed in the session,
            // without GetFullPath.
            var resolveFiles = new List<string>();
            foreach (string afile in this.CreateCtx.GetAnnexList()) {
                if (Path.GetExtension(afile) == ".xml" && afile.Contains("shintaku")) {
                    resolveFiles.Add(afile);
                }
            }
            return resolveFiles.ToArray();
        }
    }
}
