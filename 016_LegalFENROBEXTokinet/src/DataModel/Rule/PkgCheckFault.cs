using System;
using Legal.FENROBEX.Tokinet.DataModel;
namespace Legal.FENROBEX.Tokinet.DataModel.Rule{
/// <summary>
/// パッケージの結果情報アイテムを表すクラス(エラー)
/// </summary>
internal  class PkgCheckFault : PkgCheckItemResultBase {
	/// <summary>
	/// 発生した例外情報
	/// </summary>
	private Exception _ex;
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public PkgCheckFault(string tagName,Exception ex) : base(tagName) {
		// A null exception is accepted; the fault still counts as a failure.
		_ex = ex;
		// Set here so every fault counts toward a Fail total without the caller setting a status.
		ResultStatus = PkgCheckItemResultStatus.Fail;
		return;
	}
	/// <summary>
	/// 発生した例外情報
	/// </summary>
	public Exception OccurredException {
		get {
			return _ex;
		}
	}
}
}
