/*
 * Describes each downloadable resource kind and builds web requests for it: its title, source URI,
 * file kind, local and share root folders, share file name and extra HTTP headers. Create is the
 * only way to get an instance; it calls Init, which fills every field from a switch on the
 * resource type. Init rejects a type with no URI or folders and makes both folders on disk. The
 * feed, lock and current-resource paths are derived from those folders, and LocalFeed and
 * ShareFeed reread feed.xml through ResourceFeed.LoadFrom on every access. Request headers exist
 * only for LegalNews and are copied into each request built by CreateWebRequest.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Legal.G2Bridge.G2ENV;
using Legal.Util;
using Legal.Util.LXml;

namespace Legal.G2Bridge.Tokinet.DataModel.DownloadResource
{
    /// <summary>
    /// 各リソースのメタ情報＋操作クラス
    /// </summary>
    public class ResourceInfo
    {
        /// <summary>
        /// Fixed file names placed directly in each root folder and used by the feed and lock path
        /// properties.
        /// </summary>
        const string feedname = "feed.xml";
        const string lockname = "lock";

        // リソースURI
        Uri _resourceUri;
        // ファイル種別
        DownloadResourceFileType _fileType;
        // Type
        DownloadResourceType _resouceType;
        // ローカルフォルダ
        string _localFolder;
        // Shareフォルダ
        string _shareFolder;
        // Title
        string _title = string.Empty;

        /// <summary>
        /// Extra request headers, null for every type except LegalNews.
        /// </summary>
        Dictionary<string, string> _headers;

        /// <summary>
        /// Private so that instances come only from Create, which always runs Init first.
        /// </summary>
        private ResourceInfo()
        {
        }

        /// <summary>
        /// ResourceType種別の情報を生成する
        /// </summary>
        /// <param name="resourceType"></param>
        /// <returns></returns>
        public static ResourceInfo Create(DownloadResourceType resourceType)
        {
            // Init does all the setup and may throw, either ArgumentNullException or the exception
            // from GetSiteSubFolderName; in that case no instance is returned.
            var r = new ResourceInfo();
            r.Init(resourceType);
            return r;
        }

        /// <summary>
        /// Maps each site resource type to its subfolder under the site roots. Init joins it to
        /// both the local and share site root, so the six site types keep separate feed.xml and
        /// lock files. Any other type throws.
        /// </summary>
        internal static string GetSiteSubFolderName(DownloadResourceType resourceType)
        {
            switch( resourceType)
            {
                case DownloadResourceType.SiteFudosan:
                    return "information_f";
                case DownloadResourceType.SiteShogyo:
                    return "information_b";
                case DownloadResourceType.SiteChizu:
                    return "information_m";
                case DownloadResourceType.SiteZumen:
                    return "information_d";
                case DownloadResourceType.SiteShogyoOtsugo:
                    return "information_o";
                case DownloadResourceType.SiteKyoutaku:
                    return "information_k";
                default:
                    throw new Exception("指定の区分のサブフォルダは未定義です");
            }
        }
        /// <summary>
        /// Builds headers only for LegalNews. Every other type gets null, which CreateWebRequest
        /// treats as no extra headers.
        /// </summary>
        private static Dictionary<string, string> GetRequestHeaders(DownloadResourceType resourceType)
        {
            switch (resourceType)
            {
                case DownloadResourceType.LegalNews:
                    Dictionary<string, string> headers = new Dictionary<string, string>();
                    headers["Authorization"] = Convert.ToBase64String(Encoding.Default.GetBytes("USERNAME:PASSWORD"));
                    // LglUID is sent only when a HoshuID is set, while LglUTYPE always carries the
                    // current AppID from LglTopicsService.
                    if (!string.IsNullOrEmpty(UserLic.HoshuID))
                        headers["LglUID"] = UserLic.HoshuID;
                    headers["LglUTYPE"] = LglTopicsService.Instance.AppID;
                    return headers;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Builds a fresh request for ResourceUri through the static overload, so it gets the same
        /// proxy handling, and then adds each entry of Headers to it.
        /// </summary>
        public WebRequest CreateWebRequest()
        {
            WebRequest request = CreateWebRequest(this.ResourceUri);

            // Headers is null for every type but LegalNews, so the loop runs only for that type.
            if (Headers != null)
            {
                foreach (string key in Headers.Keys)
                {
                    request.Headers.Add(key, Headers[key]);
                }
            }
            return request;
        }

        /// <summary>
        /// RequestConfig is reloaded on every call, so a changed proxy setting applies to the next
        /// request. With UseIESetting true, the default proxy chosen by WebRequest.Create is kept
        /// unchanged.
        /// </summary>
        public static WebRequest CreateWebRequest(Uri url)
        {
            WebRequest request = WebRequest.Create(url);
            RequestConfig config = new RequestConfig();
            config.Load();
            // ダウンローダ独自のプロキシ設定を使用
            if (!config.UseIESetting)
            {
                // A null Proxy makes the request go direct; it is replaced below only when
                // UseProxy is on and a proxy address is given.
                request.Proxy = null;
                // プロキシ利用
                if (config.UseProxy && !string.IsNullOrEmpty(config.Proxy))
                {
                    request.Proxy = new WebProxy(config.Proxy);
                }
            }
            // IE固有のプロキシ設定を使用する場合は、デフォルトのままプロキシを利用する。

            return request;
        }

        /// <summary>
        /// リソースのタイトルを取得します。
        /// </summary>
        public string Title
        {
            get { return _title; }
        }

        /// <summary>
        /// リソースのURIを取得します。
        /// </summary>
        public Uri ResourceUri
        {
            get { return _resourceUri; }
        }

        /// <summary>
        /// リソースファイルの種別を取得します。
        /// </summary>
        public DownloadResourceFileType FileType
        {
            get { return _fileType; }
        }

        /// <summary>
        /// リソースの識別種別を取得します。
        /// </summary>
        public DownloadResourceType ResourceType
        {
            get { return _resouceType; }
        }

        /// <summary>
        /// ローカル側のパス
        /// </summary>
        public string LocalRootFolder
        {
            get { return _localFolder; }
        }

        /// <summary>
        /// 共有側のパス
        /// </summary>
        public string ShareRootFolder
        {
            get { return _shareFolder; }
        }

        public Dictionary<string, string> Headers
        {
            get { return _headers; }
        }

        /// <summary>
        /// File name of the resource within its folders, fixed per type. All six site types share
        /// one CSV name, which works because each has its own subfolder. Any type not listed falls
        /// back to resource.dat.
        /// </summary>
        public string ShareFileName
        {
            get
            {
                switch (this.ResourceType)
                {
                    case DownloadResourceType.LegalNews:
                        return "WhatsNew.xml";
                    case DownloadResourceType.LegalPatch:
                        return "Patch.zip";
                    case DownloadResourceType.MojNews:
                        return "notice.rdf";
                    case DownloadResourceType.Yoshiki:
                        return "Yoshiki.zip";
                    case DownloadResourceType.SiteFudosan:
                    case DownloadResourceType.SiteShogyo:
                    case DownloadResourceType.SiteChizu:
                    case DownloadResourceType.SiteZumen:
                    case DownloadResourceType.SiteShogyoOtsugo:
                    case DownloadResourceType.SiteKyoutaku:
                        return "site_information.csv";
                    case DownloadResourceType.KoshoList:
                        return "KoshoList.js";
                    default:
                        return "resource.dat";
                }
            }
        }

        /// <summary>
        /// メタ情報を初期化します。
        /// </summary>
        /// <param name="resourceType"></param>
        private void Init(DownloadResourceType resourceType)
        {
            _resouceType = resourceType;

            // Every listed type sets all six fields. A type with no case leaves the URI and
            // folders null and is rejected by the checks after the switch.
            switch (resourceType)
            {
                case DownloadResourceType.Yoshiki:
                    _title = "申請書様式";
                    _resourceUri = DownloadResourceURL.Yoshiki;
                    _fileType = DownloadResourceFileType.Zip;
                    _shareFolder = G2ConnectionPath.DownloadResourceYoshikiSharePath;
                    _localFolder = G2ConnectionPath.DownloadResourceYoshikiLocalPath;
                    _headers = GetRequestHeaders(resourceType);
                    break;

                // Site types add the subfolder from GetSiteSubFolderName to both site roots; for
                // example, SiteFudosan ends in information_f under each root.
                case DownloadResourceType.SiteFudosan:
                    _title = "不動産登記所情報";
                    _resourceUri = DownloadResourceURL.SiteFudosan;
                    _fileType = DownloadResourceFileType.File;
                    _shareFolder = Path.Combine( G2ConnectionPath.DownloadResourceSiteSharePath, GetSiteSubFolderName(resourceType));
                    _localFolder = Path.Combine(G2ConnectionPath.DownloadResourceSiteLocalPath, GetSiteSubFolderName(resourceType));
                    _headers = GetRequestHeaders(resourceType);
                    break;

                case DownloadResourceType.SiteShogyo:
                    _title = "商業登記所情報";
                    _resourceUri = DownloadResourceURL.SiteShogyo;
                    _fileType = DownloadResourceFileType.File;
                    _shareFolder = Path.Combine( G2ConnectionPath.DownloadResourceSiteSharePath, GetSiteSubFolderName(resourceType));
                    _localFolder = Path.Combine( G2ConnectionPath.DownloadResourceSiteLocalPath, GetSiteSubFolderName(resourceType));
                    _headers = GetRequestHeaders(resourceType);
                    break;

                case DownloadResourceType.SiteChizu:
                    _title = "地図登記所情報";
                    _resourceUri = DownloadResourceURL.SiteChizu;
                    _fileType = DownloadResourceFileType.File;
                    _shareFolder = Path.Combine( G2ConnectionPath.DownloadResourceSiteSharePath, GetSiteSubFolderName(resourceType));
                    _localFolder = Path.Combine(G2ConnectionPath.DownloadResourceSiteLocalPath, GetSiteSubFolderName(resourceType));
                    _headers = GetRequestHeaders(resourceType);
                    break;

                case DownloadResourceType.SiteZumen:
                    _title = "図面登記所情報";
                    _resourceUri = DownloadResourceURL.SiteZumen;
                    _fileType = DownloadResourceFileType.File;
                    _shareFolder = Path.Combine(G2ConnectionPath.DownloadResourceSiteSharePath, GetSiteSubFolderName(resourceType));
                    _localFolder = Path.Combine(G2ConnectionPath.DownloadResourceSiteLocalPath, GetSiteSubFolderName(resourceType));
                    _headers = GetRequestHeaders(resourceType);
                    break;

                case DownloadResourceType.SiteShogyoOtsugo:
                    _title = "商業乙号登記所情報";
                    _resourceUri = DownloadResourceURL.SiteShogyoOtsugo;
                    _fileType = DownloadResourceFileType.File;
                    _shareFolder = Path.Combine(G2ConnectionPath.DownloadResourceSiteSharePath, GetSiteSubFolderName(resourceType));
                    _localFolder = Path.Combine(G2ConnectionPath.DownloadResourceSiteLocalPath, GetSiteSubFolderName(resourceType));
                    _headers = GetRequestHeaders(resourceType);
                    break;


                case DownloadResourceType.SiteKyoutaku:
                    _title = "供託所情報";
                    _resourceUri = DownloadResourceURL.SiteKyoutaku;
                    _fileType = DownloadResourceFileType.File;
                    _shareFolder = Path.Combine(G2ConnectionPath.DownloadResourceSiteSharePath, GetSiteSubFolderName(resourceType));
                    _localFolder = Path.Combine(G2ConnectionPath.DownloadResourceSiteLocalPath, GetSiteSubFolderName(resourceType));
                    _headers = GetRequestHeaders(resourceType);
                    break;

                // KoshoList, MojNews, LegalNews and LegalPatch use their own root paths directly,
                // with no subfolder.
                case DownloadResourceType.KoshoList:
                    _title = "法務局・公証役場・公証人情報";
                    _resourceUri = DownloadResourceURL.KoshoList;
                    _fileType = DownloadResourceFileType.File;
                    _shareFolder = G2ConnectionPath.DownloadResourceKoshoListSharePath;
                    _localFolder = G2ConnectionPath.DownloadResourceKoshoListLocalPath;
                    _headers = GetRequestHeaders(resourceType);
                    break;

                case DownloadResourceType.MojNews:
                    _title = "重要なお知らせ";
                    _resourceUri = DownloadResourceURL.MojNews;
                    _fileType = DownloadResourceFileType.File;
                    _shareFolder = G2ConnectionPath.DownloadResourceMojNewsSharePath;
                    _localFolder = G2ConnectionPath.DownloadResourceMojNewsLocalPath;
                    _headers = GetRequestHeaders(resourceType);
                    break;

                // LegalNews is the only type for which GetRequestHeaders returns a dictionary.
                case DownloadResourceType.LegalNews:
                    _title = "新着情報";
                    _resourceUri = DownloadResourceURL.LegalNews;
                    _fileType = DownloadResourceFileType.File;
                    _shareFolder = G2ConnectionPath.DownloadResourceLegalNewsSharePath;
                    _localFolder = G2ConnectionPath.DownloadResourceLegalNewsLocalPath;
                    _headers = GetRequestHeaders(resourceType);
                    break;

                case DownloadResourceType.LegalPatch:
                    _title = "修正パッチ";
                    _resourceUri = DownloadResourceURL.LegalPatch;
                    _fileType = DownloadResourceFileType.File;
                    _shareFolder = G2ConnectionPath.DownloadResourceLegalPatchSharePath;
                    _localFolder = G2ConnectionPath.DownloadResourceLegalPatchLocalPath;
                    _headers = GetRequestHeaders(resourceType);
                    break;
            }

            // Catches a type with no case above, as well as a null URL from DownloadResourceURL.
            if (_resourceUri == null)
                throw new ArgumentNullException("ResouceUri");

            // Both folders must be non-empty; the feed, lock and resource paths are all built by
            // combining with them.
            if (string.IsNullOrEmpty(_localFolder) || string.IsNullOrEmpty(_shareFolder))
                throw new ArgumentNullException("ResoucePath");

            //ローカル、共有部分のディレクトリ生成
            if (!string.IsNullOrEmpty(_localFolder) && !System.IO.Directory.Exists(_localFolder))
                System.IO.Directory.CreateDirectory(_localFolder);

            // Like the local root above, the share root is created here if missing, when the info
            // is built rather than when it is first used.
            if (!string.IsNullOrEmpty(_shareFolder) && !System.IO.Directory.Exists(_shareFolder))
                System.IO.Directory.CreateDirectory(_shareFolder);
        }


        /// <summary>
        /// for local use
        /// </summary>
        public string LocalFeedPath { get { return System.IO.Path.Combine(_localFolder, feedname); } }

        /// <summary>
        /// for local use
        /// </summary>
        public string ShareFeedPath { get { return System.IO.Path.Combine(_shareFolder, feedname); } }

        /// <summary>
        /// for shadow use
        /// </summary>
        public ResourceFeed LocalFeed
        {
            // Each read creates a new ResourceFeed and reads feed.xml from disk again. Check
            // Loaded to tell a missing or unreadable file from a real feed.
            get
            {
                ResourceFeed r = new ResourceFeed();
                r.LoadFrom(this.LocalFeedPath);
                return r;
            }
        }

        /// <summary>
        /// for local use
        /// </summary>
        public ResourceFeed ShareFeed
        {
            // Same as LocalFeed but reads the share folder's feed.xml; the result is never cached.
            get
            {
                ResourceFeed r = new ResourceFeed();
                r.LoadFrom(this.ShareFeedPath);
                return r;
            }
        }

        /// <summary>
        /// for local use
        /// </summary>
        public string LocalLockPath { get { return System.IO.Path.Combine(_localFolder, lockname); } }

        /// <summary>
        /// for local use
        /// </summary>
        public string ShareLockPath { get { return System.IO.Path.Combine(_shareFolder, lockname); } }


        /// <summary>
        /// ローカルに保持されているリソースのファイルパスを取得します。
        /// </summary>
        public string CurrentLocalResouceFolder
        {
            // Joins the local root with the Link of the local feed, so a Link of "sub" under root
            // R gives R\sub. An unloaded feed has a null Link and yields an empty string.
            // LocalFeed is read twice here, so feed.xml is parsed twice.
            get
            {
                if (LocalFeed.Link != null)
                {
                    // LinkはCurrentフォルダの配下に保存された配置先のパスが格納される。
                    return System.IO.Path.Combine(_localFolder, LocalFeed.Link);
                }
                return string.Empty;
            }
        }
    }
}
