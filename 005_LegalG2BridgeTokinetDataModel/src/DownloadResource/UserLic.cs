/*
 * Resolves and stores the user license number (保守回ＩＤ) through a static property whose value is
 * cached for the whole process. The getter reads LglOpLic.xml in the shared download-resource
 * folder first. If that yields no ID, it falls back to the UserLicense section of whatsnew.ini and
 * then the OptionSoft section of an INI file in the Windows folder, and writes the chosen values
 * back to LglOpLic.xml. Instances hold the four license fields and convert them between INI
 * sections, XML elements and the saved file.
 */
using System;
using System.Xml.Linq;
using System.IO;
using System.Collections.Generic;


using Legal.Util.LXml;
using Legal.G2Bridge.G2ENV;

namespace Legal.G2Bridge.Tokinet.DataModel.DownloadResource
{
  /// <summary>
  /// 保守回ＩＤ
  /// </summary>
  public class UserLic
  {
    /// <summary>
    /// ユーザライセンス番号（保守回ＩＤ）
    /// </summary>
    private static string _hoshuID;


    /// <summary>
    /// ユーザライセンス番号（保守回ＩＤ）
    /// </summary>
    public static string HoshuID
    {
      get
      {
        // Lookup runs only while the cache is null and the environment is not Bellerio. An empty
        // string counts as cached, so after the setter stores "" no file is read again, while
        // storing null makes the next read search the files anew.
        if (null == _hoshuID && !G2ENV.LglTopicsService.Instance.IsBellerio)
        {
          // load from LglOpLic.xml
          UserLic ul = null;
          string licPath = Path.Combine(G2ConnectionPath.DownloadResourceLegalNewsSharePath, "LglOpLic.xml");
          if (File.Exists(licPath))
          {
            ul = new UserLic();
            ul.LoadFromXML(licPath);
            _hoshuID = ul.UID;
          }

          // The INI fallbacks run only when LglOpLic.xml was missing or gave no UID; a non-empty
          // UID there means the INI files are never read.
          if (string.IsNullOrEmpty(_hoshuID))
          {
            // change from whatsnew.ini
            string whatsNewIni = G2ConnectionPath.WhatsNewIniFilePath;
            if (File.Exists(whatsNewIni))
            {
              ul = new UserLic();
              ul.LoadFromINI(whatsNewIni, "UserLicense");
              _hoshuID = ul.UID;
              ul.SaveTo(licPath);
            }

            // change from LglOpLicS.ini
            string opLicIni;
            // TIKARA (in any case) reads LglOpLic.ini; every other AppID reads LglOpLicS.ini.
            if (G2ENV.LglTopicsService.Instance.AppID.ToUpper() == "TIKARA")
            {
              opLicIni = "LglOpLic.ini";
            }
            else
            {
              opLicIni = "LglOpLicS.ini";
            }

            // Takes the parent of the system folder, so a system folder of C:\Windows\System32
            // gives C:\Windows\LglOpLicS.ini.
            string opLicPath = Path.Combine(Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.System)), opLicIni);

            if (File.Exists(opLicPath))
            {
              UserLic nextUl = new UserLic();
              nextUl.LoadFromINI(opLicPath, "OptionSoft");
              // With no ID from whatsnew.ini, the OptionSoft ID is taken and saved as is, even
              // when it is empty.
              if (string.IsNullOrEmpty(_hoshuID))
              {
                _hoshuID = nextUl.UID;
                nextUl.SaveTo(licPath);
              }
              else if (ul != null && !string.IsNullOrEmpty(nextUl.LglOpLic_Term) && string.Compare(ul.LglOpLic_Term, nextUl.LglOpLic_Term) < 0)
              {
                // Reached only when whatsnew.ini supplied an ID, so ul is that instance. The
                // OptionSoft ID replaces it when its term is non-empty and string.Compare orders
                // the whatsnew term first; a null whatsnew term orders before any non-empty term.
                _hoshuID = nextUl.UID;
                nextUl.SaveTo(licPath);
              }
            }
          }
        }

