/*
 * Finds form folders under the newest downloaded form resource. GetLatestYoshikis searches that
 * tree for every index.rdf and wraps each containing folder in a YoshikiJoho. The ID lookup and
 * the template version query scan that list. Nothing is cached, so each call walks the directories
 * again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Legal.FENROBEX.Tokinet.DataModel;

namespace Legal.G2Bridge.Tokinet.DataModel.Yoshiki
{
    /// <summary>
    /// ダウンロードした最新の申請書様式から、手続IDの様式フォルダ (index.rdf を持つフォルダ) を探します。
    /// </summary>
    public class YoshikiManager : IYoshikiManager
    {
        /// <summary>
        /// 手続IDの最新の様式を返します。無ければ例外です。
        /// </summary>
        public IYoshiki GetLatestYoshikiByTetsuzukiID(string tetsuzukiId)
        {
            foreach (IYoshiki yoshiki in GetLatestYoshikis())
            {
                // The match ignores case; if IDs repeat, the first folder in enumeration order
                // wins.
                if (string.Equals(yoshiki.TetsuzukiID, tetsuzukiId, StringComparison.OrdinalIgnoreCase))
                {
                    return yoshiki;
                }
            }
            throw new Exception("手続ID(" + tetsuzukiId + ")の様式がありません");
        }

        /// <summary>
        /// 最新の申請書様式の様式フォルダ (index.rdf を持つフォルダ) すべてを返します。
        /// </summary>
        public IYoshiki[] GetLatestYoshikis()
        {
            List<IYoshiki> yoshikis = new List<IYoshiki>();
            string root = ResourceUpdateManager.Instance.GetLastestResouceFolder(DownloadResourceType.Yoshiki);
            // When no resource folder is found, an empty array is returned, which makes the ID
            // lookup throw.
            if (!string.IsNullOrEmpty(root) && Directory.Exists(root))
            {
                foreach (string indexRdf in Directory.GetFiles(root, "index.rdf", SearchOption.AllDirectories))
                {
                    yoshikis.Add(new YoshikiJoho(Path.GetDirectoryName(indexRdf)));
                }
            }
            return yoshikis.ToArray();
        }

        /// <summary>
        /// 手続IDの最新の様式のテンプレートバージョンを返します。
        /// </summary>
        public string GetLatestTemplateVersionByTetsuzukiID(string tetsuzukiId)
        {
            return GetLatestYoshikiByTetsuzukiID(tetsuzukiId).TemplateVersion;
        }
    }
}
