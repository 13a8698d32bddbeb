/*
 * Holds the fields of one request record and builds the text that printing needs from them: a
 * footer line, an endorsement sentence, a keyed endorsement data set and a small HTML summary.
 * AnkenSession fills the fields when it reads a session file. PrintFooter, PrintSyoruis and
 * LargeFont are not kept on the object. Each access loads the shared option file, and each change
 * saves to it, so all instances see the same settings. The endorsement members pick the
 * qualification title, and in the data set also the agent name and title fields, by whether
 * ToukiKubun is "5". Layout setters raise change notifications through VMBase.
 */
using System;
using System.Collections.Generic;

using Legal.UI.Util.MVVM;

namespace Legal.Tokinet.Anken
{
  public class AnkenRequest : VMBase
  {
    #region public プロパティ
    public string UserID { get; set; }
    public string ServerType { get; set; }
    public string AnkenID { get; set; }
    public string ShinseiBangou { get; set; }
    public string AnkenFolder { get; set; }
    public string AnkenMei { get; set; }
    public string TetsudukiMei { get; set; }
    public string Client { get; set; }
    public string Kenrisya { get; set; }
    public string Gimusya { get; set; }
    public string Toukisyo { get; set; }
    public DateTime? ShinseiBi { get; set; }
    public string Nofusya { get; set; }
    public decimal Nofugaku { get; set; }
    public string BoxMidasi { get; set; }
    public string BoxBangou { get; set; }
    public string JikenBangou { get; set; }
    public string Dairinin { get; set; }
    public string DairininAdd { get; set; }
    public string DairininZip { get; set; }
    public string DairininTel { get; set; }
    public string DairininJName { get; set; }
    public string DairininJKatagaki { get; set; }
    public string DairininJNameH { get; set; }
    public string DairininJKatagakiH { get; set; }
    public string ToukiKubun { get; set; }
    public string GenerateCategory { get; set; }
    public string CategoryID { get; set; }
    public string ShokaiShinseiBangou { get; set; }
    public string ShokaiUketsukeNengappi { get; set; }

    private List<string> _shokaiUketsukeBangos;
    /// <summary>
    /// Created on first read and never replaced, because there is no setter; callers such as
    /// AnkenSession add numbers to this list directly.
    /// </summary>
    public List<string> ShokaiUketsukeBangos
    {
      get
      {
        if (_shokaiUketsukeBangos == null)
        {
          _shokaiUketsukeBangos = new List<string>();
        }
        return _shokaiUketsukeBangos;  
      }
    }

    #endregion

    #region 印刷ドキュメント用プロパティ
    public string Header 
    {
      get { return string.Empty; }
    }
    public string Footer 
    {
      get 
      {
        // When printing the footer is off, Footer is empty whatever the box and case fields hold.
        if (PrintFooter)
        {
          string footer = this.BoxBangou;
          // The hyphen goes in only when both parts are non-empty. For example, BoxBangou "12",
          // JikenBangou "345" and BoxMidasi "A" give "12-345 A". With an empty JikenBangou the
          // result is "12 A".
          if (!string.IsNullOrEmpty(this.JikenBangou) && !string.IsNullOrEmpty(footer))
          {
            footer += "-";
          }
          // A null BoxBangou or JikenBangou takes part in the concatenation as an empty string.
          footer += this.JikenBangou + " " + BoxMidasi;

          return footer; 
        }
        return string.Empty;
      }
    }
    public bool PrintFooter
    {
      get
      {
        // The option file is read again on every get, so a change saved by another instance is
        // seen at once.
        Legal.G2Bridge.Tokinet.DataModel.Anken.AnkenOption option = new Legal.G2Bridge.Tokinet.DataModel.Anken.AnkenOption();
        option.Load(Legal.G2Bridge.Tokinet.DataModel.Anken.AnkenOption.GetOptionFile());
        return option.PrintFooter;
      }
      set
      {
        Legal.G2Bridge.Tokinet.DataModel.Anken.AnkenOption option = new Legal.G2Bridge.Tokinet.DataModel.Anken.AnkenOption();
        option.Load(Legal.G2Bridge.Tokinet.DataModel.Anken.AnkenOption.GetOptionFile());
        // The file is written only when the value actually changes, which saves a needless save.
        if (option.PrintFooter != value)
        {
          option.PrintFooter = value;
          option.Save(Legal.G2Bridge.Tokinet.DataModel.Anken.AnkenOption.GetOptionFile());
        }
        // Footer is derived from PrintFooter, so the Footer notification is raised even when
        // nothing was saved; this makes bound views rebuild the footer text.
        OnPropertyChanged("Footer");
      }
    }