        return _hoshuID;
      }
      set
      {
        if (!G2ENV.LglTopicsService.Instance.IsBellerio)
        {
          long lhoshuID = 0;
          // Accepts only an empty value or one that parses as a long: "12345" is stored and saved,
          // while "12A45" is ignored silently and changes neither the cache nor the file.
          if (string.IsNullOrEmpty(value) || long.TryParse(value, out lhoshuID))
          {
            _hoshuID = value;
            UserLic ul = null;
            ul = new UserLic();
            string licPath = Path.Combine(G2ConnectionPath.DownloadResourceLegalNewsSharePath, "LglOpLic.xml");
            // Loading the existing file first keeps its term, domain and sign, so only UID changes
            // in the rewritten file.
            if (File.Exists(licPath))
            {
              ul.LoadFromXML(licPath);
            }
            ul.UID = value;
            ul.SaveTo(licPath);
          }
        }
      }
    }


    /// <summary>
    /// ユーザライセンス番号（保守回ＩＤ）
    /// </summary>
    public string UID { get; set; }

    /// <summary>
    ///　保守回ＩＤの有効期限
    /// </summary>
    public string LglOpLic_Term { get; set; }


    /// <summary>
    ///　保守回ＩＤのドメイン
    /// </summary>
    public string LglOpLic_Domain { get; set; }

    /// <summary>
    ///　保守回ＩＤの保護
    /// </summary>
    public string LglOpLic_Sign { get; set; }

    /// <summary>
    /// Every failure, including an empty path, is swallowed and leaves the properties as they were.
    /// </summary>
    public void LoadFromXML(string fPath)
    {
      try
      {
        if (string.IsNullOrEmpty(fPath))
        {
          throw new ArgumentNullException("FilePath");
        }

        XElement root = fPath.LoadByTransactStream();
        SetXElementValues(root);
      }
      catch
      {
      }
    }

    /// <summary>
    /// 保守回ＩＤをINIファイルから読み込む
    /// </summary>
    /// <param name="fPath"></param>
    /// <param name="section"></param>
    public void LoadFromINI(string fPath, string section)
    {
      try
      {
        if (string.IsNullOrEmpty(fPath))
        {
          throw new ArgumentNullException("FilePath");
        }

        Dictionary<string, string> defs = new Dictionary<string, string>(StringComparer.CurrentCultureIgnoreCase);
        ProfileUtil.LoadProfile(fPath, section, defs);
        // The switch matches the four key names exactly as written and ignores any other key;
        // errors from the path check or LoadProfile are swallowed and leave the properties
        // unchanged.
        foreach (string key in defs.Keys)
        {
          switch (key)
          {
            case "UID":
              this.UID = defs[key];
              break;
            case "LglOpLic_Term":
              this.LglOpLic_Term = defs[key];
              break;
            case "LglOpLic_Domain":
              this.LglOpLic_Domain = defs[key];
              break;
            case "LglOpLic_Sign":
              this.LglOpLic_Sign = defs[key];
              break;
          }
        }
      }
      catch
      {
      }
    }

    public void SaveTo(string fPath)
    {
      // Writes an OptionSoft root with one child per field, the shape SetXElementValues reads. A
      // missing folder is created, and an empty path throws ArgumentNullException.
      XElement root = new XElement("OptionSoft", GetXElementValues());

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

    public void SetXElementValues(XElement src)
    {
      this.UID = src.GetStringValue("UID");
      this.LglOpLic_Term = src.GetStringValue("LglOpLic_Term");
      this.LglOpLic_Domain = src.GetStringValue("LglOpLic_Domain");
      this.LglOpLic_Sign = src.GetStringValue("LglOpLic_Sign");
    }

    public object[] GetXElementValues()
    {
      return new object[]
      {
        new XElement("UID", this.UID),
        new XElement("LglOpLic_Term", this.LglOpLic_Term),
        new XElement("LglOpLic_Domain", this.LglOpLic_Domain),
        new XElement("LglOpLic_Sign", this.LglOpLic_Sign)
      };
    }
  }
}
