/*
 * Resolves the download addresses of published resources. DownloadResourceURL is a static facade
 * whose properties all call the singleton MojReresourceURLFinder. The finder maps a resource type
 * to an item ID, searches a syndication feed for that item and returns the item's first link. The
 * feed is cached under the temp folder. At most once every ten minutes the server copy is
 * requested, and it replaces the cache when its Last-Modified differs from the recorded date. When
 * no cache file exists, a copy embedded in the assembly is written out. The news and patch
 * addresses bypass the feed.
 */
using System;
using System.Linq;
using System.IO;
using System.Net;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using System.ServiceModel.Syndication;
using Legal.Util.LXml;

namespace Legal.G2Bridge.Tokinet.DataModel.DownloadResource
{
    /// <summary>
    /// ダウンロード対象リソースの参照先URLです。
    /// </summary>
    public class DownloadResourceURL
    {
        /// <summary>
        /// 共通様式
        /// </summary>
        public static Uri Yoshiki
        {
            get
            {
                // Yields null when the feed has no item with this type's ID, because GetURLByID
                // returns null in that case.
                return MojReresourceURLFinder.Instance.GetURL(DownloadResourceType.Yoshiki);
            }
        }

        /// <summary>
        /// 申請書文種
        /// </summary>
        public static Uri ShiseishoBunrui
        {
            get
            {
                // This resource has no DownloadResourceType of its own, so it is found through a
                // dedicated finder method by ID.
                return MojReresourceURLFinder.Instance.GetShinseisyoBunruiURL();
            }
        }
        /// <summary>
        /// 不動産用サイト情報
        /// </summary>
        public static Uri SiteFudosan
        {
            get
            {
                return MojReresourceURLFinder.Instance.GetURL(DownloadResourceType.SiteFudosan);
            }
        }
        /// <summary>
        /// 商業，法人用サイト情報
        /// </summary>
        public static Uri SiteShogyo
        {
            get
            {
                return MojReresourceURLFinder.Instance.GetURL(DownloadResourceType.SiteShogyo);
            }
        }
        /// <summary>
        /// 地図用サイト情報
        /// </summary>
        public static Uri SiteChizu
        {
            get
            {
                return MojReresourceURLFinder.Instance.GetURL(DownloadResourceType.SiteChizu);
            }
        }
        /// <summary>
        /// 図面用サイト情報
        /// </summary>
        public static Uri SiteZumen
        {
            get
            {
                return MojReresourceURLFinder.Instance.GetURL(DownloadResourceType.SiteZumen);
            }
        }
        /// <summary>
        /// 大口対応用サイト情報
        /// </summary>
        public static Uri SiteShogyoOtsugo
        {
            get
            {
                return MojReresourceURLFinder.Instance.GetURL(DownloadResourceType.SiteShogyoOtsugo);
            }
        }
        /// <summary>
        /// 共担用サイト情報
        /// </summary>
        public static Uri SiteKyoutaku
        {
            get
            {
                return MojReresourceURLFinder.Instance.GetURL(DownloadResourceType.SiteKyoutaku);
            }
        }
        /// <summary>
        /// 公証役場一覧
        /// </summary>
        public static Uri KoshoList
        {
            get
            {
                return MojReresourceURLFinder.Instance.GetURL(DownloadResourceType.KoshoList);
            }
        }
        /// <summary>
        /// 法務省からのお知らせ
        /// </summary>
        public static Uri MojNews
        {
            get
            {
                return MojReresourceURLFinder.Instance.GetURL(DownloadResourceType.MojNews);
            }
        }
       /// <summary>
       /// 提供元からのお知らせ
       /// </summary>
        public static Uri LegalNews
        {
            get
            {
                return MojReresourceURLFinder.Instance.GetURL(DownloadResourceType.LegalNews);
            }
        }
        /// <summary>
        /// パッチ情報取得
        /// </summary>
        public static Uri LegalPatch
        {
            get
            {
                return MojReresourceURLFinder.Instance.GetURL(DownloadResourceType.LegalPatch);
            }
        }
        /// <summary>
        /// 登記ゲートウェイ
        /// </summary>
        public static Uri ToukiGateway
        {
            get
            {
                // Also not a DownloadResourceType; resolved by feed ID through its own finder
                // method.
                return MojReresourceURLFinder.Instance.GetToukiGatewayURL();
            }
        }


    }


