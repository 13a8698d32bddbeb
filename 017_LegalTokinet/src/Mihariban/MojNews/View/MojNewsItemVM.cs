/*
 * Wraps one syndication item as a list row. The optional display start and end days are read from
 * the item's extension elements once, at construction, so later reads are plain property gets.
 */
using System;
using System.Globalization;
using System.ServiceModel.Syndication;
using System.Xml;

namespace Legal.Tokinet.Mihariban.MojNews.View
{
  /// <summary>
  /// 法務省からの重要なお知らせの一件。表示期間はお知らせの項目の StartDay・EndDay 要素 (日付) から読み、
  /// 無い (または日付でない) ときは期間の指定なし (null) です。
  /// </summary>
  public class MojNewsItemVM
  {
    MojNewsVM _parent;

    public MojNewsItemVM(SyndicationItem item, MojNewsVM parent)
    {
      Item = item;
      _parent = parent;
      StartDay = GetDay(item, "StartDay");
      EndDay = GetDay(item, "EndDay");
    }

    /// <summary>
    /// お知らせの項目 (タイトル・本文)
    /// </summary>
    public SyndicationItem Item { get; private set; }

    /// <summary>
    /// 公開日時 (一覧の並び順)
    /// </summary>
    public DateTimeOffset PublishDate
    {
      get { return Item.PublishDate; }
    }

    /// <summary>
    /// 表示開始日
    /// </summary>
    public DateTime? StartDay { get; private set; }

    /// <summary>
    /// 表示終了日
    /// </summary>
    public DateTime? EndDay { get; private set; }

    /// <summary>
    /// Walks the extension elements in order and returns the first one with this local name whose
    /// text parses as a date, cut to midnight; a value with a time of 09:30 yields that same day at
    /// 00:00. A same-named element that does not parse is skipped and the search goes on.
    /// </summary>
    private static DateTime? GetDay(SyndicationItem item, string name)
    {
      foreach (SyndicationElementExtension ext in item.ElementExtensions)
      {
        if (ext.OuterName == name)
        {
          using (XmlReader reader = ext.GetReader())
          {
            DateTime day;
            // The invariant culture keeps parsing independent of the user's regional settings.
            if (DateTime.TryParse(reader.ReadElementContentAsString(), CultureInfo.InvariantCulture, DateTimeStyles.None, out day))
            {
              return day.Date;
            }
          }
        }
      }
      return null;
    }
  }
}
