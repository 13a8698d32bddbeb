/*
 * Loads a syndication feed from a URL and keeps only the entries meant for this user type. It
 * first decides whether the user is a contract (hoshu) user, from whether the local LegalNews
 * resource feed holds a user ID. It then picks the contractor ID or the general ID, depending on
 * AppID. Entries whose Id extends the matching ID are kept. Items and IsHoshu are computed once
 * and cached, so Load must run before Items is first read. Title and SaishuKoshinNichiji build on
 * the feed and on the filtered Items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.ServiceModel.Syndication;
using System.Runtime.CompilerServices;
using Legal.G2Bridge.G2ENV;
using Legal.G2Bridge.Tokinet.DataModel;
using Legal.G2Bridge.Tokinet.DataModel.DownloadResource;

namespace Legal.Tokinet.Model.Mihariban
{
	/// <summary>
	/// 見張り番のお知らせクラスです。
	/// </summary>
	public class LegalNewsFeed
	{
		private List<SyndicationItem> _items;
		private SyndicationFeed _feed;
		private bool? _isHoshu = null;

		#region Initialize

		/// <summary>
		/// 初期化。
		/// </summary>
		public LegalNewsFeed()
		{
		}

		#endregion Initialize

		/// <summary>
		/// ロードを行います。
		/// </summary>
		public void Load(string url)
		{
			// Network and XML errors from XmlReader.Create or SyndicationFeed.Load reach the
			// caller. Loading again does not reset an Items list that was already built.
			using (XmlReader x = XmlReader.Create(url))
			{
				_feed = SyndicationFeed.Load(x);
			}
		}

		/// <summary>
		/// Feedのデータを取得します。保守見張り用、一般見張り用にわけて返されます。
		/// </summary>
		public List<SyndicationItem> Items
		{
			get
			{
				if (_items == null)
				{
					_items = new List<SyndicationItem>();
					// If Items is read before Load, the cached list stays empty from then on.
					if (this.Feed != null)
					{
						foreach (var feed in this.Feed.Items)
						{
							//新設を考慮して、１つのフィードは一つまたは二つのIDを含む。一般、契約者IDを送信している形で、
							//見張り番がその内容により一般、保守とわける。必ず「保守ページ」にあったほうのフィードは＋「一般」で二つので、うまく件名を間引く。
							//GeneralIDとContractorIDが同一になることはないから、順序通りで問題ない。
							
							if (feed.Id.Contains(ContractorID))
							{
								// The Id must contain the contractor ID and must not equal it
								// exactly, so only IDs that extend it, such as the contractor ID
								// plus a suffix, are kept, and only for contract users.
								if (feed.Id != ContractorID && IsHoshu)
								{
									_items.Add(feed);
								}
							}
							else if (feed.Id.Contains(GeneralID))
							{
								// A general entry is kept only for users who are not contract
								// users.
								if (feed.Id != GeneralID && IsHoshu == false)
								{
									_items.Add(feed);
								}
							}

							
						}
					}
				}

				return _items;
			}
		}

		/// <summary>
		/// Feed.Titleを、見張り番にあわせて表示するように変更した文字列
		/// </summary>
		public string Title
		{
			get
			{
				// Feed is null until Load runs, so this line requires Load to have run first.
				string title = this.Feed.Title.Text;

				if (this.IsHoshu)
				{
					title += "（保守契約者様）";
				}

				return title;
			}
		}

		/// <summary>
		/// 契約者利用しているか
		/// </summary>
		public bool IsHoshu
		{
			get
			{
				if (_isHoshu == null)
				{
					try
					{
						// If creating the resource or reading the feed throws, _isHoshu stays null
						// and ends up false below.
						_isHoshu = ResourceInfo.Create(DownloadResourceType.LegalNews).LocalFeed.ExistUserID;
					}
					catch { }

					// True is cached and returned. Null or false is cached as false and never
					// checked again.
					if (_isHoshu != null && (bool)_isHoshu)
					{
						return true;
					}
					else
					{
						_isHoshu = false;
					}
				}

				return (bool)_isHoshu;
			}
		}

		/// <summary>
		/// 保守契約者ID
		/// </summary>
		public string ContractorID
		{
			get 
			{
        // AppID is compared upper-cased. "TIKARA" and "MAMORU" pick their own IDs, and any other
        // value gets the third ID.
        if (LglTopicsService.Instance.AppID.ToUpper() == "TIKARA")
        {
          return "http://www.legal.co.jp/id/tikara/whatsNew/contractor";
        }
        else if (LglTopicsService.Instance.AppID.ToUpper() == "MAMORU")
        {
          return "http://www.legal.co.jp/id/mamoru/whatsNew/contractor";
        }
        else
        {
          return "http://www.legal.co.jp/id/akira/whatsNew/contractor";
        }
      }
		}

		/// <summary>
		/// 通常契約者ID
		/// </summary>
		public string GeneralID
		{
			get 
			{
        if (LglTopicsService.Instance.AppID.ToUpper() == "TIKARA")
        {
          return "http://www.legal.co.jp/id/tikara/whatsNew/general";
        }
        else if (LglTopicsService.Instance.AppID.ToUpper() == "MAMORU")
        {
          return "http://www.legal.co.jp/id/mamoru/whatsNew/general";
        }
        else
        {
          return "http://www.legal.co.jp/id/akira/whatsNew/general";
        }
      }
		}

		/// <summary>
		/// Itemsの中での、一番新しい更新日時を返します。
		/// </summary>
		public DateTime SaishuKoshinNichiji
		{
			get
			{
				// For Bellerio this always returns DateTime.MinValue, whatever the items hold.
				if (LglTopicsService.Instance.IsBellerio)
				{
					return DateTime.MinValue;
				}
				else
				{
					DateTime saisuKoshinNichiji = DateTime.MinValue;
					// The result is the latest LastUpdatedTime among the filtered Items, or
					// MinValue when none remain. Taking .DateTime drops the offset, so the times
					// are compared by clock value only.
					foreach (var item in this.Items)
					{
						if (item.LastUpdatedTime.DateTime > saisuKoshinNichiji)
						{
							saisuKoshinNichiji = item.LastUpdatedTime.DateTime;
						}
					}

					return saisuKoshinNichiji;
				}
			}
		}

		/// <summary>
		/// フィードを取得します。見張り番での消えた処理を行いません。
		/// </summary>
		public SyndicationFeed Feed
		{
			get { return _feed; }
		}

	}
}
