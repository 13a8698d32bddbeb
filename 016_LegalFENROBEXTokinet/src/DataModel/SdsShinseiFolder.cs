/*
 * Models an application folder on disk that must contain index.rdf, and the steps that prepare it
 * for submission. Open checks that index.rdf exists. The index, the application form XML, the form
 * definition and the package rule are each loaded on first access and cached, and they chain: the
 * package rule comes from the form definition, which is found by the procedure ID read from the
 * index. Methods that add attachments, external-character bitmaps, payment data or signatures edit
 * the cached index and save it when they change it. CreateSubmitZipFile packs the files listed by
 * the submit zip item collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Legal.Security.Crypto;
using Legal.Util.LXml;
using System.ServiceModel;
using Legal.Util.IO;
using Legal.FENROBEX.Tokinet.DataModel.Rule;
using Legal.Util.Logging;
using Legal.Util.Zip;
namespace Legal.FENROBEX.Tokinet.DataModel{
/// <summary>
/// 申請フォルダのデータモデルクラス
/// </summary>
public class SdsShinseiFolder : SdsFolderObject {
	/// <summary>
	/// 申請フォルダのディレクトリ名を表す定数
	/// </summary>
	public const string SHINSEI_DIRECTORY_NAME = "Shinsei";
	private static ILog Log = Logger.GetLog(typeof(SdsShinseiFolder));
	/// <summary>
	/// index.rdfオブジェクト
	/// </summary>
	private SdsIndexRDF _indexRdf = null;
	/// <summary>
	/// 申請書XMLオブジェクト
	/// </summary>
	private SdsShinseisho _shinseisho = null;
	/// <summary>
	/// 様式
	/// </summary>
	private IYoshiki _yoshiki = null;
	private ISdsPackageRule _pkgRule = null;
	/// <summary>
	/// フォルダからSdsShinseiFolderオブジェクトを生成して返します
	/// </summary>
	/// <param name="folderPath"></param>
	/// <returns></returns>
	public static SdsShinseiFolder Open(string folderPath) {
		SdsShinseiFolder ret = new SdsShinseiFolder();
		ret.OpenFrom(folderPath);
		return ret;
	}
	/// <summary>
	/// Throws FileNotFoundException when index.rdf is missing, so any instance returned by Open had
	/// the file at open time.
	/// </summary>
	protected override void OpenFrom(string folderPath) {
		base.OpenFrom(folderPath);
		if (!System.IO.File.Exists(this.IndexRdfFullPath)) {
			throw new System.IO.FileNotFoundException(this.IndexRdfFullPath + "が存在しません");
		}
	}
	private string IndexRdfFileName {
		get {
			return "index.rdf";
		}
	}
	private string IndexRdfFullPath {
		get {
			return MakeFullPath(this.IndexRdfFileName);
		}
	}
	public SdsIndexRDF IndexRdf {
		get {
			// Loaded once; later edits by other methods go to this same object and are written
			// back with its Save.
			if (_indexRdf == null) {
				SdsIndexRDF indexRdf = new SdsIndexRDF();
				indexRdf.Load(IndexRdfFullPath);
				_indexRdf = indexRdf;
			}
			return _indexRdf;
		}
	}
	/// <summary>
	/// 手続きIDを取得します
	/// </summary>
	public string TetsuzukiID {
		get {
			return IndexRdf.KanriJoho.TetsuzukiID;
		}
	}
	/// <summary>
	/// 申請書XMLのフルパスを取得します
	/// </summary>
	/// <returns></returns>
	public string GetShinseishoXmlFullPath() {
		// Any exception while reading the index, and a missing or empty file name, give an empty
		// string instead of an error.
		try {
			string fileName = IndexRdf.ShinseisyoAttrs.ShinseisyoFileName;
			if (!string.IsNullOrEmpty(fileName)) {
				return MakeFullPath(fileName);
			}
		} catch {
		}
		return string.Empty;
	}
	/// <summary>
	/// 申請書に対するスタイルシートのフルパスを取得します
	/// </summary>
	/// <returns></returns>
	private string GetStylesheetFullPath() {
		try {
			string fileName = IndexRdf.ShinseisyoAttrs.StylesheetFileName;
			if (!string.IsNullOrEmpty(fileName)) {
				return MakeFullPath(fileName);
			}
		} catch {
		}
		return string.Empty;
	}
	/// <summary>
	/// 申請書オブジェクトを取得します。
	/// </summary>
	public SdsShinseisho Shinseisho {
		get {
			if (_shinseisho == null) {
				SdsShinseisho ret = new SdsShinseisho();
				// If Load throws, nothing is cached and the next read tries again.
				ret.Load(GetShinseishoXmlFullPath());
				_shinseisho = ret;
			}
			return _shinseisho;
		}
	}
	private IYoshiki Yoshiki {
		get {
			if (_yoshiki == null) {
				// Resolved from the procedure ID, which reads the index, so index.rdf is loaded
				// first if it was not already.
				_yoshiki = TokinetResources.Resources.YoshikiManager.GetLatestYoshikiByTetsuzukiID(this.TetsuzukiID);
			}
			return _yoshiki;
		}
	}
	/// <summary>
	/// ISdsPackageRuleオブジェクトを取得します。
	/// </summary>
	public ISdsPackageRule PackageRule {
		get {
			if (_pkgRule == null) {
				_pkgRule = this.Yoshiki.PackageRule;
			}
			return _pkgRule;
		}
	}
	/// <summary>
	/// 添付ファイルを追加します
	/// </summary>
	/// <param name="filePath"></param>
	public void AddAnnexFile(string filePath) {
		if (!System.IO.File.Exists(filePath)) {
			throw new System.IO.FileNotFoundException(filePath);
		}
		string fileName = Path.GetFileName(filePath);
		string thisFile = this.MakeFullPath(fileName);
		// Files are matched by name only: a source whose file name already exists in this folder
		// is refused, even if it comes from a different directory.
		if (File.Exists(thisFile)) {
			throw new Exception(filePath + "は既に存在します");
		}
		System.IO.File.Copy(filePath, thisFile, true);
		string addedFile = Path.GetFileName(thisFile);
		// The attachment is recorded under the bare file name with kind annex, and index.rdf is
		// saved at once.
		this.IndexRdf.AddAttachment(addedFile, "annex");
		this.IndexRdf.Save();
	}
	/// <summary>
	/// オフライン文書を追加します。
	/// </summary>
	/// <param name="offdocPath"></param>
	public void AddOffDoc(string offdocPath) {
		KobunshoDataSetInfo dataSetInfo = KobunshoDataSetInfo.CreateFromDirectory(offdocPath);
		// The data set is copied into a subfolder named after its directory name and recorded as
		// an offdoc attachment.
		string thisOffdoc = this.MakeFullPath(dataSetInfo.DirectoryName);
		IOUtils.CopyDirectory(offdocPath, thisOffdoc);
		this.IndexRdf.AddAttachment(dataSetInfo.DirectoryName, "offdoc");
		this.IndexRdf.Save();
	}
	/// <summary>
	/// 外字ビットマップファイルの存在を検証します。
	/// </summary>
	public void ValidateExfonts(ISdsExfontFileResolver resolver) {
		string[] exfontsFiles = this.Shinseisho.GetGaijiBMPFileList();
		string[] otherExfontsFiles = resolver.GetExfontResolveFiles();
		// The form's own bitmap list is kept as is. Names from the resolver's other files are
		// added only when not already present, and empty or nonexistent file paths are skipped.
		// Example: own [a.bmp] plus another file listing [a.bmp, b.bmp] gives [a.bmp, b.bmp].
		if (otherExfontsFiles.Count() > 0) {
			//全体の外字ファイルリストに他のファイルから取得した情報を追加
			List<string> allExfonts = new List<string>();
			foreach (string item in exfontsFiles) {
				allExfonts.Add(item);
			}
			foreach (string item in otherExfontsFiles) {
				if (!string.IsNullOrEmpty(item) && System.IO.File.Exists(item)) {
					SdsShinseisho sho = new SdsShinseisho();
					sho.Load(item);
					foreach (string ex in sho.GetGaijiBMPFileList()) {
						if (!allExfonts.Contains(ex)) {
							allExfonts.Add(ex);
						}
					}
				}
			}
			exfontsFiles = allExfonts.ToArray();
		}
		if (exfontsFiles == null || exfontsFiles.Length < 1) {
			return;//外字がなければなにもしない
		}
		//指定したフォルダ配下に「外字ビットマップファイル」が存在するか
		foreach (string exFile in exfontsFiles) {
			string thisExfont = this.MakeFullPath(exFile);
			if (!System.IO.File.Exists(thisExfont)) {
				// Copy errors are ignored and the second existence check decides; a file still
				// missing stops the method with an exception before index.rdf is touched.
				try {
					resolver.CopyExfontFile(exFile, this.FolderPath);
				} catch {
				}
				if (!System.IO.File.Exists(thisExfont)) {
					throw new Exception("外字ビットマップ(" + exFile + ")ファイルの存在を解決できませんでした");
				}
			}
		}
		//外字ビットマップファイルのうち、index.rdfに記載されていないファイルは「添付ファイル」として送る
		bool rdfChanged = false;
		// Bitmaps not yet listed in index.rdf are added as exfont attachments, and the file is
		// saved only when at least one was added.
		foreach (string exFile in exfontsFiles) {
			if(!this.IndexRdf.ExistsAttachmentResource(exFile)) {
				this.IndexRdf.AddAttachment(exFile, "exfont");
				rdfChanged = true;
			}
		}
		if (rdfChanged) {
			this.IndexRdf.Save();
		}
	}
	/// <summary>
	/// 申請書の納付情報からIndex.rdfに設定します
	/// </summary>
	/// <param name="nofuSyaShimeiFurigana"></param>
	public void SetNofuJohoFromShinseisho(string nofuSyaShimeiFurigana) {
		this.IndexRdf.Commission.ShimeiFurigana = nofuSyaShimeiFurigana;
		// Payment data is read using the form definition and written into the index through the
		// package rule; the furigana set above is saved by the same Save call.
		var nofu = this.Shinseisho.GetNofuJoho(this.Yoshiki);
		this.IndexRdf.SetCommision(this.PackageRule,nofu.TorokuMenkyozei,nofu.TokiTesuryo);
		this.IndexRdf.Save();
	}
	/// <summary>
	/// 未署名の添付署名文書とindex.rdfにデジタル署名します
	/// </summary>
	/// <param name="kpToken"></param>
	public void SignAll(IPkiKeyPairToken kpToken) {
		int orgSignCount = 0;
		try {
			// Counts the signatures already present. A verification failure is only logged and
			// leaves the count at zero, which leads to the attachment signing below.
			orgSignCount = this.IndexRdf.VerifyAll().GetSignatureCount();
		} catch (Exception ex) {
			Log.Write(ex);
		}
		if (orgSignCount == 0) {
			//デジタル署名文書オブジェクトを直接編集した中の署名が原本となっているケース
			//署名検証できないと原本として認められない
			foreach (ISdsAttachmentResource res in this.IndexRdf.GetAttachmentResources()) {
				if (res.IsAnnex) {
					// Only annex attachments whose names start with offerform, claimform or
					// shintaku, compared case-insensitively, are signed, and only when they carry
					// no signature yet.
					if (res.FileName.StartsWith("offerform", StringComparison.OrdinalIgnoreCase)
						|| res.FileName.StartsWith("claimform", StringComparison.OrdinalIgnoreCase)
						|| res.FileName.StartsWith("shintaku", StringComparison.OrdinalIgnoreCase)
					) {
						SdsDIGSignatureDoc doc = new SdsDIGSignatureDoc();
						doc.Load(this.MakeFullPath(res.FileName));
						if (!doc.HasSign()) {
							doc.Sign(kpToken);
							doc.Save();
						}
					}
				}
			}			
		}
		// index.rdf is signed on every call, after any attachment signing above.
		this.IndexRdf.Sign(kpToken);
		this.IndexRdf.Save();
	}
	/// <summary>
	/// 提出対象の申請アイテム集約オブジェクトを取得します。
	/// </summary>
	/// <returns></returns>
	public SdsSubmitShinseiItemCollection GetSubmitItems() {
		return new SdsSubmitShinseiItemCollection(this);
	}
	/// <summary>
	/// 提出時zip申請アイテム集約オブジェクトを取得します。
	/// </summary>
	/// <returns></returns>
	public SdsSubmitShinseiZipItemCollection GetSubmitZipItems() {
		return new SdsSubmitShinseiZipItemCollection(this);
	}
	/// <summary>
	/// 提出用のZIPファイルを生成します
	/// </summary>
	/// <param name="zipFileName"></param>
	public void CreateSubmitZipFile(string zipFileName) {
		var param = new ZipToolCreateParam();
		// The using block disposes the zip creator even if adding a file or saving fails.
		using (IZipCreator ziper = ZipUtil.CreateDefaultZipCreator(param)) {
			foreach (SdsSubmitFileInfo info in this.GetSubmitZipItems().GetAllFileInfo()) {
				// Each file goes into the zip under the directory part of its relative path; a
				// file at the root gives an empty directory.
				string zipPath = Path.GetDirectoryName(info.RelPath);
				ziper.AddItem(info.FullPath, zipPath);
			}
			ziper.Save(zipFileName);
		}
	}
}
}
