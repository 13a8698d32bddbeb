/*
 * Parses commerce-rec XML into per-company records: trade name, head-office location, company type
 * code, order, site code and character bitmap patterns. The trade name and location are kept
 * twice. One copy is the raw concatenated XML text. The other is an element in which each pattern
 * child is replaced by a 外字 element naming a bitmap file. SaveBitmap writes bitmaps under the same
 * file names, so those references resolve. The collection loads one file, reads its time_info
 * value, builds one informer per commerce-rec, merges the informers' bitmap lists and compares the
 * time_info date with a fixed cutoff.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Drawing;

using System.Xml.Linq;

using Legal.FENROBEX.Tokinet.DataModel;
using Legal.G2Bridge.Tokinet.DataModel;

namespace Legal.Tokinet.ToukiOnline
{
  public class ShougyouInformer
  {
    public Legal.ToukiJouhouService.DataModel.TJSUdcPatternCollection UdcPatterns { get; private set; }

    public string Shougou { get; private set; }
    public string Shozai { get; private set; }

    string ktype = string.Empty;
    /// <summary>
    /// Maps the cono type code "01" to "05" to a company-type name; any other code, or no code
    /// loaded, gives an empty string.
    /// </summary>
    public string KaishaType 
    {
      get
      {
        switch (ktype)
        {
          case "01":
            {
              return "株式会社";
            }
          case "02":
            {
              return "有限会社";
            }
          case "03":
            {
              return "その他会社";
            }
          case "04":
            {
              return "個人商人";
            }
          case "05":
            {
              return "法人";
            }
        }
        return string.Empty;
      }
    }

    public string Order { get; private set; }

    public XElement OLShougou { get; private set; }
    public XElement OLShozai { get; private set; }

    public string Sitecode { get; private set; }

    private ISiteDataRecord _toukisho;
    public ISiteDataRecord Toukisho 
    { 
      get 
      {
        // The lookup repeats until it finds a record, because only a non-null result is cached; an
        // empty Sitecode or an unknown code gives null.
        if (_toukisho == null)
        {
          if (!string.IsNullOrEmpty(Sitecode))
          {
            var set = G2TokinetResourceManager.Resources.TokishoSiteManager.GetSiteSetByKubun(Legal.FENROBEX.Tokinet.DataModel.TokishoSiteSetKubun.Honjisyo);
            if (set != null)
            {
              _toukisho = set.GetDataByCode(Sitecode);
            }
          }
        }
        return _toukisho;
      } 
    }

    public void Load(XElement commerce)
    {
      try
      {
        // The pattern collection is created before the null check, so UdcPatterns is non-null even
        // when commerce is null.
        if (this.UdcPatterns == null) UdcPatterns = new Legal.ToukiJouhouService.DataModel.TJSUdcPatternCollection();

        XElement root = commerce;
        if (root == null) return;

        XElement tradename = root.Element("tradename");

        if (tradename != null)
        {
          XElement tradenameOL = new XElement("Shougou");
          foreach (var node in tradename.Nodes())
          {
            // Shougou starts null and collects the string form of every child node, elements
            // included, while OLShougou gets the rewritten copy.
            this.Shougou += node.ToString();
            tradenameOL.Add(getGaijiNode(node));
          }
          this.OLShougou = tradenameOL;
        }

        {
          XElement headoffice = root.Element("headoffice");

          if (headoffice != null)
          {
            XElement headofficeOL = new XElement("Shozai");
            foreach (var node in headoffice.Nodes())
            {
              this.Shozai += node.ToString();
              headofficeOL.Add(getGaijiNode(node));
            }
            this.OLShozai = headofficeOL;
          }
        }

        {
          XElement cono = root.Element("cono");
          // A missing cono or udc element or attribute throws here, and the catch at the end
          // swallows it. Fields set before that point, such as the trade name and location, keep
          // their values.
          ktype = cono.Attribute("type").Value;
          this.Order = cono.Attribute("order").Value;
          this.Sitecode = cono.Attribute("sitecode").Value;
        }
        {
          XElement udcs = root.Element("udc");
          foreach (var pattern in udcs.Descendants("pattern"))
          {
            var charcode = pattern.Attribute("charcode").Value;
            var data = pattern.Value;

            UdcPatterns.SetPattern(new Legal.ToukiJouhouService.DataModel.TJSUdcPattern(charcode, data));
          }
        }
      }
      catch { }
    }

    private string getGaijiNodeString(XNode node)
    {
      var elem = node as XElement;
      if (elem !=null && elem.Name.ToString().Equals("pattern"))
      {
        string cc = elem.Attribute("charcode").Value;
        string cc8 = "0000" + cc;

        return "<外字><ファイル名>ExChar-" + cc8 + ".bmp</ファイル名><文字コード>" + cc8 + "</文字コード></外字>";
      }
      else
      {
        return node.ToString();
      }
    }

    /// <summary>
    /// Turns a pattern element into a 外字 element whose file name and character code both prefix the
    /// charcode with four zeros. For example, charcode "1234" gives code "00001234" and file
    /// "ExChar-00001234.bmp". Any other node is returned unchanged.
    /// </summary>
    private object getGaijiNode(XNode node)
    {
      var elem = node as XElement;
      if (elem != null && elem.Name.ToString().Equals("pattern"))
      {
        string cc = elem.Attribute("charcode").Value;
        string cc8 = "0000" + cc;

        XElement gaijiElem = new XElement("外字",
          new XElement("ファイル名", "ExChar-" + cc8 + ".bmp"),
          new XElement("文字コード", cc8));
        return gaijiElem;
      }
      else
      {
        return node;
      }
    }


    public string[] SaveBitmap(string dir)
    {
      List<string> resultFileList = new List<string>();

      if (UdcPatterns != null)
      {
        foreach (string key in UdcPatterns.GetCodes())
        {
          var pattern = UdcPatterns.GetPattern(key);
          // This name must match the one built in getGaijiNode, or the 外字 references would point
          // to files that were never written.
          string imagefile = System.IO.Path.Combine(dir, "ExChar-0000" + pattern.Code + ".bmp");
          CreateBitmapToFile(pattern.Data, imagefile);
          resultFileList.Add(imagefile);
        }
      }

      return resultFileList.ToArray();
    }

    /// <summary>
    /// Errors while preparing the directory or deleting an old file are ignored, but bitmap.Save
    /// sits outside that try, so a failed write propagates to the SaveBitmap caller.
    /// </summary>
    private void CreateBitmapToFile(string data, string file)
    {
      using (Bitmap bitmap = Legal.ToukiJouhouService.UDC.UdcPatternBitmapConverter.CreateBitmap(data))
      {
        try
        {
          string dir = System.IO.Path.GetDirectoryName(file);
          if (!System.IO.Directory.Exists(dir))
          {
            System.IO.Directory.CreateDirectory(dir);
          }
          if (System.IO.File.Exists(file))
          {
            System.IO.File.Delete(file);
          }
        }
        catch { }
        bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Bmp);
      }
    }
  }

  public class ShougyouInformerCollection : List<ShougyouInformer>
  {
    public ShougyouInformerCollection(string path)
    {
      Load(path);
    }

    private string timeInfo = string.Empty;

    /// <summary>
    /// Cutoff for IsJis2004Informer: a time_info date on or after this day counts as true.
    /// </summary>
    DateTime keyJis2004Date = new DateTime(2013,2,9);

    private void Load(string path)
    {
      try
      {
        XDocument xdoc = XDocument.Load(path);

        timeInfo = xdoc.Root.Element("time_info").Value;
        // Double quotes are stripped from time_info before it is parsed.
        if (timeInfo.Contains("\""))
        {
          timeInfo = timeInfo.Replace("\"", string.Empty);
        }

        // Descendants finds commerce-rec elements at any depth, in document order. An error
        // anywhere in Load stops the loop and leaves the informers added so far.
        foreach (var element in xdoc.Descendants("commerce-rec"))
        {
          ShougyouInformer inform = new ShougyouInformer();
          inform.Load(element);
          this.Add(inform);
        }
      }
      catch { }
    }

    public string[] SaveBitmap(string dir)
    {
      List<string> resultFileList = new List<string>();
      string[] files;
      foreach (ShougyouInformer inform in this)
      {
        files = inform.SaveBitmap(dir);
        foreach (var filepath in files)
        {
          // Informers that share a character code produce the same path, so each file appears only
          // once in the result, in first-seen order.
          if (!resultFileList.Contains(filepath)) resultFileList.Add(filepath);
        }
      }
      return resultFileList.ToArray();
    }


    public bool IsJis2004Informer
    {
      get
      {
        DateTime target = new DateTime();
        // A 14-character value is read as YYYYMMDDHHMMSS, and only the year, month and day are
        // compared. Any other length goes to DateTime.TryParse.
        if (timeInfo.Length == 14)
        {
          // YYYYMMDDHHMMSS
          try
          {
            int year = int.Parse(timeInfo.Substring(0, 4));
            int month = int.Parse(timeInfo.Substring(4, 2));
            int day = int.Parse(timeInfo.Substring(6, 2));

            target = new DateTime(year, month, day);
            if (target.CompareTo(keyJis2004Date) >= 0) return true;
          }
          catch { }
        }
        else if (DateTime.TryParse(timeInfo, out target))
        {
          if (target.CompareTo(keyJis2004Date) >= 0) return true;
        }

        // The result is false when the date falls before the cutoff, when parsing fails, or when
        // time_info was never loaded and is still empty.
        return false;
      }
    }
  }
}