    /// <summary>
    /// 法務省からのリソースの所定場所を、キャッシュしたフィードから検索します
    /// </summary>
    public class MojReresourceURLFinder
    {
        #region Constants

        /// <summary>
        /// 公開されているFeedで，共通様式のIDです
        /// </summary>
        private const string ID_Yoshiki = "http://www.legal.co.jp/id/Moj/Resource/Yoshiki";

        /// <summary>
        /// 公開されているFeedで，申請書文種のIDです
        /// </summary>
        private const string ID_ShiseishoBunrui = "http://www.legal.co.jp/id/Moj/Resource/Yoshiki/Bunrui";

        /// <summary>
        /// 公開されているFeedで，不動産用サイト情報のIDです
        /// </summary>
        private const string ID_SiteFudosan = "http://www.legal.co.jp/id/Moj/Resource/Site/information_f";

        /// <summary>
        /// 公開されているFeedで，商業用サイト情報のIDです
        /// </summary>
        private const string ID_SiteShogyo = "http://www.legal.co.jp/id/Moj/Resource/Site/information_b";

        /// <summary>
        /// 公開されているFeedで，地図用サイト情報のIDです
        /// </summary>
        private const string ID_SiteChizu = "http://www.legal.co.jp/id/Moj/Resource/Site/information_m";

        /// <summary>
        /// 公開されているFeedで，図面用サイト情報のIDです
        /// </summary>
        private const string ID_SiteZumen = "http://www.legal.co.jp/id/Moj/Resource/Site/information_d";

        /// <summary>
        /// 公開されているFeedで，大口対応用サイト情報のIDです
        /// </summary>
        private const string ID_SiteShogyoOtsugo = "http://www.legal.co.jp/id/Moj/Resource/Site/information_o";

        /// <summary>
        /// 公開されているFeedで，共担用サイト情報のIDです
        /// </summary>
        private const string ID_SiteKyoutaku = "http://www.legal.co.jp/id/Moj/Resource/Site/information_k";

        /// <summary>
        /// 公開されているFeedで，法務省からのお知らせのIDです
        /// </summary>
        private const string ID_MojNews = "http://www.legal.co.jp/id/Moj/Resource/News";

        /// <summary>
        /// 公開されているFeedで、公証役場一覧のIDです
        /// </summary>
        private const string ID_KoshoList = "http://www.legal.co.jp/id/Moj/Resource/KOSHO";

        /// <summary>
        /// 登記ゲートウェイのWebページのIDです
        /// </summary>
        private const string ID_ToukiGateway = "http://www.legal.co.jp/id/Moj/Resource/ToukiGateway";

        /// <summary>
        /// 配信サーバから公開されているお知らせのURIです
        /// </summary>
        private const string URI_LegalNews = "http://www.vendor.example/cgi-bin/whatsnew/whatsnewxml.cgi";

        /// <summary>
        /// 配信サーバから公開されているパッチ情報のFeedのURIです
        /// </summary>
        private const string URI_LegalPatch = "http://www.vendor.example/patch/G2App/WebPatchFeed.xml";

        /// <summary>
        /// 配信サーバから公開されている、ダウンロード対象の参照先情報のFeedのURIです
        /// </summary>
        private const string URI_LegalMojResource = "http://www.vendor.example/LTApps/application/WebMojResourceFeed.xml";

        /// <summary>
        /// リソースURLのフィードのアドレスを設定する appSettings のキー（無ければデモ設定、それも無ければ URI_LegalMojResource）
        /// </summary>
        private const string AppSettingKey_LegalMojResource = "MojResourceFeedURL";

        #endregion

        #region Singleton

        /// <summary>
        /// シングルトンの実体です
        /// </summary>
        static MojReresourceURLFinder _instance;

