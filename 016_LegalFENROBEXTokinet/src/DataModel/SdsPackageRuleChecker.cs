/*
 * Runs a shinsei folder's package rule against a check context built from the folder, a state
 * created from the given state type, and the endpoint. DoCheck returns that context so callers can
 * read the results from it.
 */
using Legal.FENROBEX.Tokinet.DataModel.Rule;

namespace Legal.FENROBEX.Tokinet.DataModel
{
    /// <summary>
    /// パッケージルールチェックツール
    /// </summary>
    public class SdsPackageRuleChecker
    {
        SdsPackageRuleCheckCtxState _ctxState;
        WsTokinetEndPoint _endPoint;
        SdsShinseiFolder _sfolder;
        IPkgCheckCtx _cCtx;

        public SdsPackageRuleChecker(SdsShinseiFolder sfolder,
            SdsPackageRuleCheckCtxStateType styp, WsTokinetEndPoint endPoint)
        {
            this._sfolder = sfolder;
            this._ctxState = new SdsPackageRuleCheckCtxState(styp);
            this._endPoint = endPoint;
        }

        public SdsShinseiFolder ShinseiFolder
        {
            get { return _sfolder; }
        }

        private ISdsPackageRule PackageRule
        {
            get { return ShinseiFolder.PackageRule; }
        }

        public IPkgCheckCtx CheckCtx
        {
            get
            {
                // The context is created lazily on first access and then cached, so every DoCheck
                // call and every CheckCtx read share the same object.
                if (_cCtx == null)
                {
                    this._cCtx = SdsPackageRuleConstants.CreateCheckCtx(
                        this.ShinseiFolder, _ctxState, _endPoint);
                }
                return _cCtx;
            }
        }

        public IPkgCheckCtx DoCheck()
        {
            this.PackageRule.Check(CheckCtx);
            return CheckCtx;
        }
    }
}
