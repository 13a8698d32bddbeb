/*
 * Finds the newest downloaded copy of a resource by comparing a local and a shared folder. Each
 * folder has a feed.xml whose link names a subfolder, and the feed with the later publish time
 * wins. GetRootFolder maps a resource type to its two roots, LoadFeed reads one feed and checks
 * its linked folder, and GetLastestResouceFolder combines the two. The class is a stateless
 * singleton reached through Instance, and GetResourceType separately maps registry-office
 * categories to site resource types.
 */
using System;
using System.IO;
using Legal.FENROBEX.Tokinet.DataModel;
using Legal.G2Bridge.G2ENV;
using Legal.G2Bridge.Tokinet.DataModel.DownloadResource;

namespace Legal.G2Bridge.Tokinet.DataModel
{
    /// <summary>
    /// ダウンロードしたリソースの置き場所。リソースはローカルと共有のフォルダに置かれ、
    /// それぞれのフォルダの feed.xml の link が、ファイルのある最新のフォルダ (相対パス) を指します。
    /// </summary>
    public class ResourceUpdateManager
    {
        private const string FeedName = "feed.xml";

        /// <summary>
        /// Created by the static initializer; the private constructor keeps other code from making
        /// more instances.
        /// </summary>
        private static readonly ResourceUpdateManager _instance = new ResourceUpdateManager();

        private ResourceUpdateManager()
        {
        }

        /// <summary>
        /// インスタンス取得
        /// </summary>
        public static ResourceUpdateManager Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// リソースの最新のフォルダを返します。ローカルと共有のうち、公開日の新しい方です
        /// (同じならローカル)。どちらにも無ければ空文字です。
        /// </summary>
        public string GetLastestResouceFolder(DownloadResourceType resourceType)
        {
            string localFolder;
            string shareFolder;
            ResourceFeed local = LoadFeed(GetRootFolder(resourceType, false), out localFolder);
            ResourceFeed share = LoadFeed(GetRootFolder(resourceType, true), out shareFolder);
            // With no usable local folder, the shared one is returned if it exists, otherwise an
            // empty string rather than null.
            if (localFolder == null)
            {
                return shareFolder ?? string.Empty;
            }
            // Strictly later wins. For example, local and shared both published at 10:00 returns
            // local, and shared at 10:01 returns shared. Publish times are compared only when both
            // links resolved.
            if (shareFolder != null && share.Published > local.Published)
            {
                return shareFolder;
            }
            return localFolder;
        }

        /// <summary>
        /// 最新の申請書様式の、指定した名前の様式フォルダを返します。
        /// </summary>
        public string GetLastestYoshikiFolder(string name)
        {
            // If no resource folder is found, Path.Combine("", name) yields just name, which is a
            // relative path.
            return Path.Combine(GetLastestResouceFolder(DownloadResourceType.Yoshiki), name);
        }

        /// <summary>
        /// 登記所情報の区分のリソースの種類を返します。
        /// </summary>
        public static DownloadResourceType GetResourceType(TokishoSiteSetKubun kubun)
        {
            switch (kubun)
            {
                case TokishoSiteSetKubun.Fudousan:
                case TokishoSiteSetKubun.Toukisho:
                    return DownloadResourceType.SiteFudosan;
                case TokishoSiteSetKubun.Shougyou:
                case TokishoSiteSetKubun.Honjisyo:
                    return DownloadResourceType.SiteShogyo;
                case TokishoSiteSetKubun.Chizu:
                    return DownloadResourceType.SiteChizu;
                case TokishoSiteSetKubun.Zumen:
                    return DownloadResourceType.SiteZumen;
                case TokishoSiteSetKubun.Otsugou:
                    return DownloadResourceType.SiteShogyoOtsugo;
                case TokishoSiteSetKubun.Kyotaku:
                case TokishoSiteSetKubun.SKouken:
                    return DownloadResourceType.SiteKyoutaku;
                // Categories without a site resource, and any unlisted value, raise a plain
                // Exception.
                default:
                    throw new Exception("指定の区分の登記所情報はありません");
            }
        }

        /// <summary>
        /// フォルダの feed.xml を読みます。link が指すフォルダがあればそのパスを、無ければ null を返します。
        /// </summary>
        private static ResourceFeed LoadFeed(string rootFolder, out string linkedFolder)
        {
            // Set to null first so the out parameter is assigned on every path, and null means the
            // feed is not usable.
            linkedFolder = null;
            ResourceFeed feed = new ResourceFeed();
            feed.LoadFrom(Path.Combine(rootFolder, FeedName));
            // The feed must have loaded and must carry a non-empty link, and that link must name
            // an existing directory under the root. A feed pointing at a deleted folder counts as
            // absent.
            if (feed.Loaded && !string.IsNullOrEmpty(feed.Link) && Directory.Exists(Path.Combine(rootFolder, feed.Link)))
            {
                linkedFolder = Path.Combine(rootFolder, feed.Link);
            }
            return feed;
        }

        /// <summary>
        /// リソースのローカル (share=false) または共有 (share=true) のフォルダ
        /// </summary>
        private static string GetRootFolder(DownloadResourceType resourceType, bool share)
        {
            switch (resourceType)
            {
                case DownloadResourceType.Yoshiki:
                    return share ? G2ConnectionPath.DownloadResourceYoshikiSharePath : G2ConnectionPath.DownloadResourceYoshikiLocalPath;
                case DownloadResourceType.KoshoList:
                    return share ? G2ConnectionPath.DownloadResourceKoshoListSharePath : G2ConnectionPath.DownloadResourceKoshoListLocalPath;
                case DownloadResourceType.MojNews:
                    return share ? G2ConnectionPath.DownloadResourceMojNewsSharePath : G2ConnectionPath.DownloadResourceMojNewsLocalPath;
                case DownloadResourceType.LegalNews:
                    return share ? G2ConnectionPath.DownloadResourceLegalNewsSharePath : G2ConnectionPath.DownloadResourceLegalNewsLocalPath;
                case DownloadResourceType.LegalPatch:
                    return share ? G2ConnectionPath.DownloadResourceLegalPatchSharePath : G2ConnectionPath.DownloadResourceLegalPatchLocalPath;
                // Every other type is a site resource kept in a per-type subfolder under the
                // common site root.
                default:
                    return Path.Combine(share ? G2ConnectionPath.DownloadResourceSiteSharePath : G2ConnectionPath.DownloadResourceSiteLocalPath,
                        ResourceInfo.GetSiteSubFolderName(resourceType));
            }
        }
    }
}
