/*
 * Base for reading a resource by URI: the factory returns HttpUriConnection for http and https and
 * WebUriConnection for any other scheme. The typed header properties all go through the virtual
 * GetHeaderField, which returns null here, so on the base class they yield their defaults.
 * Subclasses supply Connect, the header lookups, GetInputStream and any extra cleanup in
 * Dispose(bool). Dispose and Close share one path, and the finalizer is suppressed once Dispose
 * has run.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace Legal.Guardian.AppUpdate.Net
{
  public abstract class UriConnection : IDisposable
  {
    public static UriConnection CreateUriConnection(string uriString)
    {
      // A malformed string makes the Uri constructor throw before any connection is created.
      return CreateUriConnection(new Uri(uriString));
    }

    public static UriConnection CreateUriConnection(Uri uri)
    {
      if (uri == null)
      {
        throw new ArgumentNullException("uri");
      }

      if (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
      {
        return new HttpUriConnection(uri);
      }
      else
      {
        return new WebUriConnection(uri);
      }
    }

    /// <summary>
    /// Webブラウザの設定のプロキシを使用するかどうか
    /// </summary>
    public static bool AutoProxy
    {
      get { return true; }
    }

    protected bool mConnected;
    protected Uri mUri;
    protected bool disposed;

    /// <summary>
    /// Null means no If-Modified-Since value has been set.
    /// </summary>
    protected Nullable<DateTime> mIfModifiedSince = null;

    protected UriConnection(Uri uri)
    {
      this.mUri = uri;

      if (this.mUri == null)
      {
        throw new ArgumentNullException("uri");
      }
    }

    ~UriConnection()
    {
      Dispose(false);
    }

    protected virtual void Dispose(bool disposing)
    {
      if (!disposed)
      {
        disposed = true;
      }
    }

    public void Close()
    {
      Dispose();
    }

    #region IDisposable メンバ

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    #endregion

    public abstract void Connect();

    public Uri URI
    {
      get
      {
        return this.mUri;
      }
    }

    public DateTime IfModifiedSince
    {
      // While unset, each read returns the current time at that moment rather than a fixed value.
      get { return this.mIfModifiedSince.GetValueOrDefault(DateTime.Now); }
      set { this.mIfModifiedSince = value; }
    }

    public int ContentLength
    {
      get
      {
        // Gives -1 when the header is missing or not a whole number.
        return GetHeaderFieldInt("content-length", -1);
      }
    }

    public string ContentType
    {
      get
      {
        return GetHeaderField("content-type");
      }
    }

    public string ContentEncoding
    {
      get
      {
        return GetHeaderField("content-encoding");
      }
    }

    public Nullable<DateTime> Expiration
    {
      get
      {
        return GetHeaderFieldDate("expires", null);
      }
    }

    public Nullable<DateTime> Date
    {
      get
      {
        return GetHeaderFieldDate("date", null);
      }
    }

    public Nullable<DateTime> LastModified
    {
      get
      {
        return GetHeaderFieldDate("last-modified", null);
      }
    }

    /// <summary>
    /// A null or non-numeric header makes int.Parse throw, and the catch turns that into
    /// defaultValue.
    /// </summary>
    public int GetHeaderFieldInt(string name, int defaultValue)
    {
      string val = this.GetHeaderField(name);
      try
      {
        return int.Parse(val);
      }
      catch (Exception)
      {
      }
      return defaultValue;
    }

    /// <summary>
    /// DateTime.Parse uses the current culture; a null or unparsable header returns defaultValue.
    /// </summary>
    public Nullable<DateTime> GetHeaderFieldDate(string name, Nullable<DateTime> defaultValue)
    {
      string val = this.GetHeaderField(name);
      try
      {
        return DateTime.Parse(val);
      }
      catch (Exception)
      {
      }
      return defaultValue;
    }

    public virtual string GetHeaderField(string name)
    {
      return null;
    }

    public virtual string GetResponseHeaderAll()
    {
      return null;
    }

    public virtual Stream GetInputStream()
    {
      throw new NotSupportedException("protocol doesn't support input");
    }
  }
}