        /// <summary>
        /// シングルトンオブジェクトです
        /// </summary>
        public static MojReresourceURLFinder Instance
        {
            get
            {
                // Created on first access and kept for the life of the process, so the cached feed
                // and the check time are shared by every caller.
                if (_instance == null)
                {
                    _instance = new MojReresourceURLFinder();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Private, so Instance is the only way to obtain a finder.
        /// </summary>
        MojReresourceURLFinder() { }

        #endregion

        #region fields

        /// <summary>
        /// 配信サーバから公開されているFeedの実体です
        /// </summary>
        SyndicationFeed _feed;

        /// <summary>
        /// 更新日時を最後にチェックした日時です
        /// </summary>
        DateTime _checkDateTime = DateTime.MinValue;

        /// <summary>
        /// 配信サーバからFeedを取得するのに使用するURLを返します
        /// </summary>
        /// <returns></returns>
        private Uri GetLegalMojResourceURI()
        {
            // Precedence: a non-empty MojResourceFeedURL entry in appSettings wins, then the demo
            // setting, then the built-in constant; a malformed configured value makes new Uri
            // throw, and Feed's catch absorbs that.
            string configured = System.Configuration.ConfigurationManager.AppSettings[AppSettingKey_LegalMojResource];
            if (!string.IsNullOrEmpty(configured))
            {
                return new Uri(configured);
            }
            Uri uri = DemoSetting.LegalMojURL;
            if (uri != null)
            {
                return uri;
            }
            return new Uri(URI_LegalMojResource);
        }

        #endregion

        #region キャッシュ関連のプロパティ

        /// <summary>
        /// Feedをキャッシュしておくフォルダです
        /// </summary>
        private string CacheFolder
        {
            get
            {
                // Created on each access if absent, so every cache path property below also makes
                // sure the folder exists.
                string folder = Path.Combine(Path.GetTempPath(), @"Legal\MojResourceURL");
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                return folder;
            }
        }

        /// <summary>
        /// Feedのキャッシュ先です
        /// </summary>
        private string CacheFeedPath
        {
            get
            {
                return Path.Combine(CacheFolder, "WebMojResourceFeed.xml");
            }
        }

        /// <summary>
        /// 更新されたFeedを一時的に保存するファイルです
        /// </summary>
        private string CacheFeedDummyPath
        {
            get
            {
                // The server response is written here first and moved over the cache only after
                // the copy finishes, so a failed download leaves the old cache intact.
                return Path.Combine(CacheFolder, "dummy.xml");
            }
        }
        /// <summary>
        /// Feedの更新日時を格納した小さいXMLのキャッシュ先です
        /// </summary>
        private string CacheDatePath
        {
            get
            {
                return Path.Combine(CacheFolder, "Information.xml");
            }
        }

        /// <summary>
        /// Feedキャッシュファイルのアクセスロックファイルです
        /// </summary>
        private string CacheFeedLockPath
        {
            get
            {
                // Path passed to IOUtils.OpenTransactStream in ReadLock mode around the cache
                // replacement in Feed.
                return Path.Combine(CacheFolder, "lock");
            }
        }

        /// <summary>
        /// 現在のFeedファイルの更新日時です
        /// </summary>
        /// <remarks>
        /// HTTPヘッダのLast-Modifiedと比較して、サーバ上のFeedが更新されているかどうかを確認するために用います。
        /// </remarks>
        private DateTime CurrentFeedDateTime
        {
            get
            {
                // Falls back to DateTime.MinValue when the information file, its root or its
                // published value is missing; any real Last-Modified then differs, so the next
                // server check downloads the feed.
                string path = CacheDatePath;
                if (File.Exists(path))
                {
                    using (StreamReader sr = new StreamReader(Legal.Util.IO.IOUtils.GetInputStream(path)))
                    {
                        XDocument doc = XDocument.Load(sr);
                        if (doc.Root != null)
                        {
                            return doc.Root.GetDateTimeValue("published", DateTime.MinValue);
                        }
                    }
                }
                return DateTime.MinValue;
            }
            set
            {
                // Overwrites the information file with a single Information/published element
                // holding the value.
                using (TextWriter tw = new StreamWriter(Legal.Util.IO.IOUtils.GetOutputStream(CacheDatePath)))
                {
                    XElement doc = new XElement("Information", new XElement("published", value));
                    doc.Save(tw);
                }
            }
        }


        #endregion

        #region privateメソッド

        /// <summary>
        /// Feed内に記載されている該当リソースのIDを返却する
        /// </summary>
        /// <param name="resourceType">参照したいリソース種別</param>
        /// <returns>Feed内に記載されている該当リソースのID</returns>
        private string GetMojResourceID(DownloadResourceType resourceType)
        {
            // GetURL calls this only for the nine feed-backed types listed here, so the default
            // branch is not reached from there.
            switch (resourceType)
            {
                case DownloadResourceType.MojNews:
                    return ID_MojNews;

                case DownloadResourceType.Yoshiki:
                    return ID_Yoshiki;
                case DownloadResourceType.SiteFudosan:
                    return ID_SiteFudosan;
                case DownloadResourceType.SiteShogyo:
                    return ID_SiteShogyo;
                case DownloadResourceType.SiteChizu:
                    return ID_SiteChizu;
                case DownloadResourceType.SiteZumen:
                    return ID_SiteZumen;
                case DownloadResourceType.SiteShogyoOtsugo:
                    return ID_SiteShogyoOtsugo;
                case DownloadResourceType.SiteKyoutaku:
                    return ID_SiteKyoutaku;
                case DownloadResourceType.KoshoList:
                    return ID_KoshoList;

                default:
                    return string.Empty;
            }
        }
        #endregion

        #region privateプロパティ

        /// <summary>
        /// Feedの実体です
        /// </summary>
        /// <remarks>
        /// 前回の確認から10分を超えている場合は、サーバ上のFeedの更新日時を確認し、更新されていればキャッシュを差し替えます。
        /// キャッシュが存在しない場合は、埋め込みリソースのFeedをキャッシュに書き出して使用します。
        /// </remarks>
        SyndicationFeed Feed
        {
            get
            {
                // Ten-minute throttle: _checkDateTime starts at MinValue, so the first access
                // always checks, and a successful check at 9:00 suppresses server requests until
                // after 9:10.
                if (DateTime.Now > _checkDateTime.AddMinutes(10))
                {
                    try
                    {
                        // Any failure from here on, whether network, URI or file I/O, is swallowed
                        // by the catch below; _checkDateTime is then not advanced, so the next
                        // access tries the server again.
                        WebRequest request = ResourceInfo.CreateWebRequest(GetLegalMojResourceURI());
                        using (WebResponse response = request.GetResponse())
                        {
                            // キャッシュファイルをロックして更新する
                            using (Legal.Util.IO.IOUtils.OpenTransactStream(CacheFeedLockPath, Legal.Util.IO.IOUtils.TransactStreamMode.ReadLock))
                            {
                                HttpWebResponse httpResponse = response as HttpWebResponse;
                                // 最終更新日時が記録と異なる場合には，ダミーファイルにダウンロードして既存のキャッシュを置き換え，更新日時を記録する
                                if (httpResponse.LastModified.CompareTo(CurrentFeedDateTime) != 0)
                                {
                                    using (Stream input = response.GetResponseStream())
                                    using (Stream tmpOutput = Legal.Util.IO.IOUtils.GetOutputStream(CacheFeedDummyPath))
                                    {
                                        Legal.Util.IO.IOUtils.CopyStream(input, tmpOutput);
                                    }

                                    // The two-argument File.Move throws when the target exists, so
                                    // the old cache is deleted first.
                                    if (File.Exists(CacheFeedPath))
                                    {
                                        File.Delete(CacheFeedPath);
                                    }
                                    File.Move(CacheFeedDummyPath, CacheFeedPath);
                                    // Recorded only after the move succeeds; a failure before this
                                    // point leaves the old date, and a later check downloads
                                    // again.
                                    CurrentFeedDateTime = httpResponse.LastModified;
                                    // Clearing the in-memory feed makes the block below reload it
                                    // from the new file.
                                    _feed = null;
                                }
                                // Reached only when the server answered, whether or not the feed
                                // had changed.
                                _checkDateTime = DateTime.Now;
                            }
                        }
                    }
                    catch
                    {
                        // 取得に失敗した場合は既存のキャッシュを使用する
                    }
                }

                // キャッシュフォルダにFeedが存在しない場合は、埋め込みリソースのFeedをキャッシュする
                if (_feed == null)
                {
                    string cachePath = CacheFeedPath;
                    // Runs only when no cache file exists; on a first run without network the
                    // server check above fails, the embedded feed is written out, and
                    // CurrentFeedDateTime stays at MinValue, so the next successful check replaces
                    // it.
                    if (!File.Exists(cachePath))
                    {
                        Assembly asm = Assembly.GetExecutingAssembly();
                        using (Stream input = asm.GetManifestResourceStream("Legal.G2Bridge.Tokinet.DataModel.DownloadResource.WebMojResourceFeed.xml"))
                        using (Stream output = Legal.Util.IO.IOUtils.GetOutputStream(cachePath))
                        {
                            Legal.Util.IO.IOUtils.CopyStream(input, output);
                        }
                        // Marks the embedded copy as just checked, so the next server request
                        // waits ten minutes.
                        _checkDateTime = DateTime.Now;
                    }

                    // The parsed feed is kept in _feed and reused until a changed server copy
                    // clears it.
                    using (XmlReader reader = XmlReader.Create(cachePath))
                    {
                        _feed = SyndicationFeed.Load(reader);
                    }
                }
                return _feed;
            }
        }

        #endregion

        #region privateメソッド
        /// <summary>
        /// フィードから該当IDのリソースのURIを返します
        /// </summary>
        /// <param name="id">リソースID</param>
        /// <returns></returns>
        private Uri GetURLByID(string id)
        {
            // Linear scan with a case-insensitive ID match, where the first matching item wins;
            // Enumerable.First throws if that item has no links.
            foreach (SyndicationItem item in Feed.Items)
            {
                if (item.Id.Equals(id, StringComparison.OrdinalIgnoreCase))
                {
                    return item.Links.First().Uri;
                }
            }
            return null;
        }

        #endregion

        #region PublicMethod

        /// <summary>
        /// 申請書文類のリソースURI
        /// </summary>
        /// <returns></returns>
        public Uri GetShinseisyoBunruiURL()
        {
            return GetURLByID(ID_ShiseishoBunrui);
        }

        /// <summary>
        /// 登記ゲートウェイのURIを返します。
        /// </summary>
        /// <returns></returns>
        public Uri GetToukiGatewayURL()
        {
            return GetURLByID(ID_ToukiGateway);
        }

        /// <summary>
        /// ダウンロード対象リソースのURIを返すファクトリメソッド
        /// </summary>
        /// <param name="resourceType">ダウンロードするリソースの種類</param>
        /// <returns>ダウンロード対象リソースのURI</returns>
        public Uri GetURL(DownloadResourceType resourceType)
        {
            // The nine feed-backed types resolve through their feed IDs, LegalNews and LegalPatch
            // use fixed or demo addresses, and any other value falls through to return null.
            switch (resourceType)
            {
                case DownloadResourceType.Yoshiki:
                case DownloadResourceType.SiteFudosan:
                case DownloadResourceType.SiteShogyo:
                case DownloadResourceType.SiteChizu:
                case DownloadResourceType.SiteZumen:
                case DownloadResourceType.SiteShogyoOtsugo:
                case DownloadResourceType.SiteKyoutaku:
                case DownloadResourceType.MojNews:
                case DownloadResourceType.KoshoList:
                    string id = GetMojResourceID(resourceType);
                    return GetURLByID(id);

                // お知らせはFeedを経由せず直接参照する
                case DownloadResourceType.LegalNews:
                    return new Uri(URI_LegalNews);

                // パッチ情報取得
                case DownloadResourceType.LegalPatch:
                    // A demo patch URL, when TokinetDemoSetting supplies one, overrides the
                    // built-in patch feed address.
                    Uri uri = DemoSetting.PatchResourceURL;
                    if (uri != null)
                    {
                        return uri;
                    }
                    return new Uri(URI_LegalPatch);

            }
            return null;
        }

        #endregion
    }

}
