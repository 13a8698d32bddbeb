/*
 * Fetches the form collection in two steps. The constructor downloads the application-form
 * classification XML into a temporary file, and DownloadResource later fetches the form archive
 * from a second URL. Published reads the release date from the classification file, and SaveBunrui
 * and LoadBunrui give callers that same file. All three therefore depend on the constructor's
 * download having succeeded. Dispose removes the temporary file.
 */
using System;
using System.IO;
using System.Net;
using System.Xml;
using Legal.Util.IO;
using Legal.Util;
using Legal.Util.Zip;

namespace Legal.G2Bridge.Tokinet.DataModel.DownloadResource
{
  class WebResourceYoshiki : IWebResource, IDisposable
  {
    #region Private Field

    ResourceInfo _info;
    string _tempFile;

    #endregion

    #region Constructor
    public WebResourceYoshiki(ResourceInfo info)
    {
      _info = info;
      Init();
    }
    #endregion

    #region Property

    public bool? ExistUserID { get; set; }

    #endregion

    #region Private Method

    private void Init()
    {
      _tempFile = GetTempFile();

      try
      {
        // normally open
        WebRequest request = ResourceInfo.CreateWebRequest(DownloadResourceURL.ShiseishoBunrui);
        using (WebResponse res = request.GetResponse())
        {
          using (Stream instream = res.GetResponseStream())
          {
            using (Stream outstream = IOUtils.GetOutputStream(_tempFile))
            {
              IOUtils.CopyStream(instream, outstream);
            }
          }
        }
      }
      catch
      {
        // A failed download is swallowed and the temporary file removed, so later reads of it
        // throw instead of the constructor.
        if (File.Exists(_tempFile)) File.Delete(_tempFile);
      }
    }

    #endregion

    #region Public Method

    #region Utility

    private string GetTempFile()
    {
      string tempFolder = Path.Combine(Path.GetTempPath(), "Legal");
      if (!Directory.Exists(tempFolder)) Directory.CreateDirectory(tempFolder);

      return Path.Combine(tempFolder, Guid.NewGuid().ToString());
    }

    public void SaveBunrui(string file)
    {
      using (Stream instream = IOUtils.GetInputStream(_tempFile))
      {
        using (Stream outstream = IOUtils.GetOutputStream(file))
        {
          IOUtils.CopyStream(instream, outstream);
        }
      }
    }

    public XmlDocument LoadBunrui()
    {
      XmlDocument doc = new XmlDocument();
      doc.Load(_tempFile);

      return doc;
    }

    public DateTime? Published
    {
      get
      {
        DateTime? date = null;
        try
        {
          XmlDocument bunrui = LoadBunrui();
          XmlNode node = bunrui.SelectSingleNode("/申請書分類/@リリース日");
          // Reads the リリース日 attribute of the 申請書分類 root in yyyy/MM/dd form. A missing file, a
          // missing attribute or any other format ends in the catch below.
          date = DateTimeUtility.GetDateTimeFromFormatString(node.InnerText, "yyyy/MM/dd");
        }
        catch
        {
          // Every failure is replaced by this one exception, and the original cause is not
          // attached.
          throw new Exception("更新日が取得できないため、ダウンロードを中止します");
        }
        return date;
      }
    }

    public void DownloadResource(string file)
    {
      WebRequest request = ResourceInfo.CreateWebRequest(DownloadResourceURL.Yoshiki);
      using (WebResponse res = request.GetResponse())
      {
        using (Stream instream = res.GetResponseStream())
        {
          using (Stream outstream = IOUtils.GetOutputStream(file))
          {
            IOUtils.CopyStream(instream, outstream);
          }
        }
      }

      //通常設定だとここまで来てしまうため、ファイル構造を同じかチェックする
      if (!ZipUtil.IsZipFile(file, ZipUtil.GetCreateParam932()))
      {
        // The archive is checked with ZipUtil.IsZipFile using GetCreateParam932. A file that fails
        // the check stays in place, and this exception aborts the download.
        throw new Exception("構造が正しく無いため、ダウンロードを中止します");
      }
    }

    #endregion

    #region IDisposable メンバ

    public void Dispose()
    {
      if (File.Exists(_tempFile)) File.Delete(_tempFile);
    }
    #endregion

    #endregion
  }
}
