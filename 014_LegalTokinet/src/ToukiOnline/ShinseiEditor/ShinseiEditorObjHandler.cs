/*
 * Handlers exposed to COM for the input support tool's application editor. ObjHandler writes and
 * reads values at XPaths of ShinseiCtx through ShinseiEditorUtility, with an optional conversion
 * to half-width before writing, and opens the office selection dialog for a site kind chosen by a
 * numeric code string. SKoukenHandler takes its view model and context in the constructor, sends a
 * chosen office back to the page through the Set_OfficeData script, and runs the character
 * information tool through a session XML file. From that tool's result it copies a returned PNG
 * glyph into the context's font and work folders and passes the converted code to the
 * updateMultibyteCharactorForward script. Most failures are logged or swallowed rather than passed
 * to the caller.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Windows;
using System.Runtime.InteropServices;

using Legal.Util;
using Legal.Util.LXml;
using Legal.Util.Logging;
using Legal.FENROBEX.Tokinet.DataModel;
using Legal.FENROBEX.Tokinet.WKICShinseiEdit;
using Legal.Tokinet;
using Legal.Tokinet.ToukiOnline;
using Legal.Tokinet.ToukiOnline.ToukishoTool;
using Legal.Tokinet.OnlineShinsei.Shinsei;
using Legal.G2Bridge.Tokinet.DataModel;
using Legal.Tokinet.LTokinetCharset;
using Legal.Tokinet.Anken.Shinsei;
using Legal.G2Bridge.G2ENV;

namespace Legal.Tokinet.ToukiOnline.ShinseiEditor
{
	/// <summary>
	/// 入力支援ツールの申請データおよびOffice
	/// ボタンの処理を行うクラス
	/// </summary>
	[ComVisible(true)]
	public class ObjHandler : IObjHandler
	{
        #region Log
        /// <summary>
        /// One logger shared by all handler instances; the setNodeValue overload that writes values
        /// reports its failures through it.
        /// </summary>
        private static ILog Log = Logger.GetLog(typeof(ObjHandler));
        #endregion
		//
		// プロパティ
		//
        /// <summary>
        /// 入力支援ツールとの連動制御オブジェクト IShinseiVM
        /// </summary>
        public IShinseiVM ShinseiVM { get; set; }
        /// <summary>
        /// 入力支援ツール 申請書編集用情報
        /// </summary>
        public ShinseiEditCtx ShinseiCtx { get; set; }
		//
		// メソッド
		//

        /// <summary>
        /// 指定されたXPathに値をセットする。
        /// </summary>
        /// <param name="xpath">
        /// XPath
        /// </param>
        /// <param name="value">
        /// 値
        /// </param>
        /// <param name="checkflag">
        /// 入力漢字チェック（警告）フラグ
        /// (h) : 半角チェック
        /// </param>
        public void setNodeValue(string xpath, string value, string checkflag)
        {
            // checkflag is a comma-separated list of which only "h" has an effect; for "h,x" the
            // value is converted to half-width once and "x" is ignored. A null checkflag throws in
            // Split, the catch swallows it, and nothing is written.
            try
            {
                string setvalue = value;
                // 入力漢字チェック（警告）
                string[] flags = checkflag.Split(',');
                if (flags.Count() > 0)
                {
                    foreach (string flag in flags)
                    {
                        switch (flag)
                        {
                            case "h":   // 半角チェック
                                // 値を半角に変換
                                setvalue = StringUtil.ZenkakuToHankaku(setvalue);
                                break;
                        }
                    }
                }
                // The two-argument overload logs its own failures, so this outer catch only covers
                // the flag handling.
                setNodeValue(xpath, setvalue);
            }
            catch
            {
            }
        }
		/// <summary>
		/// 指定されたXPathに値をセットする。
		/// (1024byteのオーバーフローは警告のみ)
		/// この処理は、必ず成功して値をセットすることを保障する。
		/// </summary>
		/// <param name="xpath"></param>
		/// <param name="value"></param>
		public void setNodeValue(string xpath, string value)
		{
			try
			{
				// A failure is written to the log with the XPath and value and is not rethrown, so
				// the caller is never interrupted by it.
				ShinseiEditorUtility.Instance.setNodeValue(ShinseiCtx, xpath, value);
			}
			catch (Exception e)
			{
                Log.Write(e, "データの登録で失敗しました。:xpath:" + xpath + ",value:" + value);
			}
		}

        /// <summary>
        /// 登記所情報検索サイトを開く
        /// </summary>
        public ISiteDataRecord ShowTokishoJosho(string toAplId, string toAplNum)
        {
            ISiteDataRecord record;
            try
            {   // 登記所情報検索サイトを開く
                // "1" and any unrecognised code keep the default Toukisho site kind; "2" to "6"
                // pick the other kinds.
                TokishoSiteSetKubun kubun = TokishoSiteSetKubun.Toukisho;
                switch (toAplNum)
                {
                    case "2":
                        kubun = TokishoSiteSetKubun.KetsugyouKikin;
                        break;
                    case "3":
                        kubun = TokishoSiteSetKubun.SonotaKin;
                        break;
                    case "4":
                        kubun = TokishoSiteSetKubun.HatsuushutsuKyoutaku;
                        break;
                    case "5":
                        kubun = TokishoSiteSetKubun.Bengoshiren;
                        break;
                    case "6":
                        kubun = TokishoSiteSetKubun.Kyotaku;
                        // Code "6" requires the downloaded Kyoutaku site URL; without it the user
                        // is told to fetch it first and null is returned before any dialog opens.
                        if (G2Bridge.Tokinet.DataModel.DownloadResource.DownloadResourceURL.SiteKyoutaku == null)
                        {
                            MessageBox.Show("最新の供託所の情報が取得されていません。\n取得した上で再度お試しください。");
                            return null;
                        }
                        break;
                }

                // Any exception from the site lookup or the dialog shows a message and produces
                // null, the same result a caller gets when nothing is selected.
                ITokishoSiteSet site = G2TokinetResourceManager.Resources.TokishoSiteManager.GetSiteSetByKubun(kubun);
                ToukishoConditionCtx toukishoCondition = new ToukishoConditionCtx();
                toukishoCondition.Prefecture = string.Empty;
                toukishoCondition.ToukishoCode = string.Empty;
                record = ToukishoToolUtility.Instance.ShowSelectDialog(kubun, site, toukishoCondition);
            }
            catch (Exception e)
            {
                MessageBox.Show("登記所情報の表示に失敗しました。\n" + e.Message);
                record = null;
            }
            return record;
        }
		/// <summary>
		/// 指定されたXPathの値を取得する。
		/// </summary>
		/// <param name="xpath"></param>
		public string getXPathValue(string xpath)
		{
			// Unlike the setters, reading has no exception handling, so any error reaches the
			// caller.
			return ShinseiEditorUtility.Instance.getNodeValue(ShinseiCtx, xpath);
		}
	}

    /// <summary>
    /// Handler bound to a specific IShinseiVM; the constructor reads vm.Ctx, so vm must not be
    /// null.
    /// </summary>
    [ComVisible(true)]
    public class SKoukenHandler : ObjHandler
    {
        public SKoukenHandler(IShinseiVM vm)
        {
            ShinseiVM = vm;
            ShinseiCtx = vm.Ctx;
        }

        public void SelectTokishoJoho(string toAplId, string toAplNum)
        {
            // Only a chosen record reaches the page, as the arguments toAplId, office name and
            // office code.
            ISiteDataRecord record = ShowTokishoJosho(toAplId, toAplNum);
            if (record != null)
            {
                List<object> args = new List<object>();
                args.Add(toAplId);
                args.Add(record.ToukisyoName);
                args.Add(record.ToukisyoCode);
                ShinseiVM.InvokeScript("Set_OfficeData", args.ToArray());
            }
        }

        //
        // 文字情報ツールのプロセスを起動して、コード変換結果を使用します。
        //
        public void InvokeRetrieveMultibyteCharactorProcess(string path)
        {
            // Each call uses a new GUID-named work folder under the online application temp
            // folder, so the session file and images never clash between calls.
            string workfolder = Path.Combine(OLShinseiIchiranUtility.GetOLShinseiTempFolder(), Guid.NewGuid().ToString());
            // Removed after the tool finishes, but only if no exception occurs earlier in the
            // outer try.
            string lockfile = Path.Combine(ShinseiVM.Ctx.KosekiFolder, "lock");
            try
            {
                if (! Directory.Exists(workfolder))
                {
                    Directory.CreateDirectory(workfolder);  // ワークフォルダを作成する
                }
                //
                //  文字情報ツールのセッションファイルを作成する
                //
                string session = Path.Combine(workfolder, "KosekiCharInfoSession.xml");
                // The session file passes the favourites and history file paths to the tool, and
                // the same file is read back below for the tool's results.
                XDocument sessiondoc = new XDocument();
                sessiondoc.Add(new XElement("KosekiCharSession",
                    new XElement("Request",
                        new XElement("FavoritesPath", Path.Combine(G2ConnectionPath.LegalKosekiCharPath, "KosekiFavorites.xml")),
                        new XElement("HistoriesPath", Path.Combine(G2ConnectionPath.LegalKosekiCharPath, "KosekiHistories.xml"))
                    )
                ));
                sessiondoc.Save(session);
                //
                // 文字情報ツールを起動し、文字変換を実行する
                //
                CharsetInfoCtx charinfo = new CharsetInfoCtx();
                charinfo.SessionFileName = session;
                // Per the comment below, only ExitCode 0 can lead to a code update; any other code
                // skips straight to removing the lock file.
                charinfo.Run();
                //
                //　ダイアログ戻りコード（0:戻り値0でOKボタン選択 1:戻り値0でキャンセルボタンを選択 2:戻り値-1で更新エリアが空）
                //
                if (charinfo.ExitCode == 0)
                {
                    //
                    // セッションファイルから結果（文字コード）を取得する
                    //
                    try
                    {
                        string kosekicode = string.Empty;
                        XDocument doc = XDocument.Load(session);
                        bool isupdate = false;
                        // The result counts as an update if any Status element anywhere in the
                        // session file has the value "0".
                        foreach (XElement el1 in doc.Descendants("Status"))
                        {
                            if (el1.Value.Equals("0"))
                            {
                                isupdate = true;
                            }
                        }
                        if (isupdate)
                        {
                            // Each CharInfo contributes its first KosekiCode, so with several
                            // CharInfo elements the last one's code is the one sent.
                            foreach (XElement el1 in doc.Descendants("CharInfo"))
                            {
                                foreach (XElement el2 in el1.Descendants("KosekiCode"))
                                {
                                    kosekicode = el2.Value;
                                    break;
                                }
                                foreach (XElement el2 in el1.Descendants("bitmap"))
                                {
                                    string imagefile = Path.Combine(workfolder, el2.Value);
                                    String ext = Path.GetExtension(imagefile).ToLower();
                                    // Only the first .png bitmap is copied and the loop then
                                    // stops; bitmaps with other extensions are skipped.
                                    if (ext == ".png")
                                    {
                                        try
                                        {
                                            string todfle = Path.Combine(ShinseiVM.Ctx.ExtFontsFolder, Path.GetFileName(imagefile));
                                            if (File.Exists(todfle))
                                            {
                                                try
                                                {
                                                    // File.Copy without overwrite throws if the target
                                                    // exists, so any existing copy is deleted first; a
                                                    // failed delete makes the copy fail, and that
                                                    // failure is swallowed by the catch below.
                                                    File.Delete(todfle);
                                                }
                                                catch { }
                                            }
                                            File.Copy(imagefile, todfle);
                                            // The same image is also placed in the context's work
                                            // folder, replacing any file of that name there.
                                            todfle = Path.Combine(ShinseiVM.Ctx.WorkFolder, Path.GetFileName(imagefile));
                                            if (File.Exists(todfle))
                                            {
                                                try
                                                {
                                                    File.Delete(todfle);
                                                }
                                                catch { }
                                            }
                                            File.Copy(imagefile, todfle);
                                        }
                                        catch { }
                                        // Reached even when the copies failed, so at most one .png
                                        // per CharInfo is tried.
                                        break;
                                    }
                                }
                            }
                            //
                            //  コード変換した文字コードに更新
                            //
                            if (!string.IsNullOrEmpty(kosekicode))
                            {   
                                List<object> args = new List<object>();
                                args.Add(path);
                                args.Add(kosekicode);
                                // The script receives the caller's path and the converted code,
                                // and is called only when a non-empty code was found.
                                ShinseiVM.InvokeScript("updateMultibyteCharactorForward", args.ToArray());
                            }
                        }
                    }
                    catch { }
                }
                if (File.Exists(lockfile))
                {
                    try
                    {
                        // Deleting the lock file in the applicant folder is attempted after any
                        // tool exit code, and a failed delete is ignored.
                        File.Delete(lockfile);
                    }
                    catch { }
                }
            }
            catch { }
        }
    }
}
