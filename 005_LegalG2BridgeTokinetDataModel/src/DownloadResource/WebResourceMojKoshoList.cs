/*
 * Downloads the registry office list through one lazily created web response that both Published
 * and DownloadResource share. The request is therefore sent at most once per instance, and Dispose
 * closes the response. Published takes the HTTP Last-Modified header; DownloadResource copies the
 * body to the target file and then checks its content.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using Legal.Util.IO;

namespace Legal.G2Bridge.Tokinet.DataModel.DownloadResource
{
  /// <summary>
  /// 登記所一覧ファイルのダウンロード
  /// </summary>
  class WebResourceMojKoshoList : IWebResource, IDisposable
  {
    #region Private Field
    ResourceInfo _info;
    WebResponse _response;
    #endregion

    #region Constructor
    public WebResourceMojKoshoList(ResourceInfo info)
    {
      _info = info;
    }
    #endregion

    #region Private Method

    private WebResponse Response
    {
      get
      {
        if (_response == null)
        {
          WebRequest request = _info.CreateWebRequest();
          _response = request.GetResponse();
        }
        return _response;
      }
    }
    private bool CheckKoshoListFile(string file)
    {
      try
      {
        using (StreamReader sr = new StreamReader(file, Encoding.UTF8))
        {
          string str = sr.ReadToEnd();
          // The file counts as valid only if its UTF-8 text contains cd1data; a read error also
          // counts as invalid.
          if (str.IndexOf("cd1data") >= 0)
          {
            return true;
          }
        }
      }
      catch
      {
      }
      return false;
    }

    #endregion

    #region IWebResource Members

    public DateTime? Published
    {
      get
      {
        HttpWebResponse httpRes = Response as HttpWebResponse;

        return httpRes.LastModified;
      }
    }

    public void DownloadResource(string file)
    {
      using (Stream instream = Response.GetResponseStream())
      {
        using (Stream outstream = IOUtils.GetOutputStream(file))
        {
          IOUtils.CopyStream(instream, outstream);
        }
      }

      //通常設定だとここまで来てしまうため、ファイル構造を同じかチェックする
      if (!CheckKoshoListFile(file))
      {
        // The rejected content stays in the target file; this exception is the only sign of the
        // failure.
        throw new Exception("構造が正しく無いため、ダウンロードを中止します");
      }
    }

    #endregion

    #region IDisposable メンバ

    public void Dispose()
    {
      if (_response != null) _response.Close();
    }

    #endregion
  }
}
