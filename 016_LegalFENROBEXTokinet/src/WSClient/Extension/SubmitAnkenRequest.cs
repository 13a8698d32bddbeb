/*
 * Holds one case to submit and tracks it from pre-send checks to the recorded result.
 * CheckAndMakeZip must run first. It opens the case folder and runs a chain of local checks, and
 * if all pass it builds Application.zip and remembers its path. GetSubmitZipData then returns the
 * zip's bytes. After sending, the outcome is read through Trace, which is opened lazily and
 * cached. SaveTrace and SaveBackup persist that outcome, and OnFinishSubmitProcess writes the
 * returned number back into index.rdf. State, IsRenkenBreak and the trace status together decide
 * IsSubmitSuccess.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Legal.FENROBEX.Tokinet.DataModel;
using Legal.FENROBEX.Tokinet.WSDLProxy;
using System.Xml;
using Legal.Util;
using Legal.Util.LXml;
using System.Net;
using System.Text;
using Legal.Util.Logging;

namespace Legal.FENROBEX.Tokinet.WSClient.Extension
{
  /// <summary>
  /// ToKiNeT申請情報送信要求
  /// </summary>
  public class SubmitAnkenRequest
  {
    /// <summary>
    /// Minimal IPkgCheckItemResult used to add extra results to a package check context. Its
    /// Japanese name is looked up from the tag name.
    /// </summary>
    private class PkgCheckItemResultBase : IPkgCheckItemResult
    {
      private string _tagName;
      private PkgCheckItemResultStatus _resStatus;

      /// <summary>
      /// Starts empty, not null, so a result created without a message still formats cleanly.
      /// </summary>
      private string _msg = string.Empty;

      public PkgCheckItemResultBase(string tagName)
      {
        _tagName = tagName;
      }

      #region IPkgCheckItemResult メンバ

      public string TagName
      {
        get { return _tagName; }
      }

      public Legal.FENROBEX.Tokinet.DataModel.PkgCheckItemResultStatus ResultStatus
      {
        get { return _resStatus; }
        set { _resStatus = value; }
      }

      public virtual string JpName
      {
        get { return SdsPackageRuleConstants.GetJpName(TagName); }
      }

      public string Message
      {
        get { return _msg; }
        set { _msg = value; }
      }

      #endregion
    }

    /// <summary>
    /// Result that is always Fail. The exception constructor keeps the exception and leaves Message
    /// empty, while the message constructor leaves OccurredException null.
    /// </summary>
    private class PkgCheckFault : PkgCheckItemResultBase
    {
      private Exception _ex;

      public PkgCheckFault(string tagName, Exception ex)
        : base(tagName)
      {
        _ex = ex;
        this.ResultStatus = Legal.FENROBEX.Tokinet.DataModel.PkgCheckItemResultStatus.Fail;
      }

      public PkgCheckFault(string tagName, string message)
        : base(tagName)
      {
        this.ResultStatus = Legal.FENROBEX.Tokinet.DataModel.PkgCheckItemResultStatus.Fail;
        this.Message = message;
      }

      public Exception OccurredException
      {
        get { return _ex; }
      }
    }

    /// <summary>
    /// 状態
    /// </summary>
    public enum StateType
    {
      /// <summary>
      /// 待機中
      /// </summary>
      Ready,

      /// <summary>
      /// 送信中
      /// </summary>
      InProcess,

      /// <summary>
      /// 送信終了
      /// </summary>
      Finished,
    }


    /// <summary>
    /// Starts as Ready, the enum's default, and is changed only through SetState.
    /// </summary>
    private StateType _state;

    /// <summary>
    /// 状態を設定する
    /// </summary>
    /// <param name="nstate"></param>
    internal void SetState(StateType nstate)
    {
      _state = nstate;
    }

    /// <summary>
    /// 状態
    /// </summary>
    public StateType State
    {
      get { return _state; }
    }

    /// <summary>
    /// 指定する登記所コード
    /// </summary>
    /// <remarks>
    /// 認証不要の場合は、不正となります。
    /// </remarks>
    public string TokishoCode { get; set; }

    /// <summary>
    /// 申請案件数
    /// </summary>
    public int Total { get; set; }

    /// <summary>
    /// 何番目の申請か
    /// </summary>
    public int Seq { get; set; }


    /// <summary>
    /// 同時申請番号
    /// </summary>
    public int DojuniBango { get; set; }

    /// <summary>
    /// ANKENフォルダパス
    /// </summary>
    public string AnkenFolder { get; set; }

    /// <summary>
    /// 案件ID
    /// </summary>
    public string AnkenID { get; set; }

    /// <summary>
    /// 付加情報
    /// </summary>
    public KVStringSet Extra
    {
      // Backed by _nvs, which is created with the object, so this is never null. SaveTrace copies
      // it into the trace.
      get { return _nvs; }
    }

    /// <summary>
    /// Null until CheckAndMakeZip finishes successfully.
    /// </summary>
    private string AnkenZipFile { get; set; }

    internal void CheckAndMakeZip(WsTokinetEndPoint endPoint)
    {
      // A null code is treated as empty, so every later test only needs to check for empty.
      if (this.TokishoCode == null)
      {
        TokishoCode = string.Empty;
      }

      // Opening before the try means a missing case folder throws DirectoryNotFoundException as it
      // is, without the data-check prefix.
      var folder = SdsAnkenFolder.Open(AnkenFolder);

      try
      {
        //一度既存申請情報内の整合性確認を行う

        //申請番号の入った申請情報は再送信不可
        if (!string.IsNullOrEmpty(folder.ShinseiFolder.IndexRdf.KanriJoho.ShinseiBango))
        {
          string message = string.Format("申請番号が設定されています。すでに送信している可能性があります。");
          throw new Exception(message);
        }

        var trace = folder.LoadAnkenTrace();
        // The trace file is a second record of a past send. A missing file, or one without submit
        // information, passes this check.
        if (trace != null)
        {
          var info = trace.SubmitInformation;
          if (info != null && !string.IsNullOrEmpty(info.ShinseiBango))
          {
            string message
                = string.Format("申請番号が保存されています。すでに送信している可能性があります。");
            throw new Exception(message);
          }
        }

        // Template-version checking is skipped when the demo setting exists.
        if (!TokinetDemoSetting.ExistTokinetDemoSetting())
        {
          var kanriJoho = folder.ShinseiFolder.IndexRdf.KanriJoho;

          //手続マスタから手続き情報を取得
          var tetsuzukiInfo = TokinetResources.Resources.YoshikiManager.GetLatestYoshikiByTetsuzukiID(kanriJoho.TetsuzukiID);

          //様式がバージョンアップされたか
          int nowTemplateVersion = 0;
          try
          {
            // Any parse failure, including a null or non-numeric version, is turned into a single
            // message. The catch keeps the original exception out of the message.
            nowTemplateVersion = int.Parse(kanriJoho.TemplateVersion);
          }
          catch
          {
            throw new Exception("現在の様式バージョンを取得できませんでした");
          }

          int latestTemplateVersion = 0;
          try
          {
            latestTemplateVersion = int.Parse(TokinetResources.Resources.YoshikiManager.GetLatestTemplateVersionByTetsuzukiID(kanriJoho.TetsuzukiID));
          }
          catch
          {
            throw new Exception("最新様式バージョンを取得できませんでした");
          }

          // Only an older template is rejected. For example, a current version of 3 against a
          // latest of 4 throws, while 4 against 4, or 5 against 4, passes.
          if (nowTemplateVersion < latestTemplateVersion)
          {
            string message = string.Format("申請可能な様式バージョンではありません。様式が更新されている可能性があります。（最新様式Ver:{0}、送信様式Ver：{1}）", latestTemplateVersion.ToString(), nowTemplateVersion.ToString());
            throw new Exception(message);
          }
        }

        var checker = new SdsPackageRuleChecker(folder.ShinseiFolder, SdsPackageRuleCheckCtxStateType.BeforeSubmit, endPoint);

        //チェック実施
        IPkgCheckCtx context = checker.DoCheck();

        //代行者のとき、商業登記申請
        if (checker.ShinseiFolder.TetsuzukiID.StartsWith("HM10", StringComparison.OrdinalIgnoreCase) && context.EndPoint != null)
        {
          // Applies only to IDs starting with HM10 and to an endpoint with Code 1. If no error
          // with tag "Represent" is present, one is added, so at most one such error ever exists.
          if (context.EndPoint.Code == 1)
          {
            bool isFail = true;
            foreach (IPkgCheckItemResult res in context.GetErrorItemResults())
            {
              if (res.TagName == "Represent")
              {
                isFail = false;
              }
            }

            //代行者に不適切な項目が含まれる場合は、受付代行送信不可の旨を出力
            if (isFail)
            {
              context.AddItemResult(new PkgCheckFault("Represent", "受付代行システムへ送信できない申請が含まれています"));
            }
          }
        }

        //パッケージルールチェック結果の簡易集計
        if (context.TotalResult == PkgCheckItemResultStatus.Fail)
        {
          // Each error is written as "JpName(Message)" on its own line, and the whole text becomes
          // the exception message.
          StringBuilder messages = new StringBuilder();

          foreach (IPkgCheckItemResult res in context.GetErrorItemResults())
          {
            string message = string.Format("{0}({1})", res.JpName, res.Message);
            messages.AppendLine(message);
          }

          //パッケージルールチェックエラーがあるので、エラーメッセージ表示し例外を飛ばす
          throw new Exception(messages.ToString());
        }


        // An empty office code is rejected only for the two HM06 procedures listed.
        if (string.IsNullOrEmpty(TokishoCode))
        {
          // An empty office code is allowed for all procedure IDs other than these two exact ones.
          var tetsuzukiId = checker.ShinseiFolder.TetsuzukiID;
          if (tetsuzukiId.Equals("HM0600000100001") || tetsuzukiId.Equals("HM0600000200001"))
          {
            throw new Exception("登記所コードが設定されていません");
          }
        }
        else
        {
          var kanriJoho = folder.ShinseiFolder.IndexRdf.KanriJoho;

          //手続き情報の登記所サイト設定を記録
          ITokishoSiteSet siteSet =
            TokinetResources.Resources.TokishoSiteManager.GetSiteSetByTetsuzukiID(kanriJoho.TetsuzukiID);
          //検索データを取得する
          ISiteDataRecord record = siteSet.GetDataByCode(TokishoCode);
          // The code must exist in the site set for this procedure ID.
          if (record == null)
          {
            throw new Exception("無効な登記所コードが設定されています");
          }

          //有効開始日と有効終了日を確認
          DateTime? startDateValue = DateTimeUtility.GetDateTimeFromSimpleDateString(record.StartDate);
          DateTime? endDateValue = DateTimeUtility.GetDateTimeFromSimpleDateString(record.EndDate);

          // The start date is inclusive, so a code that starts today is accepted. A missing or
          // unparsable date leaves that bound unchecked.
          if (startDateValue.HasValue)
          {
            if (DateTime.Today < startDateValue.GetValueOrDefault())
            {
              throw new Exception("有効期間外の登記所コードが設定されています");
            }
          }

          if (endDateValue.HasValue)
          {
            // The end date is exclusive: when the end date is today, the code is already rejected.
            if (DateTime.Today >= endDateValue.GetValueOrDefault())
            {
              throw new Exception("有効期間外の登記所コードが設定されています");
            }
          }
        }


        string tetsuzukiId2 = checker.ShinseiFolder.TetsuzukiID;


        //V4.1 HM025：印鑑カード番号に全角文字がないか確認
        if (tetsuzukiId2.Equals("HM0600000200001"))
        {
          XmlNodeList list = checker.ShinseiFolder.Shinseisho.Document.SelectNodes(@"//印鑑カード番号");
          if (list != null)
          {
            foreach (XmlNode node in list)
            {
              string innerText = node.InnerText;
              if (!string.IsNullOrEmpty(innerText))
              {
                //半角状態にしたものと元が同じであるか確認
                if (!innerText.Equals(StringUtil.ZenkakuToHankaku(innerText)))
                {
                  throw new Exception("印鑑カード番号に全角文字列が使用されています");
                }
              }
            }
          }
        }


        //V4.2「登記完了証の交付方法」を必須にします。
        if (tetsuzukiId2.Equals("HM0501100110001")
           || tetsuzukiId2.Equals("HM0501100120001")
           || tetsuzukiId2.Equals("HM0501100130001")
           || tetsuzukiId2.Equals("HM0501200110001")
           || tetsuzukiId2.Equals("HM0501200120001")
           || tetsuzukiId2.Equals("HM0501200130001")
           || tetsuzukiId2.Equals("HM0502100110001")
           || tetsuzukiId2.Equals("HM0502100120001")
           || tetsuzukiId2.Equals("HM0502200100001")
           || tetsuzukiId2.Equals("HM0501250110001")
           || tetsuzukiId2.Equals("HM0502250100001")
           || tetsuzukiId2.Equals("HM0502200230001")
          )
        {
          var shinseiSho = checker.ShinseiFolder.Shinseisho;
          // Correction (hosei) applications are exempt. Other applications must contain at least
          // one node of the named element.
          if (!shinseiSho.IsHosei())
          {
            //補正ではなくて、「登記完了証の交付方法」が見つからなかった場合、バージョンが古いので、
            //バージョンアップの旨をメッセージを表示して、送信出来ない様にする。
            XmlNodeList list = checker.ShinseiFolder.Shinseisho.Document.SelectNodes(@"//登記完了証の交付方法");
            if (list == null || list.Count <= 0)
            {
              throw new Exception("登記完了証の交付方法が存在しません。ご使用中のシステムのバージョンが古い可能性があります。");
            }

          }
        }

        //V4.6「信託目録請求項目」の「含む」という値は排除
        if (tetsuzukiId2.Equals("HM0500000100001"))
        {
          XmlNodeList list = checker.ShinseiFolder.Shinseisho.Document.SelectNodes(@"//信託目録請求項目");
          if (list != null)
          {
            foreach (XmlNode node in list)
            {
              string innerText = node.InnerText;
              // Only an exact match on the text is rejected, and the first match stops the check.
              if (innerText == @"含む")
              {
                throw new Exception("信託目録請求項目に不正な値が設定されています");
              }
            }
          }
        }

        //V5.1  「被取下手続番号」
        if (tetsuzukiId2.Equals("HM0605099900001"))
        {
          var shinseiSho = checker.ShinseiFolder.Shinseisho;
          XmlNode node = shinseiSho.Document.SelectSingleNode(@"//被取下手続番号");
          // The element must be present and must hold non-empty text, and each case has its own
          // message.
          if (node != null)
          {
            string innerText = node.InnerText;
            if (string.IsNullOrEmpty(innerText))
            {
              throw new Exception("被取下手続番号の値が存在しません。");
            }
          }
          else
          {
            throw new Exception("被取下手続番号が存在しません。");
          }
        }

        if (!TokinetDemoSetting.ExistTokinetDemoSetting())
        {
          //V7.0の様式改正対応 2012/01/10(火)から 電子公証の送信が可能
          if (tetsuzukiId2.Equals("HM1000000001001")
            || tetsuzukiId2.Equals("HM1000000001002")
          || tetsuzukiId2.Equals("HM1000000001003")
          || tetsuzukiId2.Equals("HM1000000001004")
          || tetsuzukiId2.Equals("HM1000000001005")
            )
          {
            DateTime startDate = new DateTime(2012, 1, 10);
            // Compares only the date part, so these IDs are blocked before a fixed start date and
            // allowed from that day on. The check is skipped in demo mode.
            if (DateTime.Today < startDate)
            {
              throw new Exception("電子公証の送信は平成２４年１月１０日（火）からです。");
            }
          }
        }

        //会社法人マスタ関連
        //会社順序番号が12桁であるかローカルチェックを行う
        if (tetsuzukiId2.IndexOf("HM06") == 0 && !checker.ShinseiFolder.Shinseisho.IsHosei())
        {
          XmlNode node = checker.ShinseiFolder.Shinseisho.Document.SelectSingleNode(@"//会社順序番号");
          if (node != null)
          {
            string value = node.InnerText;
            if (!string.IsNullOrEmpty(value))
            {
              // Applies only to IDs that begin with HM06 and are not corrections. A missing node
              // or an empty value passes, and any other value must be exactly 12 characters.
              if (value.Length != 12)
              {
                throw new Exception("会社法人等番号が１２桁ではありません");
              }
            }
          }

        }

        //補正申請でない場合、申請手続き情報直下に
        //移転した持分の課税価格が存在したらエラーとする。
        if (tetsuzukiId2.StartsWith("HM05012", StringComparison.OrdinalIgnoreCase)
          || tetsuzukiId2.StartsWith("HM05022", StringComparison.OrdinalIgnoreCase))
        {
          var shinseiSho = checker.ShinseiFolder.Shinseisho;
          if (!shinseiSho.IsHosei())
          {
            // The path requires the element to sit directly under the parent element, so the same
            // element placed elsewhere is not flagged here.
            XmlNode node = checker.ShinseiFolder.Shinseisho.Document.SelectSingleNode(@"//申請手続き情報/移転した持分の課税価格");
            if (node != null)
            {
              throw new Exception("「移転した持分の課税価格」の記載場所が不正です。申請データから「移転した持分の課税価格」を削除して、課税価格欄から再度追加してください。");
            }
          }
        }

        //補正申請でない場合、他管轄物件種別に建物の値が
        //存在したらエラーメッセージを出す。
        if (tetsuzukiId2.StartsWith("HM05012", StringComparison.OrdinalIgnoreCase)
          || tetsuzukiId2.StartsWith("HM05022", StringComparison.OrdinalIgnoreCase))
        {
          var shinseiSho = checker.ShinseiFolder.Shinseisho;
          if (!shinseiSho.IsHosei())
          {
            XmlNodeList nodeList = checker.ShinseiFolder.Shinseisho.Document.SelectNodes(@"//他管轄物件/他管轄物件特定情報/他管轄物件種別");
            if (nodeList != null)
            {
              foreach (XmlNode node in nodeList)
              {
                string nodeValue = node.InnerText;
                // Any one matching node with the exact value rejects the whole application.
                if (nodeValue == "建物")
                {
                  throw new Exception("他管轄物件種別に不正な値が設定されています。他管轄物件は「その他事項」に入力してください。");
                }
              }
            }
          }
        }

      }
      catch (Exception ex)
      {
        // Every failure in the try, including the package-check summary, is thrown again as a
        // plain Exception with this prefix and the original message. The original exception is not
        // attached.
        string message
          = string.Format("データチェックエラーがあります：{0}",
            ex.Message);

        throw new Exception(message);
      }

      //送信用のデータを作成する
      folder.CreateNewSubmitZipFile();

      // The path is only recorded after every check has passed and the zip has been rebuilt.
      this.AnkenZipFile = folder.SubmitZipFullPath;
    }

    /// <summary>
    /// Valid only after a successful CheckAndMakeZip. Before that, AnkenZipFile is null and
    /// File.ReadAllBytes throws ArgumentNullException.
    /// </summary>
    public byte[] GetSubmitZipData()
    {
      //格納されたZipファイルのバイナリ内容を取得して返す
      return File.ReadAllBytes(AnkenZipFile);
    }

    /// <summary>
    /// Cached, so every property that reads Trace shares one trace object.
    /// </summary>
    private ShinseiAnkenTrace _trace;

    /// <summary>
    /// 案件管理情報
    /// </summary>
    public ShinseiAnkenTrace Trace
    {
      get
      {
        if (this._trace == null)
        {
          // The case folder is opened again here instead of reusing the one from CheckAndMakeZip,
          // so Trace also works on a request that was never checked.
          var ankenFolder = SdsAnkenFolder.Open(AnkenFolder);
          string traceFullpath = ankenFolder.ShinseiAnkenTraceFullPath;

          this._trace = ShinseiAnkenTrace.CreateFile(
            traceFullpath,
            ShinseiAnkenTrace.CreationDisposition.CREATE_ALWAYS);
        }
        return this._trace;
      }
    }

    private KVStringSet _nvs = new KVStringSet();

    public void SaveTrace()
    {
      // Nothing is saved until submit information exists. When it does, ExtraData is cleared first
      // so that it ends up matching Extra exactly.
      if (Trace.SubmitInformation != null)
      {
        Trace.ExtraData.Clear();
        Trace.ExtraData.Import(this._nvs);

        Trace.Save();
      }
    }

    public bool IsSubmitSuccess
    {
      get
      {
        // Success needs all of these at once: state Finished, no reverse-send stop, submit
        // information present, and status 0. Any other case returns false.
        if (this.State == StateType.Finished)
        {
          if (!this.IsRenkenBreak)
          {
            if (this.Trace.SubmitInformation != null)
            {
              if (this.Trace.SubmitInformation.Status == 0)
              {
                return true;
              }
            }
          }
        }

        return false;
      }
    }

    /// <summary>
    /// Writes the returned number into index.rdf, which makes a later CheckAndMakeZip on this case
    /// refuse to send again. Failures are only logged and never reach the caller.
    /// </summary>
    public void OnFinishSubmitProcess()
    {
      try
      {
        var trace = this.Trace;
        var info = trace.SubmitInformation;
        if (info != null)
        {
          string shinseiBango = info.ShinseiBango;
          // An empty or missing number leaves index.rdf untouched.
          if (!string.IsNullOrEmpty(shinseiBango))
          {
            var folder = SdsAnkenFolder.Open(AnkenFolder);
            var shinseiFolder = folder.ShinseiFolder;
            shinseiFolder.IndexRdf.KanriJoho.ShinseiBango = shinseiBango;
            ((LXDomDocument)shinseiFolder.IndexRdf).Save();
          }
        }
      }
      catch (Exception ex)
      {
        Log.Write(ex);
      }
    }

    //逆送信によって残申請送信を中止した場合はtrueとなります
    bool _renkenBreak;

    /// <summary>
    /// 逆送信処理によって、残申請送信を中止した場合はtrue、残申請も送信処理した場合はfalse
    /// </summary>
    public bool IsRenkenBreak
    {
      get { return _renkenBreak; }
      set { _renkenBreak = value; }
    }

    /// <summary>
    /// Set through SetErrorException and exposed read-only. It stays null until that is called.
    /// </summary>
    private Exception _errException;

    internal void SetErrorException(Exception ex)
    {
      this._errException = ex;
    }

    public Exception ErrorException
    {
      get { return this._errException; }
    }

    /// <summary>
    /// 申請番号
    /// </summary>
    public string ShinseiBango
    {
      get
      {
        // Returns an empty string, not null, when no submit information has been recorded.
        var info = this.Trace.SubmitInformation;
        if (info != null)
        {
          return info.ShinseiBango;
        }
        return string.Empty;
      }
    }

    /// <summary>
    /// 最終更新日時
    /// </summary>
    public DateTime? SaishuKoshinNichiji
    {
      get
      {
        // Null when no submit information exists.
        var info = this.Trace.SubmitInformation;
        if (info != null)
        {
          return info.SaishuKoshinNichiji;
        }
        return null;
      }
    }

    /// <summary>
    /// 送信要求時に返却された処理ステータスコード
    /// </summary>
    public int? SubmitResponseStatus
    {
      get
      {
        // Null means there is no response recorded yet, which is different from a real status of
        // 0.
        var info = this.Trace.SubmitInformation;
        if (info != null)
        {
          return info.Status;
        }
        return null;
      }
    }

    /// <summary>
    /// 送信バックアップを保存する
    /// </summary>
    public void SaveBackup()
    {
      // A backup is written only when submit information exists.
      var info = this.Trace.SubmitInformation;
      if (info != null)
      {
        this.Trace.SaveBackup();
      }
    }

    static ILog Log = Logger.GetLog(typeof(SubmitAnkenRequest));
  }
}
