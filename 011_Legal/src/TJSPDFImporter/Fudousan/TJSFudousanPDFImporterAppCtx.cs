/*
 * Importer context for Fudousan sessions: it accepts only requests whose ServiceKubun is
 * FudousanService and passes 1 as the kind to the PDF converter.
 */
using Legal.ToukiJouhouService.DataModel;

namespace Legal.TJSPDFImporter.Fudousan
{
    class TJSFudousanPDFImporterAppCtx : TJSPDFImporterAppCtx
    {
        public override int GetKubun()
        {
            return 1;
        }
        public override bool CheckSeikyuuCtx(TJSSeikyuuCtx ctx)
        {
            if(ctx.ServiceKubun == TJSServiceKubun.FudousanService)
            {
                return true;
            }
            return false;
        }
    }
}
