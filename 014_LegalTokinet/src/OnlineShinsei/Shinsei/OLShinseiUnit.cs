/*
 * Represents one online application and ties together three stores. The first is its folder,
 * located from the list context's data root, the type, the registration month and the ID. The
 * second is the OLShinseiUnit.xml snapshot, written from the properties and read back into them.
 * The third is the application data under Shinsei, whose index.rdf supplies the numbers,
 * attachments and signature count. Editing, signing, copying and importing each refresh the
 * properties and then recompute the processing status, and that recompute leaves Sousinzumi
 * untouched. SyncRead reloads the snapshot only while the per-ID lock from GetLockObject is held.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Legal.FENROBEX.Tokinet.DataModel;
using Legal.Security.Crypto;
using Legal.Tokinet.ToukiOnline;
using Legal.Tokinet.ToukiOnline.ShinseiEditor;
using Legal.Tokinet.ToukiOnline.YoshikiSelect;
using Legal.Util;
using Legal.Util.IO;
using Legal.Util.LXml;
using Legal.Util.Logging;

namespace Legal.Tokinet.OnlineShinsei.Shinsei
{
	/// <summary>
	/// オンライン申請一覧の申請一件。案件フォルダは「データフォルダ\種別\登録年月(yyyyMM)\ID(32桁)」で、
	/// 申請データ（Shinsei\index.rdf ほか）と、この申請の情報 OLShinseiUnit.xml（<see cref="ToXElement"/> の内容。
	/// 一覧の list.xml にも同じ要素を書きます）を置きます。
	/// </summary>
	public class OLShinseiUnit
	{
		private static ILog Log = Logger.GetLog(typeof(OLShinseiUnit));

		/// <summary>
		/// 申請の情報のファイル（ShinseiList が書きます）
		/// </summary>
		private const string UnitFileName = "OLShinseiUnit.xml";

		/// <summary>
		/// 外部出力した案件の件名（交換用Zipの案件ごとに入ります）
		/// </summary>
		private const string KenmeiFileName = "件名.txt";

		/// <summary>
		/// 送信した申請のサーバー種別（送信ダイアログが送信のセッションに書くもの）
		/// </summary>
		private const string SoushinServerType = "申請";

		#region constructor

		/// <summary>
		/// 新しい申請（今日の登録、処理状態 None。案件フォルダは作りません）
		/// </summary>
		public OLShinseiUnit(OLShinseiType type)
		{
			this.ID = Guid.NewGuid();
			this.ShinseiType = type;
			// The registration time fixes the yyyyMM folder, so a unit created just before a month
			// ends and saved after it still lives under the earlier month.
			this.TourokuBi = DateTime.Now;
			this.SyoriStatus = OLShinseiSyoriStatus.None;
		}

		/// <summary>
		/// 案件フォルダの申請を読みます（day はその登録月のどの日でもかまいません）。
		/// OLShinseiUnit.xml がなければ処理状態は None です。
		/// </summary>
		public OLShinseiUnit(Guid id, OLShinseiType type, DateTime day)
		{
			this.ID = id;
			this.ShinseiType = type;
			// Only the year and month of day are needed to find the folder; if Load parses a
			// stored time, it replaces this value.
			this.TourokuBi = day;
			this.SyoriStatus = OLShinseiSyoriStatus.None;
			// Load needs AnkenFolder, which reads the shared Ctx, so this constructor requires the
			// list context to be set already.
			Load();
		}

		/// <summary>
		/// 一覧の要素（<see cref="ToXElement"/>）から
		/// </summary>
		public OLShinseiUnit(XElement element)
		{
			// Builds the unit from the element alone, without touching disk or the shared context.
			SetXElement(element);
		}

		#endregion

		#region property

		public Guid ID { get; private set; }

		public OLShinseiType ShinseiType { get; private set; }

		/// <summary>
		/// 登録日時（その年月が案件フォルダの一覧の月です）
		/// </summary>
		public DateTime TourokuBi { get; private set; }

		public OLShinseiSyoriStatus SyoriStatus { get; set; }

		/// <summary>
		/// 外部出力済み
		/// </summary>
		public bool Export { get; set; }

		/// <summary>
		/// 署名の要らない（署名できない）申請
		/// </summary>
		public bool NoSign { get; private set; }

		/// <summary>
		/// 補正できる申請
		/// </summary>
		public bool Correct { get; private set; }

		/// <summary>
		/// 取り下げできる申請
		/// </summary>
		public bool Withdraw { get; private set; }

		/// <summary>
		/// index.rdf の署名の数
		/// </summary>
		public int SignCount { get; private set; }

		/// <summary>
		/// 添付書類の数
		/// </summary>
		public int TempuCount { get; private set; }

		/// <summary>
		/// 件名
		/// </summary>
		public string Kenmei { get; private set; }

		/// <summary>
		/// 権利者など申請の関与者
		/// </summary>
		public string KanyosyaEx { get; private set; }

		/// <summary>
		/// 手続名称
		/// </summary>
		public string Tetsudukimei { get; private set; }

		/// <summary>
		/// 手続ID
		/// </summary>
		public string TetsudukiId { get; private set; }

		/// <summary>
		/// 登記所名
		/// </summary>
		public string Toukisyo { get; private set; }

		/// <summary>
		/// 登記官署コード
		/// </summary>
		public string ToukisyoCode { get; private set; }

		/// <summary>
		/// 申請番号（送信で index.rdf に入ります）
		/// </summary>
		public string ShinseiBangou { get; private set; }

		/// <summary>
		/// 照会申請番号（初回申請番号）
		/// </summary>
		public string ShokaiShinseiBangou { get; private set; }

		public string ShinseiBi { get; private set; }

		public string Nofusya { get; private set; }

		public string NofuGaku { get; private set; }

		/// <summary>
		/// 添付書類の名前（「,」区切り）
		/// </summary>
		public string TempuList { get; private set; }

		/// <summary>
		/// 案件フォルダ
		/// </summary>
		public string AnkenFolder
		{
			get
			{
				// Computed on every read from the shared Ctx rather than stored, so it changes
				// with AnkenDataRoot and always uses the month of TourokuBi.
				string month = ShinseiList.GetListPath(OLShinseiIchiranUtility.Instance.Ctx.AnkenDataRoot, this.ShinseiType, this.TourokuBi.ToString("yyyyMM"));
				return Path.Combine(month, GetIDString());
			}
		}

		/// <summary>
		/// 申請データのフォルダ（案件フォルダの Shinsei）
		/// </summary>
		private string ShinseiFolderPath
		{
			get { return Path.Combine(this.AnkenFolder, SdsShinseiFolder.SHINSEI_DIRECTORY_NAME); }
		}

		public OLShinseiID OLShinseiID
		{
			get
			{
				// Reading AnkenFolder here means building this ID also needs Ctx to be set.
				return new OLShinseiID { ID = this.ID, ShinseiType = this.ShinseiType, TourokuBi = this.TourokuBi, AnkenFolder = this.AnkenFolder };
			}
		}

		#endregion

		#region 保存・読み込み

		/// <summary>
		/// ID（ハイフンなしの32桁。案件フォルダ名です）
		/// </summary>
		public string GetIDString()
		{
			// The "N" format gives 32 hex digits with no hyphens or braces, the form used for both
			// the folder name and the lock name.
			return this.ID.ToString("N");
		}

		public XElement ToXElement()
		{
			// Null strings are written as empty elements, so the element always carries all 22
			// children in a fixed shape for both the snapshot and the list.
			return new XElement("OLShinseiUnit",
				new XElement("ID", GetIDString()),
				new XElement("ShinseiType", this.ShinseiType.ToString()),
				new XElement("TourokuBi", DateTimeUtility.GetSimpleDateTimeString(this.TourokuBi)),
				new XElement("SyoriStatus", this.SyoriStatus.ToString()),
				new XElement("Export", this.Export),
				new XElement("NoSign", this.NoSign),
				new XElement("Correct", this.Correct),
				new XElement("Withdraw", this.Withdraw),
				new XElement("SignCount", this.SignCount),
				new XElement("TempuCount", this.TempuCount),
				new XElement("Kenmei", this.Kenmei ?? string.Empty),
				new XElement("KanyosyaEx", this.KanyosyaEx ?? string.Empty),
				new XElement("Tetsudukimei", this.Tetsudukimei ?? string.Empty),
				new XElement("TetsudukiId", this.TetsudukiId ?? string.Empty),
				new XElement("Toukisyo", this.Toukisyo ?? string.Empty),
				new XElement("ToukisyoCode", this.ToukisyoCode ?? string.Empty),
				new XElement("ShinseiBangou", this.ShinseiBangou ?? string.Empty),
				new XElement("ShokaiShinseiBangou", this.ShokaiShinseiBangou ?? string.Empty),
				new XElement("ShinseiBi", this.ShinseiBi ?? string.Empty),
				new XElement("Nofusya", this.Nofusya ?? string.Empty),
				new XElement("NofuGaku", this.NofuGaku ?? string.Empty),
				new XElement("TempuList", this.TempuList ?? string.Empty));
		}

		private void SetXElement(XElement element)
		{
			// Unlike every other field, ID has no fallback, so a value that is not a GUID string
			// makes this method throw.
			this.ID = new Guid(element.GetStringValue("ID"));
			object type;
			// An unknown type name becomes None instead of throwing, and a numeric string is
			// accepted as described in EnumTryParse.
			this.ShinseiType = OLShinseiIchiranUtility.EnumTryParse(typeof(OLShinseiType), element.GetStringValue("ShinseiType"), out type) ? (OLShinseiType)type : OLShinseiType.None;
			// When the parse yields null, the current TourokuBi is kept: the day given to the
			// constructor when called through Load, or DateTime's default when built from an
			// element.
			this.TourokuBi = DateTimeUtility.GetDateTimeFromSimpleDateTimeString(element.GetStringValue("TourokuBi")) ?? this.TourokuBi;
			object status;
			this.SyoriStatus = OLShinseiIchiranUtility.EnumTryParse(typeof(OLShinseiSyoriStatus), element.GetStringValue("SyoriStatus"), out status) ? (OLShinseiSyoriStatus)status : OLShinseiSyoriStatus.None;
			this.Export = element.GetBoolValue("Export", false);
			this.NoSign = element.GetBoolValue("NoSign", false);
			this.Correct = element.GetBoolValue("Correct", false);
			this.Withdraw = element.GetBoolValue("Withdraw", false);
			this.SignCount = element.GetInt32Value("SignCount", 0);
			this.TempuCount = element.GetInt32Value("TempuCount", 0);
			this.Kenmei = element.GetStringValue("Kenmei");
			this.KanyosyaEx = element.GetStringValue("KanyosyaEx");
			this.Tetsudukimei = element.GetStringValue("Tetsudukimei");
			this.TetsudukiId = element.GetStringValue("TetsudukiId");
			this.Toukisyo = element.GetStringValue("Toukisyo");
			this.ToukisyoCode = element.GetStringValue("ToukisyoCode");
			this.ShinseiBangou = element.GetStringValue("ShinseiBangou");
			this.ShokaiShinseiBangou = element.GetStringValue("ShokaiShinseiBangou");
			this.ShinseiBi = element.GetStringValue("ShinseiBi");
			this.Nofusya = element.GetStringValue("Nofusya");
			this.NofuGaku = element.GetStringValue("NofuGaku");
			this.TempuList = element.GetStringValue("TempuList");
		}

		/// <summary>
		/// 案件フォルダの OLShinseiUnit.xml を読みます。ないときは false です。
		/// </summary>
		private bool Load()
		{
			string path = Path.Combine(this.AnkenFolder, UnitFileName);
			if (!File.Exists(path))
			{
				return false;
			}
			// The unit element sits under the file's root, so it is taken from Root.Element rather
			// than from Root itself.
			SetXElement(XDocument.Load(path).Root.Element("OLShinseiUnit"));
			return true;
		}

		/// <summary>
		/// この申請のロック（データフォルダの LockShinsei\ID）
		/// </summary>
		public OLShinseiLock GetLockObject()
		{
			return OLShinseiIchiranUtility.Instance.Ctx.ShinseiLock.GetLockShinsei(GetIDString());
		}

		/// <summary>
		/// ロックを持っている間に、案件フォルダから申請の情報を読み直します。
		/// ロックを持っていないとき、または申請が削除されているときは false です。
		/// </summary>
		public bool SyncRead(OLShinseiLock lockObj)
		{
			// The lock is only checked here, never taken or released; the caller must already hold
			// it.
			if (lockObj == null || !lockObj.IsLocked)
			{
				return false;
			}
			// If the application was deleted, the file is gone, and Load returns false without
			// changing any property.
			return Load();
		}

		/// <summary>
		/// 案件フォルダを削除します
		/// </summary>
		public void DeleteAnkenFolder()
		{
			if (Directory.Exists(this.AnkenFolder))
			{
				// A recursive delete removes the snapshot and the Shinsei data together; the month
				// folder above is left in place.
				Directory.Delete(this.AnkenFolder, true);
			}
		}

		#endregion

		#region 申請データ

		/// <summary>
		/// 入力支援ツールの案件の情報と申請データ（index.rdf）から申請の情報を更新し、処理状態を決めます
		/// （送信済でなければ、署名があるか署名の要らない申請は未送信、ほかは作成済）。
		/// </summary>
		public void UpdateShinseiUnitProp(AnkenCtx actx)
		{
			// A null context, which CopyShinsei passes, keeps the current descriptive fields and
			// refreshes only what index.rdf provides.
			if (actx != null)
			{
				this.Kenmei = actx.Kenmei;
				this.KanyosyaEx = actx.KanyosyaEx;
				this.Toukisyo = actx.Toukisyo;
				this.ToukisyoCode = actx.ToukisyoCode;
				this.ShinseiBi = actx.ShinseiBi;
				this.Nofusya = actx.Nofusya;
				this.NofuGaku = actx.NofuGaku;
				this.NoSign = actx.NoSign;
				this.Correct = actx.Correct;
				this.Withdraw = actx.Withdraw;
			}
			SdsShinseiFolder folder = SdsShinseiFolder.Open(this.ShinseiFolderPath);
			ISdsKanriJoho kanri = ReadKanriJoho(folder);
			this.TetsudukiId = kanri.TetsuzukiID;
			this.Tetsudukimei = kanri.TetsuzukiMeisho;
			// Only annex resources count as attachments, each named by TenpuMeisyo or by its file
			// name when that is empty. For example, annexes named "X" and "" (file b.pdf) give
			// TempuCount 2 and TempuList "X,b.pdf".
			string[] tempu = folder.IndexRdf.GetAttachmentResources().Where(res => res.IsAnnex)
				.Select(res => string.IsNullOrEmpty(res.TenpuMeisyo) ? res.FileName : res.TenpuMeisyo).ToArray();
			this.TempuCount = tempu.Length;
			this.TempuList = string.Join(",", tempu);
			this.SignCount = folder.IndexRdf.GetSignatures().Length;
			// The status is recomputed last so that it sees the fresh SignCount and NoSign.
			UpdateSyoriStatus();
		}

		private void UpdateSyoriStatus()
		{
			if (this.SyoriStatus != OLShinseiSyoriStatus.Sousinzumi)
			{
				// For example, NoSign false with SignCount 0 gives Sakuseizumi; after signing
				// leaves SignCount 2, it becomes Misousin.
				this.SyoriStatus = (this.NoSign || 0 < this.SignCount) ? OLShinseiSyoriStatus.Misousin : OLShinseiSyoriStatus.Sakuseizumi;
			}
		}

		/// <summary>
		/// 申請番号と照会申請番号を index.rdf から読みます
		/// </summary>
		public void GetShinseiBangoAndShokaiShinseiBango()
		{
			// The management info that is returned is discarded; only setting ShinseiBangou and
			// ShokaiShinseiBangou matters.
			ReadKanriJoho(SdsShinseiFolder.Open(this.ShinseiFolderPath));
		}

		private ISdsKanriJoho ReadKanriJoho(SdsShinseiFolder folder)
		{
			ISdsKanriJoho kanri = folder.IndexRdf.KanriJoho;
			// Every read of index.rdf for properties passes through here, so the application
			// numbers always follow the current index.rdf.
			this.ShinseiBangou = kanri.ShinseiBango;
			this.ShokaiShinseiBangou = kanri.ShokaiShinseiBango;
			return kanri;
		}

		/// <summary>
		/// 申請データに署名します（添付の署名文書と index.rdf。<see cref="SdsShinseiFolder.SignAll"/>）。
		/// </summary>
		public void AddSign(IPkiKeyPairToken token)
		{
			SdsShinseiFolder folder = SdsShinseiFolder.Open(this.ShinseiFolderPath);
			// Signing changes index.rdf, so the signature count is read again afterwards and the
			// status moves from Sakuseizumi to Misousin once there is at least one signature.
			folder.SignAll(token);
			this.SignCount = folder.IndexRdf.GetSignatures().Length;
			UpdateSyoriStatus();
		}

		/// <summary>
		/// 送信の情報（案件の追跡情報）。送信していなければ false です。
		/// </summary>
		/// <param name="serverType">サーバー種別</param>
		/// <param name="userId">送信した申請者ID</param>
		/// <param name="submitDate">最終更新日時 yyyyMMddHHmmss</param>
		public bool GetSubmitInf(out string serverType, out string userId, out string submitDate)
		{
			// serverType is set even when false is returned, while userId and submitDate stay
			// empty unless a trace with submit information is found.
			serverType = SoushinServerType;
			userId = string.Empty;
			submitDate = string.Empty;
			if (!Directory.Exists(this.AnkenFolder))
			{
				return false;
			}
			ShinseiAnkenTrace trace = SdsAnkenFolder.Open(this.AnkenFolder).LoadAnkenTrace();
			if (trace == null || trace.SubmitInformation == null)
			{
				return false;
			}
			userId = trace.SubmitInformation.UserName ?? string.Empty;
			submitDate = DateTimeUtility.GetSimpleDateTimeString(trace.SubmitInformation.SaishuKoshinNichiji);
			// A trace whose user name or formatted date is empty still counts as not sent.
			return userId.Length > 0 && submitDate.Length > 0;
		}

		/// <summary>
		/// 同じ種別の新しい申請に、この申請の情報と申請データ（申請番号と署名を除く）を写します。
		/// </summary>
		public OLShinseiUnit CopyShinsei()
		{
			// A round trip through the element copies every descriptive field and flag. Identity,
			// time, status and the export flag are then reset, so the copy gets its own folder in
			// the current month.
			OLShinseiUnit unit = new OLShinseiUnit(ToXElement());
			unit.ID = Guid.NewGuid();
			unit.TourokuBi = DateTime.Now;
			unit.SyoriStatus = OLShinseiSyoriStatus.None;
			unit.Export = false;
			SdsShinseiFolder.Open(this.ShinseiFolderPath).CloneCopyTo(unit.ShinseiFolderPath);
			string info = Path.Combine(this.AnkenFolder, AnkenCtxManager.AnkenInfoFileName);
			if (File.Exists(info))
			{
				// The case information file is optional; without it, only the application data is
				// copied.
				File.Copy(info, Path.Combine(unit.AnkenFolder, AnkenCtxManager.AnkenInfoFileName));
			}
			SdsIndexRDF indexRdf = SdsShinseiFolder.Open(unit.ShinseiFolderPath).IndexRdf;
			// Clearing the application number and the signatures turns the copy into an unsent
			// draft. UpdateShinseiUnitProp then reads SignCount 0 and sets Sakuseizumi, unless the
			// copied NoSign is true, which gives Misousin.
			indexRdf.KanriJoho.ShinseiBango = string.Empty;
			indexRdf.RemoveSigns();
			indexRdf.Save();
			unit.UpdateShinseiUnitProp(null);
			return unit;
		}

		/// <summary>
		/// 手続IDの業務の区分（手続IDの "HM" に続く2桁：05 不動産登記、06 商業・法人登記。ほかは None）
		/// </summary>
		public static TetsudukiKubun GetTetsudukiKubun(string tetsudukiId)
		{
			// The null guard only affects the lookup; tetsudukiId itself is used below only after
			// the lookup reports registration business.
			DaihyoTetsuzukiInfo info = DaihyoTetsuzukiInfo.Get(tetsudukiId ?? string.Empty);
			if (info.GyomuKubun != ShinseiGyomuKubun.Touki)
			{
				return TetsudukiKubun.None;
			}
			// The prefix check ignores case, so an ID starting "hm05" also counts as real estate
			// registration.
			return tetsudukiId.StartsWith("HM05", StringComparison.OrdinalIgnoreCase) ? TetsudukiKubun.Fudosan : TetsudukiKubun.ShougyoHojin;
		}

		/// <summary>
		/// 取り込む案件のフォルダを新しい申請の案件フォルダに写し、その案件の情報を返します
		/// （件名がなければ交換用Zipの件名.txt）。申請データのないフォルダや失敗は false です。
		/// </summary>
		public static bool ImportShinsei(string folder, OLShinseiUnit unit, out AnkenCtx actx)
		{
			actx = null;
			try
			{
				// The whole source folder is copied first. The snapshot and subject-text files are
				// then deleted from the copy, so the new unit carries no stale snapshot of the
				// source.
				IOUtils.CopyDirectory(folder, unit.AnkenFolder);
				// File.Delete does nothing when the file is absent, so sources without these files
				// import the same way.
				File.Delete(Path.Combine(unit.AnkenFolder, UnitFileName));
				File.Delete(Path.Combine(unit.AnkenFolder, KenmeiFileName));
				actx = AnkenCtxManager.Instance.LoadAnkenInfoXml(unit.AnkenFolder);
				if (actx == null)
				{
					return false;
				}
				// The subject text is read from the source folder, because the copy's file was
				// deleted above; it is used only when the case information has no subject.
				string kenmei = Path.Combine(folder, KenmeiFileName);
				if (string.IsNullOrEmpty(actx.Kenmei) && File.Exists(kenmei))
				{
					// Code page 932 is Shift_JIS, and the whole text, including any trailing
					// newline, becomes the subject.
					actx.Kenmei = File.ReadAllText(kenmei, Encoding.GetEncoding(932));
				}
				return true;
			}
			catch (Exception ex)
			{
				// Any failure is logged and reported as false, and files already copied into the
				// new unit folder are not removed here.
				Log.Write(ex);
				return false;
			}
		}

		#endregion

		#region 入力支援ツール

		/// <summary>
		/// 入力支援ツールにこの申請を渡す情報
		/// </summary>
		private ShinseiEditCtx CreateEditCtx()
		{
			// The editor receives only this unit's identity, including AnkenFolder, so it works on
			// the same folder the list reads.
			return new ShinseiEditCtx { AnkenId = this.OLShinseiID };
		}

		/// <summary>
		/// 様式を選んで申請を作ります（入力支援ツール）。作らなければ false です。
		/// </summary>
		public bool YoshikiSentaku()
		{
			return YoshikiSentaku(CreateEditCtx());
		}

		private bool YoshikiSentaku(ShinseiEditCtx ctx)
		{
			AnkenCtx actx;
			if (!ShinseiEditorUtility.Instance.ShowYoshikiSentaku(ctx, out actx))
			{
				return false;
			}
			// The properties are refreshed only when the editor reports success; on cancel, the
			// unit stays as it was.
			UpdateShinseiUnitProp(actx);
			return true;
		}

		/// <summary>
		/// 申請を編集します（入力支援ツール）。編集しなければ false です。
		/// </summary>
		public bool YoshikiHensyu()
		{
			AnkenCtx actx;
			if (!ShinseiEditorUtility.Instance.ShowShinseiEditor(CreateEditCtx(), out actx))
			{
				return false;
			}
			UpdateShinseiUnitProp(actx);
			return true;
		}

		/// <summary>
		/// 申請を表示します（入力支援ツール）
		/// </summary>
		public AnkenPreviewResult YoshikiPreview(AnkenPreviewMode mode)
		{
			return ShinseiEditorUtility.Instance.ShowPreview(CreateEditCtx(), mode);
		}

		/// <summary>
		/// この送信済の申請の補正または取下げの申請を、同じ種別の新しい申請として作ります（入力支援ツールで様式を選びます）。
		/// 作らなければ null です。
		/// </summary>
		public OLShinseiUnit CreateHoseiTorisage(ShinseiYoshikiShubetsu shubetsu)
		{
			OLShinseiUnit unit = new OLShinseiUnit(this.ShinseiType);
			ShinseiEditCtx ctx = unit.CreateEditCtx();
			// The new unit carries a reference to this application and its procedure ID, and its
			// folder is not created here; on cancel, the unit is simply dropped.
			ctx.HoseiTorisage = new HoseiTorisageCtx { TetsudukiId = this.TetsudukiId, Shubetsu = shubetsu, RefferID = this.OLShinseiID };
			// On success, the unit returned already has its properties refreshed by
			// YoshikiSentaku.
			return unit.YoshikiSentaku(ctx) ? unit : null;
		}

		#endregion
	}
}
