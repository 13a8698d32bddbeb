/*
 * Commercial-registry PDF importer context that reports kubun 3 and accepts only request contexts
 * whose service is commercial registry.
 */
namespace Legal.TJSPDFImporter.Syougyou
{
	using Legal.Util;
	using Legal.Util.Logging;
	using Legal.ToukiJouhouService;
	using Legal.ToukiJouhouService.DataModel;
	using Legal.UI.Util;
	using Legal.UI.Util.MVVM;

	class TJSSyougyouPDFImporterAppCtx : TJSPDFImporterAppCtx
	{
		public override int GetKubun()
		{
			return 3;
		}
		public override bool CheckSeikyuuCtx(TJSSeikyuuCtx ctx)
		{
			if (ctx.ServiceKubun == TJSServiceKubun.Syougyou)
			{
				return true;
			}
			return false;
		}
	}
}
