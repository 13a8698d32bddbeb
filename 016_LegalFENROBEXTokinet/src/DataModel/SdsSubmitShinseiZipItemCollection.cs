/*
 * Builds the send list for the zip from a Shinsei folder, relative to its path. It follows the
 * same steps as SdsSubmitShinseiItemCollection: index.rdf first, then the application file, then
 * attachments. The one difference is that the stylesheet is left out for some procedure IDs.
 */
using System;

namespace Legal.FENROBEX.Tokinet.DataModel
{
    /// <summary>
    /// 申請情報用送信ファイル情報
    /// </summary>
    public class SdsSubmitShinseiZipItemCollection : SdsSubmitFolderInfoBase
    {
        /// <summary>
        /// 構築
        /// </summary>
        /// <param name="shinseiFolder"></param>
        internal SdsSubmitShinseiZipItemCollection(SdsShinseiFolder shinseiFolder)
            : base(SdsSubmitItemShubetsu.ShinseiFoler, shinseiFolder.FolderPath, string.Empty)
        {
            //index.rdfは必ず含む
            AddFileInfo(SdsSubmitItemShubetsu.IndexRDF, "index.rdf");

            // File names come from index.rdf, and an empty or null name skips that item.
            ISdsShinseisyoAttrInfo shinseisyoAttr = shinseiFolder.IndexRdf.ShinseisyoAttrs;
            string fileName;

            //申請書ファイル
            fileName = shinseisyoAttr.ShinseisyoFileName;
            if (!string.IsNullOrEmpty(fileName))
            {
                AddFileInfo(SdsSubmitItemShubetsu.Shinseisho, fileName);
            }

            //特定の手続では、スタイルシートは含めない
            if (!shinseiFolder.TetsuzukiID.StartsWith("HM08", StringComparison.OrdinalIgnoreCase)
                && !shinseiFolder.TetsuzukiID.StartsWith("HM12", StringComparison.OrdinalIgnoreCase)
                && !shinseiFolder.TetsuzukiID.StartsWith("HM09", StringComparison.OrdinalIgnoreCase)
                && !shinseiFolder.TetsuzukiID.StartsWith("HM07", StringComparison.OrdinalIgnoreCase)
                && !shinseiFolder.TetsuzukiID.StartsWith("HM10", StringComparison.OrdinalIgnoreCase))
            {
                //スタイルシート
                fileName = shinseisyoAttr.StylesheetFileName;
                if (!string.IsNullOrEmpty(fileName))
                {
                    AddFileInfo(SdsSubmitItemShubetsu.ShinseishoStylesheet, fileName);
                }
            }

            //添付情報
            foreach (var resource in shinseiFolder.IndexRdf.GetAttachmentResources())
            {
                // Off-document attachments are added as whole directories, and all others as
                // single files.
                if (resource.IsOffDoc)
                {
                    AddDirectoryInfo(SdsSubmitItemShubetsu.AttachmentOffdoc, resource.FileName);
                }
                else
                {
                    var shubetsu = SdsSubmitItemShubetsu.AttachmentAnnex;
                    // A file attachment is an annex unless IsExFont marks it as an external font.
                    if (resource.IsExFont)
                    {
                        shubetsu = SdsSubmitItemShubetsu.AttachmentExfont;
                    }

                    AddFileInfo(shubetsu, resource.FileName);
                }
            }
        }
    }
}
