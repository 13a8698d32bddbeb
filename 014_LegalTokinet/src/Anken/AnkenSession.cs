/*
 * Reads a session XML file into a list of AnkenRequest objects, one per Requests/Request element,
 * including each request's list of inquiry receipt numbers. Reading from a TextReader replaces the
 * list's contents, while the path overload does nothing when the file is absent. Parse errors
 * never propagate. A broken request element is skipped and the rest are still read. A broken
 * document structure, such as a missing Requests element, stops the load with whatever was read so
 * far.
 */
using System.Collections.Generic;

using System.Xml.Linq;
using System.IO;


using Legal.Util.LXml;
using Legal.Util;


namespace Legal.Tokinet.Anken
{
  public class AnkenSession
  {
    public void Load(string filepath)
    {
      // A missing file leaves Requests exactly as it was before the call; it is not cleared.
      if (File.Exists(filepath))
      {
        using (var sr = new StreamReader(filepath))
        {
          Load(sr);
        }
      }
    }

    public void Load(TextReader textreader)
    {
      try
      {
        // Clearing comes before parsing, so a document that fails to parse leaves the list empty
        // rather than stale.
        _requests.Clear();

        var doc = XDocument.Load(textreader);
        if (doc.Root == null) { return; }

        // If the root has no Requests child, Element returns null and the loop throws; the outer
        // catch then leaves the list empty.
        foreach (var element in doc.Root.Element("Requests").Elements("Request"))
        {
          // Each request is parsed on its own inside this try, so one bad element costs only that
          // entry.
          try
          {
            var request = new AnkenRequest()
            {
              AnkenMei = element.GetStringValue("AnkenMei"),
              TetsudukiMei = element.GetStringValue("TetsudukiMei"),
              Client = element.GetStringValue("Client"),
              Kenrisya = element.GetStringValue("Kenrisya"),
              Gimusya = element.GetStringValue("Gimusya"),
              Toukisyo = element.GetStringValue("Toukisyo"),
              ShinseiBangou = element.GetStringValue("ShinseiBangou"),
              ShinseiBi = DateTimeUtility.GetDateTimeFromSimpleDateString(element.GetStringValue("ShinseiBi")),
              Nofusya = element.GetStringValue("Nofusya"),
              Nofugaku = element.GetDecimalValue("Nofugaku", 0),
              AnkenFolder = element.GetStringValue("AnkenFolder"),
              AnkenID = element.GetStringValue("AnkenID"),
              ServerType = element.GetStringValue("ServerType"),
              UserID = element.GetStringValue("UserID"),
              BoxBangou = element.GetStringValue("BoxBangou"),
              BoxMidasi = element.GetStringValue("BoxMidasi"),
              JikenBangou = element.GetStringValue("JikenBangou"),
              Dairinin = element.GetStringValue("Dairinin"),
              DairininAdd = element.GetStringValue("DairininAdd"),
              DairininZip = element.GetStringValue("DairininZip"),
              DairininTel = element.GetStringValue("DairininTel"),
              DairininJName = element.GetStringValue("DairininJName"),
              DairininJKatagaki = element.GetStringValue("DairininJKatagaki"),
              DairininJNameH = element.GetStringValue("DairininJNameH"),
              DairininJKatagakiH = element.GetStringValue("DairininJKatagakiH"),
              ToukiKubun = element.GetStringValue("ToukiKubun"),
              GenerateCategory = element.GetStringValue("GenerateCategory"),
              CategoryID = element.GetStringValue("CategoryID"),
              ShokaiShinseiBangou = element.GetStringValue("ShokaiShinseiBangou"),
              ShokaiUketsukeNengappi = element.GetStringValue("ShokaiUketsukeNengappi"),
              IsPrintFontMode = element.GetStringValue("IsPrintFontMode"),
              IsPrintGaijiMode = element.GetStringValue("IsPrintGaijiMode"),
            };

            var bangoListElem = element.Element("ShokaiUketsukeBangos");
            if (bangoListElem != null)
            {
              foreach (var uketsukeBangoElem in bangoListElem.Elements("ShokaiUketsukeBango"))
              {
                // Empty ShokaiUketsukeBango elements are dropped, so the list holds only non-empty
                // numbers.
                if (!string.IsNullOrEmpty(uketsukeBangoElem.Value))
                {
                  request.ShokaiUketsukeBangos.Add(uketsukeBangoElem.Value);
                }
              }
            }

            _requests.Add(request);
          }
          catch { }
        }
      }
      catch { }
    }

    private List<AnkenRequest> _requests = new List<AnkenRequest>();
    /// <summary>
    /// Returns the same list instance on every call; a later Load changes its contents in place.
    /// </summary>
    public List<AnkenRequest> Requests
    {
      get { return _requests; }
    }
  }
}
