/*
 * Carries out a connection with System.Net.WebRequest: Connect sends one request and keeps its
 * response, the header readers connect on demand and read from that response, and Dispose closes
 * it. Header reads never throw, while GetInputStream lets connection errors surface.
 */
using System;
using System.IO;
using System.Net;

namespace Legal.Guardian.AppUpdate.Net
{
  /// <summary>
  /// System.Net.WebRequestによるUriConnectionの実装
  /// </summary>
  public class WebUriConnection : UriConnection
  {
    #region コンストラクタ
    internal WebUriConnection(Uri uri) : base(uri)
    {
    }
    #endregion

    #region Dispose
    /// <summary>
    /// The response is closed only while not yet disposed, and before the base call marks the
    /// object disposed, so a second Dispose does not close it again.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (!this.disposed)
      {
        if (this.mResponse != null)
        {
          this.mResponse.Close();
          this.mResponse = null;
        }
      }
      base.Dispose(disposing);
    }
    #endregion

    public override void Connect()
    {
      // After a successful connect no second request is sent.
      if (mConnected)
      {
        return;
      }

      WebRequest request = WebRequest.Create(URI);
      WebResponse response = request.GetResponse();
      SetWebResponse(response);
    }

    /// <summary>
    /// Subclasses can supply a response themselves; a second response is refused with an exception.
    /// </summary>
    protected void SetWebResponse(WebResponse response)
    {
      if (response == null)
      {
        throw new ArgumentNullException("response");
      }
      if (this.mResponse != null)
      {
        // 2回目の呼び出しはサポートされていない
        throw new ApplicationException("既にResponseが設定されています");
      }

      this.mResponse = response;
      this.mConnected = true;
    }

    private WebResponse mResponse;

    protected WebResponse Response
    {
      get
      {
        return this.mResponse;
      }
    }

    /// <summary>
    /// A failed Connect is swallowed; with no response the header access throws and null is
    /// returned, and the next call tries to connect again.
    /// </summary>
    public override string GetHeaderField(string name)
    {
      try
      {
        Connect();
      }
      catch
      {
      }

      try
      {
        return mResponse.Headers[name];
      }
      catch
      {
        return null;
      }
    }

    public override string GetResponseHeaderAll()
    {
      try
      {
        Connect();
      }
      catch
      {
      }

      try
      {
        WebHeaderCollection hc = this.mResponse.Headers;
        return hc.ToString();
      }
      catch
      {
        return null;
      }
    }

    /// <summary>
    /// Unlike the header readers, connection and stream errors propagate to the caller here.
    /// </summary>
    public override Stream GetInputStream()
    {
      Connect();
      return this.mResponse.GetResponseStream();
    }
  }
}