    public bool PrintSyoruis
    {
      get
      {
        Legal.G2Bridge.Tokinet.DataModel.Anken.AnkenOption option = new Legal.G2Bridge.Tokinet.DataModel.Anken.AnkenOption();
        option.Load(Legal.G2Bridge.Tokinet.DataModel.Anken.AnkenOption.GetOptionFile());
        return option.PrintSyoruis;
      }
      set
      {
        Legal.G2Bridge.Tokinet.DataModel.Anken.AnkenOption option = new Legal.G2Bridge.Tokinet.DataModel.Anken.AnkenOption();
        option.Load(Legal.G2Bridge.Tokinet.DataModel.Anken.AnkenOption.GetOptionFile());
        if (option.PrintSyoruis != value)
        {
          option.PrintSyoruis = value;
          option.Save(Legal.G2Bridge.Tokinet.DataModel.Anken.AnkenOption.GetOptionFile());
        }
        OnPropertyChanged("PrintSyoruis");
      }
    }


    public bool LargeFont
    {
      get
      {
        Legal.G2Bridge.Tokinet.DataModel.Anken.AnkenOption option = new Legal.G2Bridge.Tokinet.DataModel.Anken.AnkenOption();
        option.Load(Legal.G2Bridge.Tokinet.DataModel.Anken.AnkenOption.GetOptionFile());
        return option.LargeFont;
      }
      set
      {
        Legal.G2Bridge.Tokinet.DataModel.Anken.AnkenOption option = new Legal.G2Bridge.Tokinet.DataModel.Anken.AnkenOption();
        option.Load(Legal.G2Bridge.Tokinet.DataModel.Anken.AnkenOption.GetOptionFile());
        if (option.LargeFont != value)
        {
          option.LargeFont = value;
          option.Save(Legal.G2Bridge.Tokinet.DataModel.Anken.AnkenOption.GetOptionFile());
        }
        OnPropertyChanged("LargeFont");
      }
    } 
    
    /// <summary>
    /// The margins are fixed strings in inches; only the bottom margin can change, through
    /// MarginBottomMM.
    /// </summary>
    public string MarginLeft
    {
      get { return "0.70866"; }
    }
    public string MarginTop
    {
      get { return "1.18110"; }
    }
    public string MarginRight
    {
      get { return "0.70866"; }
    }

    public string _marginBottom = "0.39370";
    public string MarginBottom
    {
      get {
        return _marginBottom; } 
    }

    /// <summary>
    /// Gives the bottom margin in whole millimetres, rounded up. For example, "0.39370" × 25.4 =
    /// 9.99998, and Ceiling makes that 10.
    /// </summary>
    public int MarginBottomMM
    {
      get {
        try
        {
          decimal dec = decimal.Parse(_marginBottom);
          // Rounding to ten places first stops a value a hair above a whole number from being
          // pushed up by Ceiling. Such values can come from the setter's double division.
          return (int)Math.Ceiling(Math.Round(dec * 25.4M, 10));
        }
        catch
        {
          // If the stored string does not parse, the getter falls back to 10 mm.
          return 10; 
        }
      }
      set
      {
        // value/25.4 is computed as a double and then cast to decimal. For example, 10 mm is
        // stored as about 0.3937007874 inches, which reads back as 10.
        decimal dtemp = (decimal)(value/25.4);
        _marginBottom = dtemp.ToString();
        OnPropertyChanged("MarginBottom");
      }
    }


    public string _fontName = "ＭＳ 明朝";
    public string FontName
    {
      get { return _fontName; }
      set{ _fontName = value; }
    }

