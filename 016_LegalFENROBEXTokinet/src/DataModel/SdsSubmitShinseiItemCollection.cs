/*
 * Builds the list of items to send from a Shinsei folder, all relative to that folder's path.
 * index.rdf is always added first. It is followed by the application file and its stylesheet, each
 * only when index.rdf names one, and then one entry per attachment resource listed in index.rdf.
 */
namespace Legal.FENROBEX.Tokinet.DataModel
{
    /// <summary>
    /// 申請情報用送信ファイル情報
    /// </summary>
    public class SdsSubmitShinseiItemCollection : SdsSubmitFolderInfoBase
    {
        /// <summary>
        /// 構築
        /// </summary>
        /// <param name="shinseiFolder"></param>
        internal SdsSubmitShinseiItemCollection(SdsShinseiFolder shinseiFolder)
            : base(SdsSubmitItemShubetsu.ShinseiFoler, shinseiFolder.FolderPath, string.Empty)
        {
            //index.rdfは必ず含む
            AddFileInfo(SdsSubmitItemShubetsu.IndexRDF, "index.rdf");

            // Both file names are read from index.rdf attributes, and an empty or null name means
            // that item is skipped.
            ISdsShinseisyoAttrInfo shinseisyoAttr = shinseiFolder.IndexRdf.ShinseisyoAttrs;
            string fileName;

            //申請書ファイル
            fileName = shinseisyoAttr.ShinseisyoFileName;
            if (!string.IsNullOrEmpty(fileName))
            {
                AddFileInfo(SdsSubmitItemShubetsu.Shinseisho, fileName);
            }

            //スタイルシート
            fileName = shinseisyoAttr.StylesheetFileName;
            if (!string.IsNullOrEmpty(fileName))
            {
                AddFileInfo(SdsSubmitItemShubetsu.ShinseishoStylesheet, fileName);
            }

            //添付情報
            foreach (ISdsAttachmentResource resource in shinseiFolder.IndexRdf.GetAttachmentResources())
            {
				// Off-document attachments are added as directories. Every other attachment is
				// added as a single file.
				if (resource.IsOffDoc)
				{
                    AddDirectoryInfo(SdsSubmitItemShubetsu.AttachmentOffdoc, resource.FileName);
				}
				else
				{
					var shubetsu = SdsSubmitItemShubetsu.AttachmentAnnex;
					// A non-off-document attachment counts as an annex unless it is flagged as an
					// external font.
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
