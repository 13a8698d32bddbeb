/*
 * Looks up a patch for the running application. At construction it downloads a patch feed into a
 * temporary file and keeps the first entry whose AppID and KitID match the service's AppID and
 * DSVersion. That entry then supplies the Published date, the URL that DownloadResource fetches,
 * and the basis for judging whether the copy in the shared folder is out of date. WebPatchFeed
 * parses the feed's Entries list into WebPatchEntry objects, which also load and save a single
 * entry file such as the shared Patch.xml. The temporary file lives until Dispose deletes it.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Legal.Util.LXml;
using Legal.Util.IO;
using Legal.G2Bridge.G2ENV;

namespace Legal.G2Bridge.Tokinet.DataModel.DownloadResource
{
  class WebResourceLegalPatch : IWebResource, IDisposable
  {
    #region Private Field

    ResourceInfo _info;
    WebPatchEntry _entry;

    string _tempFile;
    #endregion

    #region Constructor
    public WebResourceLegalPatch(ResourceInfo info)
    {
      _info = info;
      // Init runs inside the constructor, so creating the object already performs the feed
      // download.
      Init();
    }
    #endregion

    #region Private Method
    private void Init()
    {
      // Each instance gets its own GUID-named file, so two instances never write to the same
      // temporary file.
      _tempFile = GetTempFile();
      try
      {
        // normally open
        WebRequest request = _info.CreateWebRequest();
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

        // perse web res
        WebPatchFeed feed = new WebPatchFeed(_tempFile);
        // Only the first matching entry is kept; when none matches, _entry stays null.
        foreach (WebPatchEntry entry in feed.Entries)
        {
          if (entry.AppID.ToUpper() == LglTopicsService.Instance.AppID &&
            entry.KitID == LglTopicsService.Instance.DSVersion)
          {
            _entry = entry;
            break;
          }
        }
      }
      catch
      {
        // Any download or parse failure is swallowed after the temporary file is removed. This
        // leaves _entry null, so PatchEntry and Published report no patch and IsCangeVersoin
        // returns null.
        if (File.Exists(_tempFile)) File.Delete(_tempFile);
      }
    }
    #endregion

    #region Public Method

    public WebPatchEntry PatchEntry
    {
      get
      {
        return _entry;
      }
    }

    /// <summary>
    /// Returns null when no entry matched and true when the shared folder has no link or no
    /// Patch.xml. It also returns true when the shared Patch.xml has a KitID other than the current
    /// DSVersion; false means the shared Patch.xml already carries the current DSVersion.
    /// </summary>
    public bool? IsCangeVersoin
    {
      get
      {
        if (_entry == null)
        {
          return null;
        }
        else
        {
          if (String.IsNullOrEmpty(_info.ShareFeed.Link))
          {
            return true;
          }

          string shareFolderFolderPath = Path.Combine(_info.ShareRootFolder, _info.ShareFeed.Link);
          string shareDefaultPatchPath = Path.Combine(shareFolderFolderPath, "Patch.xml");
          if (!File.Exists(shareDefaultPatchPath))
          {
            return true;
          }

          WebPatchEntry shareDefaultPatchPathEntry = new WebPatchEntry();
          shareDefaultPatchPathEntry.Load(shareDefaultPatchPath);
          if (shareDefaultPatchPathEntry.KitID != G2ENV.LglTopicsService.Instance.DSVersion)
          {
            return true;
          }

          return false;
        }
      }
    }

    #region Utility

    private string GetTempFile()
    {
      string tempFolder = Path.Combine(Path.GetTempPath(), "Legal");
      if (!Directory.Exists(tempFolder)) Directory.CreateDirectory(tempFolder);

      // Yields %TEMP%\Legal\<new GUID> with no extension, creating the Legal folder on first use.
      return Path.Combine(tempFolder, Guid.NewGuid().ToString());
    }

    public DateTime? Published
    {
      get
      {
        if (_entry != null) return _entry.Published;
        return null;
      }
    }

    /// <summary>
    /// Call only when PatchEntry is not null, because the URL comes from _entry.
    /// </summary>
    public void DownloadResource(string file)
    {
      WebRequest request = ResourceInfo.CreateWebRequest(new Uri(_entry.Url));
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
    }
    #endregion

    #region IDisposable メンバ

    /// <summary>
    /// Deletes the downloaded feed; if the download failed, Init has already removed it.
    /// </summary>
    public void Dispose()
    {
      if (File.Exists(_tempFile)) File.Delete(_tempFile);
    }
    #endregion
    #endregion
  }
  class WebPatchFeed
  {
    public WebPatchFeed(string file)
    {
      if (string.IsNullOrEmpty(file))
      {
        throw new ArgumentNullException("FilePath");
      }

      XElement root = file.LoadByTransactStream();
      SetXElementValues(root);
    }

    public void SetXElementValues(XElement root)
    {
      // The list is rebuilt on each call, and a root without an Entries element yields an empty
      // list rather than null.
      _entries = new List<WebPatchEntry>();
      XElement entries = root.Element("Entries");
      if (entries != null)
      {
        foreach (XElement entry in entries.Elements("Entry"))
        {
          WebPatchEntry e = new WebPatchEntry();
          e.SetXElementValues(entry);
          _entries.Add(e);
        }
      }
    }

    List<WebPatchEntry> _entries;

    public List<WebPatchEntry> Entries
    {
      get
      {
        return _entries;
      }
    }
  }

  public class WebPatchEntry
  {
    public string AppID { get; set; }

    public string KitID { get; set; }

    public string PatchID { get; set; }

    public DateTime Published { get; set; }

    public string Url { get; set; }

    public void Load(string fPath)
    {
      XElement root = fPath.LoadByTransactStream();
      SetXElementValues(root);
    }

    public void SetXElementValues(XElement eRoot)
    {
      this.AppID = eRoot.GetStringValue("AppID");
      this.KitID = eRoot.GetStringValue("KitID");
      this.PatchID = eRoot.GetStringValue("PatchID");
      // DateTime.MinValue is passed as the fallback for a missing Published element.
      this.Published = eRoot.GetDateTimeValue("Published", DateTime.MinValue);
      this.Url = eRoot.GetStringValue("Url");
    }

    public void SaveTo(string fPath)
    {
      // Writes an Entry root with the same children that SetXElementValues reads, so Load can read
      // a saved entry back. An empty path throws, and a missing folder is created.
      XElement root = new XElement("Entry", GetXElementValues());

      if (string.IsNullOrEmpty(fPath))
      {
        throw new ArgumentNullException("fPath");
      }

      string folder = Path.GetDirectoryName(fPath);
      if (!Directory.Exists(folder))
      {
        Directory.CreateDirectory(folder);
      }

      root.SaveByTransactStream(fPath);
    }

    public object[] GetXElementValues()
    {
      List<XElement> root = new List<XElement>();
      root.Add(new XElement("AppID", this.AppID));
      root.Add(new XElement("KitID", this.KitID));
      root.Add(new XElement("PatchID", this.PatchID));
      root.Add(new XElement("Published", this.Published));
      root.Add(new XElement("Url", this.Url));

      return root.ToArray();
    }
  }
}
