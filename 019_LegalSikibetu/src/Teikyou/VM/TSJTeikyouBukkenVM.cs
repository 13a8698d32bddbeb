/*
 * A view model for one property row in a list owned by the parent TSJTeikyouVM, exposing a shared
 * TSJTeikyouData record for binding. Most setters write straight into that record. The receipt
 * date is kept as four display strings (era, year, month, day): BunkatuUketukeDate splits an
 * eight-character yyyyMMdd string into them, and SetUketukeDate joins them back into the record.
 * The four identification boxes are normalized and checked character by character, and hash and
 * encrypted values are kept on the record only while the boxes hold exactly 12 characters in
 * total. Commands open lookup, confirmation, calendar and input dialogs, and copy or paste receipt
 * fields through the parent's CashData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows;
using System.Xml;

using Legal.Sikibetu.Teikyou.Model;
using Legal.Sikibetu.Util.Private;
using Legal.Sikibetu.Teikyou.UI.KouOtuDialog;
using Legal.Sikibetu.Teikyou.UI.KakuninDialog;
using Legal.Sikibetu.Teikyou.UI.BukkenControl;
using Legal.ToukiJouhouBox.Bukken;
using Legal.UI.Util.MVVM;
using Legal.Util;

namespace Legal.Sikibetu.Teikyou.VM {
	/// <summary>
	/// 物件情報入力用のデータコンバーター
	/// </summary>
	public class TSJTeikyouBukkenVM : VMBase {

		/// <summary>
		/// 親オブジェクトを返します。
		/// </summary>
		private TSJTeikyouVM _parent = null;
		/// <summary>
		/// The record that every bound property reads and writes. GetMotoData returns this same
		/// instance, while GetCloneData returns whatever GetCloneObject produces.
		/// </summary>
		private TSJTeikyouData _data = null;

		// 識別情報入力開始 --->>>
		private bool _IsSikibetuBlocked = true;
		// 識別情報入力開始 ---<<<

		/// <summary>
		/// 物件情報入力クラスのインスタンスを初期化
		/// </summary>
		/// <param name="data"></param>
		public TSJTeikyouBukkenVM(TSJTeikyouVM parent, TSJTeikyouData data) {
			this._parent = parent;
			this._data = data;
			// 識別情報入力開始 --->>>
			this._IsSikibetuBlocked = !this._parent.IsSikibetuUnBlocked;
			// 識別情報入力開始 ---<<<

			this._UkeGengou = "令和";
			// The era defaults to "令和" before any stored date is read, because SetUketukeDate
			// needs a non-empty era. A year, month and day typed on a fresh row are combined with
			// this default, and a stored date replaces it through BunkatuUketukeDate.
			if (!string.IsNullOrEmpty(_data.UketukeDate)) {
				BunkatuUketukeDate(_data.UketukeDate);
			}
		}

		/// <summary>
		/// Reads the string as yyyyMMdd, then formats through a ja-JP culture whose calendar is
		/// swapped to JapaneseCalendar, so "gg" yields the era name and "%y" the year within that
		/// era. A string shorter than eight characters, non-digit text or an impossible date
		/// throws, and the four fields and their notifications are left unchanged.
		/// </summary>
		private void BunkatuUketukeDate(string datestr) {
			try {
				DateTime dt = new DateTime(int.Parse(datestr.Substring(0, 4)), int.Parse(datestr.Substring(4, 2)), int.Parse(datestr.Substring(6, 2)));
				
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("ja-JP");
				System.Globalization.JapaneseCalendar jc = new System.Globalization.JapaneseCalendar();
				ci.DateTimeFormat.Calendar = jc;

				this._UkeGengou = dt.ToString("gg", ci);
				this._UkeNen = dt.ToString("%y", ci);
				// The % prefix makes a lone M or d a custom specifier rather than a standard
				// format letter, so month and day come out without a leading zero ("5", not "05").
				// The Japanese calendar uses the same months and days, so no culture is needed
				// here.
				this._UkeGatu = dt.ToString("%M");
				this._UkeHi = dt.ToString("%d");

				// The backing fields are set directly rather than through the setters, so
				// SetUketukeDate is not re-entered; bindings are told about the change here
				// instead.
				OnPropertyChanged("UketukeNengappi_Gengou");
				OnPropertyChanged("UketukeNengappi_Nen");
				OnPropertyChanged("UketukeNengappi_Gatu");
				OnPropertyChanged("UketukeNengappi_Hi");
			} catch {
				// 無視！
			}
		}

		/// <summary>
		/// データを取得
		/// </summary>
		/// <returns></returns>
		public TSJTeikyouData GetMotoData() {
			return this._data;
		}
		/// <summary>
		/// データのクローンを取得
		/// </summary>
		/// <returns></returns>
		public TSJTeikyouData GetCloneData() {
			// CashCopyExecuted places this result on the parent's CashData.
			return this._data.GetCloneObject();
		}

		/// <summary>
		/// 削除フラグをたてます。
		/// </summary>
		public void DeleteObject() {
			// The row is only flagged, not removed. When ExtFile has text it is also copied into
			// OldExtFile, and ExtFile itself keeps its value.
			this._data.Disabled = true;
			//証明コードがあれば、関連ファイルを無効データとする
			if (!string.IsNullOrEmpty(_data.ExtFile)) {
				this._data.OldExtFile = this._data.ExtFile;
			}
		}
		/// <summary>
		/// 再描画します。
		/// </summary>
		public void RefreshData() {
			// The row number comes from the row's position in the parent list, so the parent must
			// call this after rows move for the shown number to change.
			OnPropertyChanged("GyouBangouStr");
		}

		public bool IsEditable {
			get {
				// Once the record is IsCreated the row is read-only: identification boxes show
				// "***", the identification dialog will not open, and the confirmation button
				// opens the post-creation dialog.
				return !this._data.IsCreated;
			}
		}

		/// <summary>
		/// 行番号
		/// </summary>
		public int GyouBangou {
			get {
				// IndexOf is zero-based, so the first row is 1. A view model missing from the list
				// gets -1 + 1 = 0.
				return this._parent.BukkenViewCasheList.IndexOf(this) + 1;
			}
		}
		/// <summary>
		/// 行番号(String型)
		/// </summary>
		public string GyouBangouStr {
			get {
				return GyouBangou.ToString();
			}
		}
		/// <summary>
		/// 不動産番号入力状態
		/// </summary>
		public string CreatedStatusStr {
			get {
				if (this._data.IsCreated) {
					return "済";
				} else {
					return string.Empty;
				}
			}
		}
		/// <summary>
		/// 物件の種別のリストを取得
		/// </summary>
		public ObservableCollection<string> SyubetuListString {
			get {
				// A new collection is built on every read. Its first entry, "土地", is also the
				// default that Syubetu stores.
				ObservableCollection<string> col = new ObservableCollection<string>();
				col.Add("土地");
				col.Add("建物");
				return col;
			}
		}
		/// <summary>
		/// 選択の対象物件の種別
		/// </summary>
		public string Syubetu {
			get {
				// Reading an empty type writes the default into the record, so merely displaying
				// the row fills BukkenSyubetu with "土地".
				if (string.IsNullOrEmpty(this._data.BukkenSyubetu)) {
					this._data.BukkenSyubetu = SyubetuListString[0]; //初期値
				}
				return this._data.BukkenSyubetu;
			}
			set {
				this._data.BukkenSyubetu = value;
			}
		}

		/// <summary>
		/// 物件取得条件リスト（所在or不動産番号）を取得
		/// </summary>
		public ObservableCollection<string> SyozaiFBangouSelecterListString {
			get {
				ObservableCollection<string> col = new ObservableCollection<string>();
				col.Add("所在");
				col.Add("不動産番号");
				return col;
			}
		}
		/// <summary>
		/// 选択の対象：不動産的な番号(所在/不動産番号)
		/// </summary>
		public string SyozaiFBangouSelect {
			get {
				// The kind is decided on first read: "所在" when Syozai or Tiban has text, otherwise
				// "不動産番号", and the choice is stored. LTKBTest uses this value to pick lookup by
				// number or by location.
				if (string.IsNullOrEmpty(this._data.BukkenKind)) {
					if (!string.IsNullOrEmpty(_data.Syozai) || !string.IsNullOrEmpty(this._data.Tiban)) {
						this._data.BukkenKind = "所在";
					} else {
						this._data.BukkenKind = "不動産番号";
					}
				}
				return this._data.BukkenKind;
			}
			set {
				this._data.BukkenKind = value;
				OnPropertyChanged("SyozaiFBangouSelect");
			}
		}

		/// <summary>
		/// 所在
		/// </summary>
		public string Syozai {
			get {
				return this._data.Syozai;
			}
			set {
				this._data.Syozai = value;
			}
		}
		/// <summary>
		/// 地番または家屋番号
		/// </summary>
		public string TibanOrKaokuBangou {
			get {
				return this._data.Tiban;
			}
			set {
				this._data.Tiban = value;
			}
		}
		/// <summary>
		/// 不動産番号
		/// </summary>
		public string HdoBangou {
			get {
				return this._data.HdoBangou;
			}
			set {
				this._data.HdoBangou = value;
			}
		}


		/// <summary>
		/// 登記情報の甲区・乙区のリスト
		/// </summary>
		public ObservableCollection<string> UketukeYousiKubunString {
			get {
				ObservableCollection<string> col = new ObservableCollection<string>();
				col.Add("甲区");
				col.Add("乙区");
				return col;
			}
		}
		/// <summary>
		/// 登記情報の甲区・乙区のうち現状の選択
		/// </summary>
		public string UketukeYousiKubun {			
			get {
				return this._data.UketukeKubun;
			}
			set {
				// No change notification is raised here. Code that sets this property, such as
				// ShowKouOtuExecuted, raises UketukeYousiKubun itself.
				this._data.UketukeKubun = value;
			}
		}

		/// <summary>
		/// 受付事項登記事項情報の受付番号・順位番号リスト
		/// </summary>
		public ObservableCollection<string> UketukeSelectString {
			get {
				ObservableCollection<string> col = new ObservableCollection<string>();
				col.Add("受付番号");
				col.Add("順位番号");
				return col;
			}
		}
		/// <summary>
		/// 受付事項登記事項情報の受付番号・順位番号の現状の選択
		/// </summary>
		public string UketukeSelect {
			get {
				return this._data.UketukeSyubetu;
			}
			set {
				this._data.UketukeSyubetu = value;
				OnPropertyChanged("UketukeSelect");
			}
		}

		// 受付日領域
		private string _UkeGengou = string.Empty;
		/// <summary>
		/// Year, month and day as shown, trimmed and without leading zeros. _data.UketukeDate is
		/// rebuilt from them by SetUketukeDate.
		/// </summary>
		private string _UkeNen = string.Empty;
		private string _UkeGatu = string.Empty;
		private string _UkeHi = string.Empty;
		/// <summary>
		/// 受付日元号
		/// </summary>
		public string UketukeNengappi_Gengou {
			get {
				// There is no setter. The era changes only through BunkatuUketukeDate, starting
				// from the constructor's default.
				return this._UkeGengou;
			}
		}

		/// <summary>
		/// 受付日年
		/// </summary>
		public string UketukeNengappi_Nen {
			get {
				return this._UkeNen;
			}
			set {
				this._UkeNen = value.Trim();
				SetUketukeDate();
			}
		}
		/// <summary>
		/// 受付日月
		/// </summary>
		public string UketukeNengappi_Gatu {
			get {
				return this._UkeGatu;
			}
			set {
				this._UkeGatu = value.Trim();
				SetUketukeDate();
			}
		}
		/// <summary>
		/// 受付日日
		/// </summary>
		public string UketukeNengappi_Hi {
			get {
				return this._UkeHi;
			}
			set {
				this._UkeHi = value.Trim();
				SetUketukeDate();
			}
		}

		/// <summary>
		/// 各項日付の要素から西暦日付を作成する
		/// </summary>
		private void SetUketukeDate() {
			// If any of the four parts is empty, the stored date is cleared. Otherwise the parts
			// are joined as era + year + "年" + month + "月" + day + "日" and converted by
			// SikibetuUtil.WarekiToDateStr.
			if (string.IsNullOrEmpty(this._UkeGengou) || string.IsNullOrEmpty(this._UkeNen) || string.IsNullOrEmpty(this._UkeGatu) || string.IsNullOrEmpty(this._UkeHi)) {
				this._data.UketukeDate = string.Empty;
			} else {
				string datestr = this._UkeGengou + this._UkeNen + "年" + this._UkeGatu + "月" +this._UkeHi + "日";
				this._data.UketukeDate = SikibetuUtil.WarekiToDateStr(datestr);
			}
			// All four parts are announced even when only one changed, so the era shown stays in
			// step with the others.
			OnPropertyChanged("UketukeNengappi_Gengou");
			OnPropertyChanged("UketukeNengappi_Nen");
			OnPropertyChanged("UketukeNengappi_Gatu");
			OnPropertyChanged("UketukeNengappi_Hi");
		}

		/// <summary>
		/// 受付事項登記事項情報の番(本番)
		/// </summary>
		public string UketukeHonban {
			get {
				return this._data.UketukeHonban;
			}
			set {
				this._data.UketukeHonban = value;
			}
		}
		/// <summary>
		/// 受付事項登記事項情報の番(枝番)
		/// </summary>
		public string UketukeEdaban {
			get {
				return this._data.UketukeEdaban;
			}
			set {
				this._data.UketukeEdaban = value;
			}
		}

		/// <summary>
		/// ☆★☆受付事項登記事項情報の同順位予約
		/// </summary>
		public string UketukeDoujuniHugou {
			get {
				return this._data.UketukeDoujuniHugou;
			}
			set {
				this._data.UketukeDoujuniHugou = value;
			}
		}

		/// <summary>
		/// ☆★☆同順位号表示用
		/// </summary>
		public string UketukeDoujuniHugouStr {
			get {
				// An empty value is displayed as the placeholder "同順位", while the underlying
				// property still returns the empty value.
				if (string.IsNullOrEmpty(this._data.UketukeDoujuniHugou)) {
					return "同順位";
				}
				return this._data.UketukeDoujuniHugou;
			}
		}

		/// <summary>
		/// 受付事項登記事項情報の順位番号
		/// </summary>
		public string UketukeJuniBangou {
			get {
				return this._data.UketukeJuniBangou;
			}
			set {
				this._data.UketukeJuniBangou = value;
			}
		}
		#region 識別情報
		// 識別情報入力開始 --->>>
		/// <summary>
		/// 識別情報ロック中かどうか
		/// </summary>
		public bool IsSikibetuBlocked {
			get {return this._IsSikibetuBlocked;}
			set {
				this._IsSikibetuBlocked = value;
				OnPropertyChanged("IsSikibetuBlocked");
			}
		}

		// 識別情報入力開始 --->>>
		double _fontSizeLarge = 24.0d;

		string _SikibetuInputStr = string.Empty;
		/// <summary>
		/// The four identification boxes. SikibetuInputStr and SetSikibetuInputStr always join them
		/// in order 1 to 4.
		/// </summary>
		string _SikibetuInput1 = string.Empty;
		string _SikibetuInput2 = string.Empty;
		string _SikibetuInput3 = string.Empty;
		string _SikibetuInput4 = string.Empty;

		/// <summary>
		/// 画面用フォントサイズの取得。
		/// </summary>
		public double FontSizeTSJ {
			get { return this._fontSizeLarge; }
		}
		/// <summary>
		/// 識別情報_ 1
		/// </summary>
		public string SikibetuInput1 {
			get {
				// Created records show "***" in place of the text. The backing field keeps its
				// value.
				if (!this.IsEditable) {
					return "***";
				}
				return this._SikibetuInput1;
			}
			set {
				// A value containing a disallowed character is normalized to empty, so the box is
				// cleared after the warning message.
				this._SikibetuInput1 = NormalizeShikibetsuMoji(value);
				this.SetSikibetuInputStr();
			}
		}
		/// <summary>
		/// 識別情報_ 2
		/// </summary>
		public string SikibetuInput2 {
			get {
				if (!this.IsEditable) {
					return "***";
				}
				return this._SikibetuInput2;
			}
			set {
				this._SikibetuInput2 = NormalizeShikibetsuMoji(value);
				this.SetSikibetuInputStr();
			}
		}
		/// <summary>
		/// 識別情報_ 3
		/// </summary>
		public string SikibetuInput3 {
			get {
				if (!this.IsEditable) {
					return "***";
				}
				return this._SikibetuInput3;
			}
			set {
				this._SikibetuInput3 = NormalizeShikibetsuMoji(value);
				this.SetSikibetuInputStr();
			}
		}
		/// <summary>
		/// 識別情報_ 4
		/// </summary>
		public string SikibetuInput4 {
			get {
				if (!this.IsEditable) {
					return "***";
				}
				return this._SikibetuInput4;
			}
			set {
				this._SikibetuInput4 = NormalizeShikibetsuMoji(value);
				this.SetSikibetuInputStr();
			}
		}

		/// <summary>
		/// Joins the backing fields rather than the masked getters, so it returns the real text
		/// even when IsEditable is false.
		/// </summary>
		public string SikibetuInputStr {
			get {
				return this._SikibetuInput1 + this._SikibetuInput2 + this._SikibetuInput3 + this._SikibetuInput4;
			}
		}

		/// <summary>
		/// Converts full-width characters to half-width with StringUtil.ZenkakuToHankaku,
		/// upper-cases the result, then checks each character. For example, "ab3" becomes "AB3" and
		/// is accepted, while "a-3" stops at '-', shows a message and returns empty.
		/// </summary>
		private string NormalizeShikibetsuMoji(string input) {
			string result = StringUtil.ZenkakuToHankaku(input).ToUpper();
			foreach (var item in result) {
				if (!this.CheckShikibetsuMoji(Char.ToUpper(item))) {
					MessageBox.Show("使用できない文字があります。[" + item + "]", "識別情報入力");
					return string.Empty;
				}
			}
			return result;
		}

		/// <summary>
		/// The allowed set is the 36 ASCII characters 0–9 and A–Z. Lower-case letters fail here,
		/// which is why input is upper-cased first. The list is rebuilt on each call.
		/// </summary>
		private bool CheckShikibetsuMoji(Char c) {
			List<char> CheckMojiList = new List<char>();
			CheckMojiList.Add('1');
			CheckMojiList.Add('2');
			CheckMojiList.Add('3');
			CheckMojiList.Add('4');
			CheckMojiList.Add('5');
			CheckMojiList.Add('6');
			CheckMojiList.Add('7');
			CheckMojiList.Add('8');
			CheckMojiList.Add('9');
			CheckMojiList.Add('0');
			CheckMojiList.Add('A');
			CheckMojiList.Add('B');
			CheckMojiList.Add('C');
			CheckMojiList.Add('D');
			CheckMojiList.Add('E');
			CheckMojiList.Add('F');
			CheckMojiList.Add('G');
			CheckMojiList.Add('H');
			CheckMojiList.Add('I');
			CheckMojiList.Add('J');
			CheckMojiList.Add('K');
			CheckMojiList.Add('L');
			CheckMojiList.Add('M');
			CheckMojiList.Add('N');
			CheckMojiList.Add('O');
			CheckMojiList.Add('P');
			CheckMojiList.Add('Q');
			CheckMojiList.Add('R');
			CheckMojiList.Add('S');
			CheckMojiList.Add('T');
			CheckMojiList.Add('U');
			CheckMojiList.Add('V');
			CheckMojiList.Add('W');
			CheckMojiList.Add('X');
			CheckMojiList.Add('Y');
			CheckMojiList.Add('Z');
			return CheckMojiList.Contains(c);
		}

		/// <summary>
		/// 各項識別情報入力のテキストボックス用
		/// </summary>
		private void SetSikibetuInputStr() {
			// 12文字あるかどうかチェック
			var input = this._SikibetuInput1 + this._SikibetuInput2 + this._SikibetuInput3 + this._SikibetuInput4;
			// Exactly 12 characters across the four boxes stores the algorithm name "MD5", the
			// SikibetuUtil.CompHashValue result, and an encrypted form made by
			// CreateToukiSikibetuEncrypt from the plain input. The three fields are cleared first.
			if (input.Length == 12) {
				//ハッシュ値算出
				this._data.TSJHashAlgorizm = String.Empty;
				this._data.TSJHashValue = String.Empty;
				this._data.CryptSikibetu = String.Empty;
				this._data.TSJHashAlgorizm = "MD5";
				this._data.TSJHashValue = SikibetuUtil.CompHashValue(input);
				this._data.CreateToukiSikibetuEncrypt(input);
			} else if (input.Length > 12) {
				MessageBox.Show("識別情報が１２文字以上入力されています。", "識別情報入力");
				//任意の情報は削除。
				this._data.TSJHashAlgorizm = String.Empty;
				this._data.TSJHashValue = String.Empty;
				this._data.CryptSikibetu = String.Empty;
			} else {
				//12文字未満では任意の情報は削除。
				this._data.TSJHashAlgorizm = String.Empty;
				this._data.TSJHashValue = String.Empty;
				this._data.CryptSikibetu = String.Empty;
			}
			// Raised for all four boxes, so normalized or cleared values appear on screen.
			OnPropertyChanged("SikibetuInput1");
			OnPropertyChanged("SikibetuInput2");
			OnPropertyChanged("SikibetuInput3");
			OnPropertyChanged("SikibetuInput4");
		}
		// 識別情報入力開始 ---<<<

		/// <summary>
		/// 確認ボタンの可視状態
		/// </summary>
		public System.Windows.Visibility KakuninVisible {
			get {
				// KakuninVisible and UnKakuninVisible are exact opposites, both decided by
				// IsCreated.
				if (this._data.IsCreated) {
					return System.Windows.Visibility.Collapsed;
				} else {
					return System.Windows.Visibility.Visible;
				}
			}
		}

		/// <summary>
		/// 未確認ボタンの可視状態
		/// </summary>
		public System.Windows.Visibility UnKakuninVisible {
			get {
				if (_data.IsCreated) {
					return System.Windows.Visibility.Visible;
				} else {
					return System.Windows.Visibility.Collapsed;
				}
			}
		}

		#endregion
		#region ボタンコマンド
		private RelayCommand _ShowKouotuCommand = null;
		private RelayCommand _ShowKakuninCommand = null;
		private RelayCommand _DoujuniCommand = null;
		private RelayCommand _CalenderToolCommand = null;
		private RelayCommand _ShowShikibetsuInputCommand = null;

		private RelayCommand _CashCopyCommand = null;
		private RelayCommand _CashPasteUketukeCommand = null;

		/// <summary>
		/// 甲区・乙区ボタン押下
		/// </summary>
		public ICommand ShowKouOtuCommand {
			get {
				// The command is created on first read and then reused, so every binding shares
				// one instance. The other command properties follow the same pattern.
				if (_ShowKouotuCommand == null)
					_ShowKouotuCommand = new RelayCommand(ShowKouOtuExecuted);

				return _ShowKouotuCommand;
			}
		}
		/// <summary>
		/// A lookup view model is built from the matching XML file. On OK with a history entry
		/// selected, the entry's receipt number and rank are copied, and its date is split into the
		/// four date fields.
		/// </summary>
		private void ShowKouOtuExecuted(object sender) {
			KouOtuDialog dlg = new KouOtuDialog();
			var vm = this.LTKBTest(dlg);
			if (vm == null) {
				MessageBox.Show("該当する物件情報がないため、ツールは表示できません。", "受付情報ツール", MessageBoxButton.OK, MessageBoxImage.Information);
				return;
			}
			dlg.DataContext = vm;

			dlg.ShowDialog();
			// A null or false DialogResult means the dialog was cancelled, and nothing is copied.
			if (dlg.DialogResult.HasValue) {
				if (dlg.DialogResult.Value) {
					// 受付区分
					string UketukeKubun = "甲区";
					// The section is taken from which list the dialog had selected: "甲区" when
					// IsSelectListByKouku is true, otherwise "乙区".
					if (!vm.IsSelectListByKouku) { UketukeKubun = "乙区"; }
					KouOtuRirekiVM rireki = vm.SelectedRireki;
					if (rireki == null) { return; }
					// 受付番号
					if (!string.IsNullOrEmpty(rireki.UketukeBangou)) {
						// Section, number, branch, same-rank mark and rank are written only when
						// the entry has a receipt number.
						this.UketukeYousiKubun = UketukeKubun;
						string Bangous = rireki.UketukeBangou;
						Bangous = StringUtil.ZenkakuToHankaku(Bangous);
						// 記号文字の削除
						if (Bangous.Contains("第")) {
							// Converted to half-width first, then "第" and "号" are removed, so
							// "第123号" becomes "123". The branch number and same-rank mark are
							// reset to empty.
							Bangous = Bangous.Replace("第", "");
						}
						if (Bangous.Contains("号")) {
							Bangous = Bangous.Replace("号", "");
						}
						this.UketukeHonban = Bangous;
						this.UketukeEdaban = "";
						this.UketukeDoujuniHugou = "";
						// 順位番号
						this.UketukeJuniBangou = rireki.JuniBangou;
						OnPropertyChanged("UketukeYousiKubun");
						OnPropertyChanged("UketukeHonban");
						OnPropertyChanged("UketukeEdaban");
						OnPropertyChanged("UketukeDoujuniHugou");
						OnPropertyChanged("UketukeDoujuniHugouStr");
						OnPropertyChanged("UketukeJuniBangou");
					}
					// 受付年月日
					if (!string.IsNullOrEmpty(rireki.UketukeNengappi)) {
						// The converted string goes through BunkatuUketukeDate, which reads it as
						// yyyyMMdd. SetUketukeDate then rebuilds _data.UketukeDate from the split
						// parts.
						string datestr = SikibetuUtil.WarekiToDateStr(rireki.UketukeNengappi);
						this.BunkatuUketukeDate(datestr);
						this.SetUketukeDate();
					}
				}
			}
		}
		/// <summary>
		/// Scans WorkPath\Bukken\*.xml and uses the first file whose bukken/key matches this row.
		/// If the folder is missing, no file matches, or loading or building the view model throws,
		/// the result is null and the caller shows a message.
		/// </summary>
		private BukkenKouOtuToolVM LTKBTest(Window dlg) {
			// 対象のXML探し・見つかったら表示用データ作成
			string filename = string.Empty;
			string folpath = Path.Combine(this._data.WorkPath, "Bukken");
			if (!Directory.Exists(folpath)) {
				return null;
			}
			var files = Directory.GetFiles(folpath, "*.xml");
			foreach (var filepath in files) {
				var doc = new XmlDocument();
				// With no resolver, external resources referenced by the file are not fetched
				// while it loads.
				doc.XmlResolver = null;
				doc.Load(filepath);
				if (doc == null) { continue; }

				var node = doc.SelectSingleNode("bukken/key");
				if (node == null) { continue; }

				//不動産番号での検索
				if (this._data.BukkenKind == "不動産番号") {
					// In number mode, HdoBangou is compared with the half-width hdobango element,
					// and a non-matching file moves straight to the next file without trying the
					// location checks.
					if (SikibetuUtil.IsCompareStrInGaiji(_data.HdoBangou, StringUtil.ZenkakuToHankaku(this.GetNodeValue(node, "hdobango")))) {
						//照合成功
						filename = filepath;
						break;
					}
					continue;
				}

				switch (this._data.BukkenSyubetu) {
					case "土地":
						// For "土地", the file type must be "土地" and both syozai and bango must
						// match Syozai and Tiban.
						if (!SikibetuUtil.IsCompareStrInGaiji("土地", this.GetNodeValue(node, "type"))
							|| !SikibetuUtil.IsCompareStrInGaiji(_data.Syozai, this.GetNodeValue(node, "syozai"))
							|| !SikibetuUtil.IsCompareStrInGaiji(_data.Tiban, this.GetNodeValue(node, "bango"))) { continue; }
						//照合成功
						filename = filepath;
						break;
					case "建物":
						// For "建物", a file typed either "建物" or "区分" passes, and syozai and bango
						// must still match.
						if (!SikibetuUtil.IsCompareStrInGaiji("建物", this.GetNodeValue(node, "type"))
							&& !SikibetuUtil.IsCompareStrInGaiji("区分", this.GetNodeValue(node, "type"))) { continue; }
						if (!SikibetuUtil.IsCompareStrInGaiji(_data.Syozai, this.GetNodeValue(node, "syozai"))
							|| !SikibetuUtil.IsCompareStrInGaiji(_data.Tiban, this.GetNodeValue(node, "bango"))) { continue; }
						//照合成功
						filename = filepath;
						break;
					default:
						// Any other BukkenSyubetu value matches no file.
						continue;
				}
				// Reached only after a case matched and set filename, since every failed check
				// uses continue. The break inside the switch only leaves the switch, so this break
				// is what ends the file loop.
				break;
			}
			// ファイルみつかった？
			if (!string.IsNullOrEmpty(filename)) {
				TkrBukkenData bukken = new TkrBukkenData();
				BukkenKouOtuToolVM vm = null;
				try {
					bukken.LoadBukkenXml(filename);
					// The parent's GimusyaSimei is passed to the lookup view model along with the
					// loaded data.
					vm = new BukkenKouOtuToolVM(dlg, bukken, this._parent.GimusyaSimei);
				} catch {
					vm = null;
				}
				return vm;
			}
			return null;
		}
		/// <summary>
		/// A missing child element makes SelectSingleNode return null, so InnerText throws. The
		/// catch turns that into an empty string, so absent elements compare as empty text.
		/// </summary>
		private string GetNodeValue(XmlNode node, string xpath) {
			string valstr = string.Empty;
			try {
				valstr = node.SelectSingleNode(xpath).InnerText;
			} catch {
				valstr = string.Empty;
			}
			return valstr;
		}
		
		/// <summary>
		/// 確認ボタン押下
		/// </summary>
		public ICommand ShowKakuninCommand {
			get {
				if (_ShowKakuninCommand == null)
					_ShowKakuninCommand = new RelayCommand(ShowKakuninExecuted);

				return _ShowKakuninCommand;
			}
		}
		/// <summary>
		/// Created records open SikibetuKakuninVM on the record, and only when a hash value exists.
		/// Editable rows open SikibetuKakuninMaeVM with this view model.
		/// </summary>
		private void ShowKakuninExecuted(object sender) {
			// 登録前状態の場合は、登録前確認画面へ。ではない場合は機能停止しているので、登録済確認のみ
			if (!this.IsEditable) {
				if (string.IsNullOrEmpty(this._data.TSJHashValue)) {
					MessageBox.Show("本システムを用いて作成されたOfferformではないために、確認することはできません。", "登記情報提供様式作成", MessageBoxButton.OK, MessageBoxImage.Information);
					return;
				}
				var dlg = new KakuninDialog();
				var vm = new SikibetuKakuninVM(dlg, this._data);
				dlg.DataContext = vm;
				dlg.ShowDialog();
				return;
			}
			var dlg1 = new KakuninDialog();
			var vm1 = new SikibetuKakuninMaeVM(dlg1, this);
			dlg1.DataContext = vm1;
			dlg1.ShowDialog();
		}

		/// <summary>
		/// 同順位ボタン押下
		/// </summary>
		public ICommand DoujuniCommand {
			get {
				if (_DoujuniCommand == null)
					_DoujuniCommand = new RelayCommand(DoujuniExecuted);

				return _DoujuniCommand;
			}
		}
		private void DoujuniExecuted(object sender) {
			DoujuniSentakuDialog dlg = new DoujuniSentakuDialog();
			// The current mark is passed in. On OK, InputValue replaces it, even when empty, and
			// both the value and its display string are announced.
			var vm = new DoujuniVM(dlg, this._data.UketukeDoujuniHugou);
			dlg.DataContext = vm;
			dlg.ShowDialog();
			if (dlg.DialogResult.HasValue) {
				if (dlg.DialogResult.Value) {
					this._data.UketukeDoujuniHugou = vm.InputValue;
					OnPropertyChanged("UketukeDoujuniHugou");
					OnPropertyChanged("UketukeDoujuniHugouStr");
				}
			}
		}

		/// <summary>
		/// カレンダーツールボタン押下
		/// </summary>
		public ICommand CalenderToolCommand {
			get {
				if (_CalenderToolCommand == null)
					_CalenderToolCommand = new RelayCommand(CalenderToolExecuted);

				return _CalenderToolCommand;
			}
		}
		private void CalenderToolExecuted(object sender) {
			HidukeInputDialog dlg = new HidukeInputDialog();
			var vm = new CalendarVM();
			vm.SetWindow(dlg);
			// The calendar opens on today's date.
			vm.SetDate(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day);
			dlg.DataContext = vm;
			dlg.ShowDialog();
			if (dlg.DialogResult.HasValue ) {
				if (dlg.DialogResult.Value) {
					// The year is padded to four digits and the month and day to two, so a
					// single-digit month becomes "03" and the string fits the layout
					// BunkatuUketukeDate parses.
					this._data.UketukeDate = vm.Year.ToString("0000") + vm.Month.ToString("00") + vm.Day.ToString("00");
					this.BunkatuUketukeDate(this._data.UketukeDate);
				}
			}
		}

		/// <summary>
		/// 識別情報入力ボタン押下
		/// </summary>
		public ICommand ShowShikibetsuInputCommand {
			get {
				if (_ShowShikibetsuInputCommand == null)
					_ShowShikibetsuInputCommand = new RelayCommand(ShowShikibetsuInputExecuted);

				return _ShowShikibetsuInputCommand;
			}
		}
		/// <summary>
		/// The dialog's text is split into three-character chunks across the boxes. Seven
		/// characters give two full chunks, then Substring(6) puts one character in box 3 and the
		/// loop stops, leaving box 4 empty. Six characters leave box 3 empty, and more than 12 keep
		/// only the first 12.
		/// </summary>
		private void ShowShikibetsuInputExecuted(object sender) {
			if (!this.IsEditable) { return; }
			ShikibetsuInputAloneDialog dlg = new ShikibetsuInputAloneDialog();
			var vm = new ShikibetsuInputVM(dlg, this);
			dlg.DataContext = vm;
			dlg.ShowDialog();
			if (dlg.DialogResult.HasValue) {
				if (dlg.DialogResult.Value) {
					// All four boxes are cleared first, so boxes from an earlier entry do not
					// survive a shorter one.
					this._SikibetuInput1 = this._SikibetuInput2 = this._SikibetuInput3 = this._SikibetuInput4 = string.Empty;
					var input = vm.InputValue;
					var ikkaisu = input.Length / 3;
					var amari = input.Length % 3;
					for (int i = 0; i < 4; i++) {
						var str = string.Empty;
						// １文字以上のとき
						if (ikkaisu > i) {
							str = input.Substring(i * 3, 3);
							this.SetSikibetuInputData(i, str);
						} else {
							str = input.Substring(i * 3);
							this.SetSikibetuInputData(i, str);
							break;
						}
					}
					// Hashing and notification happen once, after every box is filled.
					SetSikibetuInputStr();
				}					
			}
		}

		/// <summary>
		/// Indexes 0 to 3 select a box; any other index is ignored.
		/// </summary>
		private void SetSikibetuInputData(int number, string val) {
			switch (number) {
				case 0:
					this._SikibetuInput1 = val;
					break;
				case 1:
					this._SikibetuInput2 = val;
					break;
				case 2:
					this._SikibetuInput3 = val;
					break;
				case 3:
					this._SikibetuInput4 = val;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// 一気にコPるボタン押下
		/// </summary>
		public ICommand CashCopyCommand {
			get {
				if (_CashCopyCommand == null)
					_CashCopyCommand = new RelayCommand(CashCopyExecuted);

				return _CashCopyCommand;
			}
		}
		private void CashCopyExecuted(object sender) {
			// Stored on the parent, so any row's paste command can read it.
			this._parent.CashData = this.GetCloneData();
		}

		/// <summary>
		/// 受付情報ペーストボタン押下
		/// </summary>
		public ICommand CashPasteUketukeCommand {
			get {
				if (_CashPasteUketukeCommand == null)
					_CashPasteUketukeCommand = new RelayCommand(CashPasteUketukeExecuted);

				return _CashPasteUketukeCommand;
			}
		}
		private void CashPasteUketukeExecuted(object sender) {
			var moto = this._parent.CashData;
			// Nothing has been copied yet, so there is nothing to paste.
			if (moto == null) { return; }
			ReRegistUketukeInfo(moto);
		}

		/// <summary>
		/// 受付情報ペーストボタン押下
		/// </summary>
		private RelayCommand _CashPastePrevUketukeCommand = null;
		public ICommand CashPastePrevUketukeCommand {
			get {
				if (_CashPastePrevUketukeCommand == null)
					_CashPastePrevUketukeCommand = new RelayCommand(CashPastePrevUketukeExecuted);

				return _CashPastePrevUketukeCommand;
			}
		}
		private void CashPastePrevUketukeExecuted(object sender) {
			// The parent chooses the source record from this row's one-based number.
			var moto = this._parent.GetPrevCashData(this.GyouBangou);
			if (moto == null) { return; }
			ReRegistUketukeInfo(moto);
		}

		/// <summary>
		/// Copies the seven receipt fields from another record, then derives the shown date parts
		/// again from the copied date.
		/// </summary>
		private void ReRegistUketukeInfo(TSJTeikyouData data) {
			this._data.UketukeDate = data.UketukeDate;
			this._data.UketukeDoujuniHugou = data.UketukeDoujuniHugou;
			this._data.UketukeEdaban = data.UketukeEdaban;
			this._data.UketukeHonban = data.UketukeHonban;
			this._data.UketukeJuniBangou = data.UketukeJuniBangou;
			this._data.UketukeKubun = data.UketukeKubun;
			this._data.UketukeSyubetu = data.UketukeSyubetu;
			// A row without a receipt date clears the shown one.
			if (string.IsNullOrEmpty(this._data.UketukeDate)) {
				// The era is kept. With year, month and day empty, SetUketukeDate stores an empty
				// date and refreshes all four parts.
				this._UkeNen = string.Empty;
				this._UkeGatu = string.Empty;
				this._UkeHi = string.Empty;
				this.SetUketukeDate();
			} else {
				this.BunkatuUketukeDate(this._data.UketukeDate);
			}
			// The fields were written straight to _data, so bindings are told here. Only the
			// display string for the same-rank mark is raised, not UketukeDoujuniHugou itself.
			this.OnPropertyChanged("UketukeDoujuniHugouStr");
			this.OnPropertyChanged("UketukeEdaban");
			this.OnPropertyChanged("UketukeHonban");
			this.OnPropertyChanged("UketukeJuniBangou");
			this.OnPropertyChanged("UketukeYousiKubun");
			this.OnPropertyChanged("UketukeSelect");
		}

		#endregion
	}
}
