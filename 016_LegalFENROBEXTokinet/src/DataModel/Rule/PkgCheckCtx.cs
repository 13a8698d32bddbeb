/*
 * Shared state for one package check run. The application folder, the check state and the endpoint
 * are fixed at construction, and check steps append their results through AddItemResult.
 * TotalResult and GetErrorItemResults work out their answers from that result list on every read,
 * so they reflect each result added so far. SubmitItems is built from the folder on first access
 * and cached for the life of the context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Legal.FENROBEX.Tokinet.DataModel;
using Legal.Util.Logging;
namespace Legal.FENROBEX.Tokinet.DataModel.Rule{
/// <summary>
/// 提出申請中のパッケージチェックの中での共通情報と
/// 処理ロジックを持つクラスです。(モデルクラス)
/// </summary>
internal class PkgCheckCtx : IPkgCheckCtx {
	/// <summary>
	/// 提出申請用処理対象のSdsShinseiFolderオブジェクト
	/// </summary>
	private SdsShinseiFolder _shinseiFolder = null;
	/// <summary>
	/// チェック状態のコンテキスト
	/// </summary>
	private SdsPackageRuleCheckCtxState _ctxState = null;
	/// <summary>
	/// 接続するTokinet先のエンドポイント
	/// </summary>
	private WsTokinetEndPoint _endPoint = null;
	/// <summary>
	/// 提出対象の申請アイテム集約オブジェクト
	/// </summary>
	private SdsSubmitShinseiItemCollection _submitItems = null;
	private List<IPkgCheckItemResult> _itemResults = new List<IPkgCheckItemResult>();
	/// <summary>
	/// The folder and the state are required and throw ArgumentNullException when null; the
	/// endpoint is stored as given, including null.
	/// </summary>
	public PkgCheckCtx(SdsShinseiFolder shinseiFolder, SdsPackageRuleCheckCtxState ctxState,WsTokinetEndPoint endPoint) {
		if (shinseiFolder == null) {
			throw new ArgumentNullException("shinseiFolder");
		}
		_shinseiFolder = shinseiFolder;
		if (ctxState == null) {
			throw new ArgumentNullException("ctxState");
		}
		_ctxState = ctxState;
		_endPoint = endPoint;
	}
	public SdsShinseiFolder ShinseiFolder {
		get {
			return _shinseiFolder;
		}
	}
	public SdsPackageRuleCheckCtxState CtxState {
		get {
			return _ctxState;
		}
	}
	public WsTokinetEndPoint EndPoint {
		get {
			return _endPoint;
		}
	}
	/// <summary>
	/// 処理全体としての結果情報
	/// </summary>
	public PkgCheckItemResultStatus TotalResult {
		get {
			// Fail wins at once. Otherwise any Success gives Success, and with no results, or none
			// marked Success or Fail, the total stays NoCheck. Example: [NoCheck, Success,
			// NoCheck] gives Success, and [Success, Fail] gives Fail.
			PkgCheckItemResultStatus ret = PkgCheckItemResultStatus.NoCheck;
			foreach (IPkgCheckItemResult r in _itemResults) {
				if (r.ResultStatus == PkgCheckItemResultStatus.Fail) {//１つでもFailがあればFail
					return PkgCheckItemResultStatus.Fail;
				} else if (r.ResultStatus == PkgCheckItemResultStatus.Success) {
					ret = PkgCheckItemResultStatus.Success;
				}
			}
			return ret;
		}
	}
	/// <summary>
	/// チェック結果の配列を取得します。
	/// </summary>
	/// <returns></returns>
	public IPkgCheckItemResult[] GetItemResults() {
		return _itemResults.ToArray();
	}
	/// <summary>
	/// 結果アイテムを追加します。
	/// </summary>
	/// <param name="result"></param>
	public void AddItemResult(IPkgCheckItemResult result) {
		_itemResults.Add(result);
	}
	/// <summary>
	/// 提出対象の申請アイテム集約オブジェクト
	/// </summary>
	public SdsSubmitShinseiItemCollection SubmitItems {
		get {
			// Built only once; later reads return the same instance.
			if (_submitItems == null) {
				_submitItems = ShinseiFolder.GetSubmitItems();
			}
			return _submitItems;
		}
	}
	public IPkgCheckItemResult[] GetErrorItemResults() {
		List<IPkgCheckItemResult> ret = new List<IPkgCheckItemResult>();
		// Keeps only Fail results, in the order they were added.
		foreach (IPkgCheckItemResult r in _itemResults) {
			if (r.ResultStatus == PkgCheckItemResultStatus.Fail) {
				ret.Add(r);
			}
		}
		return ret.ToArray();
	}
}
}