    public double _fontSize = 12;
    public double FontSize
    {
      get { return _fontSize; }
      set {
        // Non-positive sizes and unchanged values are ignored, but the notification below is still
        // raised.
        if (_fontSize != value && value > 0)
        {
          _fontSize = value;
        }
        OnPropertyChanged("FontSize");
      }
    }



    /// <summary>
    /// Builds the endorsement text: a sentence naming the given title and the registry office, two
    /// line breaks, today's date in the Japanese era format, then the agent's qualification and
    /// name.
    /// </summary>
    public string GetOkugaki(string title)
    {
      string buff = "この"+title+"は";
      buff += Toukisyo + "より";

      buff += "電子送信されたファイルを印刷したものに相違ありません\r\n\r\n";
      buff += Legal.Util.DateTimeUtility.GetWarekiDateString(DateTime.Today) + "　　　　　";
      // ToukiKubun "5" selects the "土地家屋調査士" title; any other value, null included, selects
      // "司法書士".
      if (this.ToukiKubun == "5")
      {
        buff += "土地家屋調査士　" + Dairinin;
      }
      else
      {
        buff += "司法書士　" + Dairinin;
      }
      return buff;
    }


    /// <summary>
    /// A new dictionary is built on each read, with the date taken from DateTime.Today at that
    /// moment and turned into full-width characters.
    /// </summary>
    public Dictionary<string, string> OkugakiDataSet
    {
      get
      {
        Dictionary<string, string> set = new Dictionary<string, string>();
        set["登記所名"] = this.Toukisyo;
        set["日付"] = Legal.Util.StringUtil.HankakuToZenkaku(Legal.Util.DateTimeUtility.GetWarekiDateString(DateTime.Today));
        // For ToukiKubun "5" the corporate name and title come from the fields ending in H;
        // otherwise they come from the plain fields. Name, address, phone and postal code are the
        // same in both cases.
        if (this.ToukiKubun == "5")
        {
          set["資格"] = "土地家屋調査士";
          set["代理人・法人名"] = this.DairininJNameH;
          set["代理人・肩書"] = this.DairininJKatagakiH;
        }
        else
        {
          set["資格"] = "司法書士";
          set["代理人・法人名"] = this.DairininJName;
          set["代理人・肩書"] = this.DairininJKatagaki;
        }
        set["代理人・氏名"] = this.Dairinin;
        set["代理人・住所"] = this.DairininAdd;
        set["代理人・電話番号"] = this.DairininTel;
        set["代理人・郵便番号"] = this.DairininZip;

        // The document-name key is always present, with an empty value.
        set["文書名"] = string.Empty;

        return set;
      }
    }

    /// <summary>
    /// Returns markup for a body element only, without html or head. It holds the case name and
    /// applicant, application number, application date and user ID.
    /// </summary>
    public string HtmlData
    {
      get
      {
        HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
        HtmlAgilityPack.HtmlNode node = doc.CreateElement("body");
        doc.DocumentNode.AppendChild(node);

        string body = "案件名・申請人：" + AnkenMei + "　" + Kenrisya + "\r\n";
        body += "申請番号　　　：" + ShinseiBangou + "\r\n";
        body += "申請日　　　　：" + Legal.Util.StringUtil.HankakuToZenkaku(Legal.Util.DateTimeUtility.GetWarekiDateString(ShinseiBi)) + "\r\n";
        body += "申請者ID　　　：" + UserID + "\r\n";

        HtmlAgilityPack.HtmlNode nodeElem;
        // A pre element keeps the "\r\n" line breaks and the full-width spaces that line up the
        // labels; FontSize and FontName are applied as inline style.
        nodeElem = doc.CreateElement("pre");
        nodeElem.SetAttributeValue("style", "font-size:" + this.FontSize.ToString() + "pt; font-family:'"+this.FontName+"';");
        nodeElem.InnerHtml = body;
        node.AppendChild(nodeElem);

        return doc.DocumentNode.OuterHtml;
      }
    }
    public string IsPrintGaijiMode { get; set; }
    public string IsPrintFontMode { get; set; }

    #endregion


  }

  
}
