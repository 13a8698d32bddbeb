/*
 * Base result record for one package check item. The tag name is fixed at construction, while the
 * status and the message are set afterwards by the check or by a subclass. The Japanese display
 * name is looked up from the tag name on each read and can be overridden.
 */
using Legal.FENROBEX.Tokinet.DataModel;
namespace Legal.FENROBEX.Tokinet.DataModel.Rule {
/// <summary>
/// IPkgCheckItemResultの実装を提供する基底クラス
/// </summary>
internal class PkgCheckItemResultBase : IPkgCheckItemResult {
	private string _tagName = null;
	/// <summary>
	/// Holds the enum's default value until a check or subclass sets it.
	/// </summary>
	private PkgCheckItemResultStatus _resStatus;
	private string _msg = string.Empty;
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public PkgCheckItemResultBase(string tagName) {
		_tagName = tagName;
	}
	/// <summary>
	/// タグ名
	/// </summary>
	public string TagName {
		get {
			return _tagName;
		}
	}
	/// <summary>
	/// 結果ステータス
	/// </summary>
	public PkgCheckItemResultStatus ResultStatus {
		get {
			return _resStatus;
		}
		set {
			_resStatus = value;
		}
	}
	/// <summary>
	/// 日本語短縮名
	/// </summary>
	public virtual string JpName {
		get {
			return SdsPackageRuleConstants.GetJpName(TagName);
		}
	}
	/// <summary>
	/// 状態を表すメッセージなどが含まれます。
	/// </summary>
	public string Message {
		get {
			return _msg;
		}
		set {
			_msg = value;
		}
	}
}
}
