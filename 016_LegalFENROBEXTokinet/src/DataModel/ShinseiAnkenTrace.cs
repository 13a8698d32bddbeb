/*
 * Stores the tracking record of one application as XML and manages the files kept beside it. The
 * constructor is private, so CreateFile is the only way to get an instance: it either loads an
 * existing file or returns an empty record bound to a file name, and nothing is written until
 * Save. SetXElementValues and GetXElementValues map each section to a fixed child element name, so
 * what one writes the other reads. Side files such as the attachment zips, the Kobunsho zip and
 * folder, and TotatsuTsuchi.html are all placed in the directory of FileName, and suffixed copies
 * (_tbk, _kbk, _rbk) go beside the main file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using Legal.Util.LXml;
using Legal.FENROBEX.Tokinet.AnkenMirror;
using System.Security.Cryptography;
namespace Legal.FENROBEX.Tokinet.DataModel
{
	/// <summary>
	/// 申請案件の追跡情報を格納するモデルクラス。
	/// </summary>
	public class ShinseiAnkenTrace 
	{

		/// <summary>
		/// 
		/// </summary>
		public enum CreationDisposition
		{
			/// <summary>
			/// 新規作成
			/// </summary>
			CREATE_ALWAYS = 0,
			/// <summary>
			/// 開く
			/// </summary>
			OPEN_EXISTING = 1,
			/// <summary>
			/// 開けなければ新規作成
			/// </summary>
			OPEN_ALWAYS = 2
		}

		/// <summary>
		/// 申請案件追跡情報として記録するファイルを作成する。
		/// </summary>
		/// <param name="fileName">申請案件追跡情報として記録するファイル名</param>
		/// <param name="flag">ファイルアクセス方法指定</param>
		/// <returns>ShinseiAnkenTraceインスタンス。</returns>
		/// <exception cref="System.ArgumentNullException">パス名が無効。</exception>
		/// <exception cref="System.IO.IOException">I/O エラー。</exception>
		/// <exception cref="PathTooLongException">パス名が長すぎます。</exception>
		/// <exception cref="System.UnauthorizedAccessException">アクセスが 拒否された。</exception>
		/// <exception cref="DirectoryNotFoundException">パスが無効である。</exception>
		/// <exception cref="NotSupportedException">パスの形式が適切でない</exception>
		public static ShinseiAnkenTrace CreateFile(string fileName, ShinseiAnkenTrace.CreationDisposition flag)
		{

			if (string.IsNullOrEmpty(fileName))
			{
				throw new ArgumentNullException("fileNameが設定されていません");
			}

			ShinseiAnkenTrace newItem;

			//
			//開く、開けなければ新規作成
			//
			if (flag == CreationDisposition.OPEN_ALWAYS || flag == CreationDisposition.OPEN_EXISTING)
			{
				// Under OPEN_ALWAYS an existing file is loaded and a missing one falls through to
				// creation; under OPEN_EXISTING a missing file throws FileNotFoundException
				// instead.
				if (File.Exists(fileName))
				{
					newItem = new ShinseiAnkenTrace();
					newItem.LoadFromFile(fileName);
					return newItem;
				}
				else
				{
					if (flag == CreationDisposition.OPEN_EXISTING)
					{
						throw new System.IO.FileNotFoundException(fileName + "がありません");
					}
				}
			}
			//
			//新規作成
			//

			//念のため上書き前に現行のファイルをバックアップ
			if (File.Exists(fileName))
			{
				// Only CREATE_ALWAYS reaches here with an existing file, since the open paths
				// return or throw first; that file is copied before the new record can overwrite
				// it on Save.
				try
				{
					//未使用のbk番号のファイル名にバックアップをとる
					string bkf = string.Empty;
					// Tries fileName + "bk" + 1, 2 and so on, and stops at the first name not on
					// disk; for example, with trace.xmlbk1 present the copy goes to trace.xmlbk2.
					// Any failure while probing or copying is swallowed, so creation still
					// succeeds without a backup.
					for (int i = 1; ; i++)
					{
						string checkBackUpFileName = fileName + "bk" + i.ToString();
						if (!File.Exists(checkBackUpFileName))
						{
							bkf = checkBackUpFileName;
							break;
						}
					}

					File.Copy(fileName, bkf, true);
				}
				catch
				{
				}
			}

			// The returned record is empty and has FileName set, but nothing is written yet, so
			// the old file stays as it is until Save.
			newItem = new ShinseiAnkenTrace();
			newItem.FileName = fileName;
			return newItem;
		}
		/// <summary>
		/// コンストラクタ、申請案件情報追跡情報は省略化で作成できません。
		/// <see cref="CreateFile"/>
		/// </summary>
		private ShinseiAnkenTrace()
		{
		}

		/// <summary>
		/// Reads the main file, and if that throws for any reason, reads the _tbk copy written by
		/// SaveTempBkup instead and writes it back over the main file so the next load can read the
		/// main file directly. If the _tbk copy also fails, the exception propagates and FileName
		/// stays unset.
		/// </summary>
		private void LoadFromFile(string fName)
		{
			if (!File.Exists(fName))
			{
				throw new FileNotFoundException(fName + "がありません");
			}

			try
			{
				XElement xml = LXLinqExtentions.LoadByTransactStream(fName);
				SetXElementValues(xml);
			}
			catch
			{
				XElement xml = LXLinqExtentions.LoadByTransactStream(fName + "_tbk");
				SetXElementValues(xml);
				SaveTo(fName);
			}
			FileName = fName;
		}

		/// <summary>
		/// 申請案件情報追跡情報を保存する
		/// </summary>
		public void Save()
		{
			// CreateFile always sets FileName, so this throws only if a caller has cleared it.
			if (string.IsNullOrEmpty(FileName))
			{
				throw new Exception("ファイル名が設定されていません");
			}
			SaveTo(FileName);
		}

		/// <summary>
		/// テンポラリバックアップを保存する
		/// </summary>
		public void SaveTempBkup()
		{
			// Writes the _tbk copy that LoadFromFile falls back on when the main file cannot be
			// read.
			SaveTo(FileName + "_tbk");
		}

		/// <summary>
		/// 枝界CL送信のバックアップを保存する
		/// </summary>
		public void SaveKbsBkup()
		{
			// Writes an _kbk copy; nothing in this class reads it back.
			SaveTo(FileName + "_kbk");
		}


		/// <summary>
		/// 処理状況照会処理の内容ダウンロードに失敗した時、後でリトライするために
		/// 前回のファイルを保存する
		/// </summary>
		public void SaveRetryBkup()
		{
			// ShoriJokyoShokaiRequest calls this after both of its Save attempts fail.
			SaveTo(FileName + "_rbk");
		}

		/// <summary>
		/// Every save path goes through here, so each copy has the same ShinseiAnkenTrace root and
		/// the same content as the main file at that moment.
		/// </summary>
		private void SaveTo(string fName)
		{
			var el = new XElement("ShinseiAnkenTrace", GetXElementValues());
			LXLinqExtentions.SaveByTransactStream(el, fName);
		}

		/// <summary>
		/// Dispatches on each child's local name and ignores names it does not know. Collection
		/// sections are appended to the collections already held, so calling this twice would
		/// duplicate entries; single-object sections replace the property with a new object.
		/// </summary>
		private void SetXElementValues(XElement src)
		{
			string tagName;
			foreach (var el in src.Elements())
			{
				tagName = el.Name.LocalName;


				if (string.IsNullOrEmpty(tagName))
				{
					continue;
				}

				if (tagName.Equals("ExtraData"))
				{
					this.ExtraData.SetXElementValues(el);
				}
				else if (tagName.Equals("SubmitInformation"))
				{
					this.SubmitInformation = new ShinseiAnkenSubmitInformation();
					this.SubmitInformation.SetXElementValues(el);
				}
				else if (tagName.Equals("IshiKakuninResponses"))
				{
					_colIshiKakunin.SetXElementValues(el);
				}
				else if (tagName.Equals("ShoriJokyoShokaiTraces"))
				{
					_jokyoShokaiList.SetXElementValues(el);
				}
				else if (tagName.Equals("TotatsuJoho"))
				{
					this.TotatsuJoho = new ShinseiAnkenTotatsuJoho();
					this.TotatsuJoho.SetXElementValues(el);
				}
				else if (tagName.Equals("JuryoJoho"))
				{
					this.JuryoJoho = new ShinseiAnkenJuryoJoho();
					this.JuryoJoho.SetXElementValues(el);
				}
				else if (tagName.Equals("NofuJohoResponses"))
				{
					_nofuJohoResponses.SetXElementValues(el);
				}
				else if (tagName.Equals("Oshirases"))
				{
					this.Oshirases.SetXElementValues(el);
				}
				else if (tagName.Equals("Kobunsho"))
				{
					_kobunsho = new ShinseiAnkenKobunsho();
					_kobunsho.SetXElementValues(el);
				}
				else if (tagName.Equals("TetsuzukiComplete"))
				{
					this.TetsuzukiComplete = new ShinseiAnkenTetsuzukiComplete();
					this.TetsuzukiComplete.SetXElementValues(el);
				}
			}
		}

		private object[] GetXElementValues()
		{
			List<object> nodes = new List<object>();

			// A section is written only when it has content: collections when non-empty and single
			// objects when non-null, so a missing element on load just leaves the empty collection
			// or null. The order below sets the element order in the file.
			if (_extra != null && this.ExtraData.Count > 0)
			{
				nodes.Add(new XElement("ExtraData", this.ExtraData.GetXElementValues()));
			}

			if (this.SubmitInformation != null)
			{
				nodes.Add(new XElement("SubmitInformation", this.SubmitInformation.GetXElementValues()));
			}

			if (_colIshiKakunin.Count > 0)
			{
				nodes.Add(new XElement("IshiKakuninResponses", _colIshiKakunin.GetXElementValues()));
			}

			if (_jokyoShokaiList.Count > 0)
			{
				nodes.Add(new XElement("ShoriJokyoShokaiTraces", _jokyoShokaiList.GetXElementValues()));
			}

			if (this.TotatsuJoho != null)
			{
				nodes.Add(new XElement("TotatsuJoho", this.TotatsuJoho.GetXElementValues()));
			}

			if (this.JuryoJoho != null)
			{
				nodes.Add(new XElement("JuryoJoho", this.JuryoJoho.GetXElementValues()));
			}

			if (this._nofuJohoResponses.Count > 0)
			{
				nodes.Add(new XElement("NofuJohoResponses", this._nofuJohoResponses.GetXElementValues()));
			}

			if (this.Oshirases.Count > 0)
			{
				nodes.Add(new XElement("Oshirases", this.Oshirases.GetXElementValues()));
			}

			if (this.Kobunsho != null)
			{
				nodes.Add(new XElement("Kobunsho", this.Kobunsho.GetXElementValues()));
			}

			if (this.TetsuzukiComplete != null)
			{
				nodes.Add(new XElement("TetsuzukiComplete", this.TetsuzukiComplete.GetXElementValues()));
			}

			return nodes.ToArray();
		}

		/// <summary>
		/// 申請案件追跡情報が保存されているファイル名
		/// </summary>
		public string FileName
		{
			get;
			set;
		}

		/// <summary>
		/// Side-file paths are built from this directory; with FileName null, GetDirectoryName
		/// returns null and the Path.Combine calls built on it throw.
		/// </summary>
		private string GetFileDirectory()
		{
			return Path.GetDirectoryName(FileName);
		}

		/// <summary>
		/// Created with the record and never replaced, so loading fills this same instance.
		/// </summary>
		private KVStringSet _extra = new KVStringSet();
		/// <summary>
		/// 
		/// </summary>
		public KVStringSet ExtraData
		{
			get
			{
				return _extra;
			}
		}

		#region 添付書類送信で取得した申請番号/送信日時

		/// <summary>
		/// 申請案件送信結果情報
		/// </summary>
		public ShinseiAnkenSubmitInformation SubmitInformation
		{
			get;
			set;
		}


		/// <summary>
		/// 
		/// </summary>
		public string ShinseiBango
		{
			// Returns null, not an empty string, when there is no SubmitInformation, whereas
			// SubmitInformation.ShinseiBango itself never returns null.
			get
			{
				if (SubmitInformation != null)
				{
					return SubmitInformation.ShinseiBango;
				}
				return null;
			}
		}


		#endregion

		#region 連携異議確認応答

		private RenkenIshiKakuninResponseCollection _colIshiKakunin = new RenkenIshiKakuninResponseCollection();
		/// <summary>
		/// 連携異議確認応答
		/// </summary>
		/// <returns></returns>
		public RenkenIshiKakuninResponse[] GetIshiKakuninResponses()
		{
			// ToArray makes a new array, so adding to or removing from the result does not change
			// the stored responses.
			return _colIshiKakunin.ToArray();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="response"></param>
		public void AddRenkenIshiKakuninResponse(RenkenIshiKakuninResponse response)
		{
			if (response != null)
			{
				_colIshiKakunin.Add(response);
			}
		}

		#endregion


		#region "処理状況照会経過情報"

		private ShinseiAnkenShoriJokyoShokaiCollection _jokyoShokaiList = new ShinseiAnkenShoriJokyoShokaiCollection();

		/// <summary>
		/// 処理状況経過情報の処理状況照会応答一覧を返す
		/// </summary>
		public ShinseiAnkenShoriJokyoShokai[] GetShoriJokyoShokais()
		{
			return _jokyoShokaiList.ToArray();
		}

		/// <summary>
		/// 処理状況照会結果を追加する
		/// </summary>
		public void AddShoriJokyoShokai(ShinseiAnkenShoriJokyoShokai shokai)
		{
			if (shokai != null)
			{
				_jokyoShokaiList.Add(shokai);
			}
		}

		/// <summary>
		/// 最終処理状況を取得した結果を返す
		/// </summary>
		/// <returns>取得結果が一件もないときは戻り値がnull</returns>
		public ShinseiAnkenShoriJokyoShokai GetLastJokyo()
		{
			// Returns the entry appended last, either through AddShoriJokyoShokai or as the last
			// one read from the file, or null when there are none.
			if (_jokyoShokaiList.Count < 1)
			{
				return null;
			}

			return _jokyoShokaiList[_jokyoShokaiList.Count - 1];
		}

		#endregion

		#region "送付情報"

		/// <summary>
		/// 送付情報(=納付書情報)
		/// </summary>
		public ShinseiAnkenTotatsuJoho TotatsuJoho
		{
			get;
			set;
		}

		/// <summary>
		/// 処理状況経過情報に関する送付通知が格納されているフルパスを返す
		/// </summary>
		/// <returns></returns>
		public string GetTotatsuTsuchiFullPath()
		{
			return Path.Combine(GetFileDirectory(), "TotatsuTsuchi.html");
		}

		/// <summary>
		/// 処理状況経過情報に関する送付通知が存在するかどうかを表す論理値を返す
		/// </summary>
		/// <returns>送付通知ファイルが存在すればtrue、ない場合はfalse</returns>
		public bool HasTotatsuTsuchiFile()
		{
			return File.Exists(GetTotatsuTsuchiFullPath());
		}

		#endregion

		#region "受領情報"

		/// <summary>
		/// 受領情報
		/// </summary>
		public ShinseiAnkenJuryoJoho JuryoJoho
		{
			get;
			set;
		}

		#endregion

		#region "補正送信情報応答情報"

		private ShinseiAnkenNofuJohoResponseCollection _nofuJohoResponses = new ShinseiAnkenNofuJohoResponseCollection();
		/// <summary>
		/// 納付情報応答情報
		/// </summary>
		public ShinseiAnkenNofuJohoResponseCollection NofuJohoResponses
		{
			get
			{
				return _nofuJohoResponses;
			}
		}

		/// <summary>
		/// 最終の納付情報応答情報を返す
		/// </summary>
		/// <returns>納付情報応答情報が一件もないときは、戻り値にnullを返す</returns>
		public ShinseiAnkenNofuJohoResponse GetLastNofuJohoResponse()
		{
			if (_nofuJohoResponses != null && _nofuJohoResponses.Count > 0)
			{
				return _nofuJohoResponses[_nofuJohoResponses.Count - 1];
			}
			return null;
		}

		#endregion

		#region "御案内"
		private ShinseiAnkenOshiraseCollection _oshiraseCol = new ShinseiAnkenOshiraseCollection();

		/// <summary>
		/// 御案内情報
		/// </summary>
		public ShinseiAnkenOshiraseCollection Oshirases
		{
			get
			{
				return _oshiraseCol;
			}
		}
		#endregion

		#region "納付情報のお知らせに付属する書類"

		/// <summary>
		/// 納付情報応答情報に付属する送付情報の書類テンプが付属しているかを調べる
		/// </summary>
		/// <param name="oshiraseTsuban">処理状況経過情報から送付情報先頭配列の通番を取り出した値</param>
		/// <returns>ファイルが存在する場合はtrue</returns>
		public bool HasOshiraseTempu(int oshiraseTsuban)
		{
			string f = GetOshiraseTempuFullPath(oshiraseTsuban);
			return File.Exists(f);
		}

		/// <summary>
		/// 納付情報のお知らせの書類テンプをファイルに保存する
		/// </summary>
		/// <param name="oshiraseTsuban"></param>
		/// <param name="data"></param>
		public void SaveOshiraseTempu(int oshiraseTsuban, byte[] data)
		{
			string f = GetOshiraseTempuFullPath(oshiraseTsuban);

			// An existing zip is kept by renaming it with "__" appended until the name is free;
			// for example, if OshiraseTempu_3.zip and OshiraseTempu_3.zip__ both exist, it becomes
			// OshiraseTempu_3.zip____. A failed rename stops the method before anything is
			// written.
			if (File.Exists(f))
			{//既に保存してある場合はリネームで退避して保存
				try
				{
					string r = f;
					while (File.Exists(r))
					{
						r += "__";
					}
					File.Move(f, r);
				}
				catch (Exception rex)
				{
					string msg = string.Format("既に{0}ファイルが存在し、これをリネーム処理ができないので処理を中断しました", f);
					throw new Exception(msg, rex);
				}
			}

			File.WriteAllBytes(f, data);

			//展開したフォルダ
			string exd = GetOshiraseTempuExpandDirFullPath(oshiraseTsuban);
			// The expansion folder is moved aside the same way, so the new zip expands into a
			// folder that does not yet exist; if this rename fails, the new zip stays written but
			// is not expanded.
			if (Directory.Exists(exd))
			{
				try
				{
					string r = exd;
					while (Directory.Exists(r))
					{
						r += "__";
					}
					Directory.Move(exd, r);
				}
				catch (Exception rex)
				{
					string msg = string.Format("既に{0}フォルダが存在し、これをリネーム処理ができないので処理を中断しました", exd);
					throw new Exception(msg, rex);
				}
			}

			KobunshoArchive.ExpandKobunshoZip(f, exd);
		}

		/// <summary>
		/// 納付情報応答情報に付属する書類テンプを読み込む
		/// </summary>
		/// <param name="oshiraseTsuban">処理状況経過情報に付属する送付情報の通番を取り出した値</param>
		/// <returns>ファイルデータ</returns>
		public byte[] LoadOshiraseTempu(int oshiraseTsuban)
		{
			// Throws the usual File.ReadAllBytes exceptions, such as FileNotFoundException, when
			// no zip was saved for this number.
			return File.ReadAllBytes(GetOshiraseTempuFullPath(oshiraseTsuban));
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="oshiraseTsuban"></param>
		/// <returns></returns>
		public SdsSubmitFolderInfo GetOshiraseTempuExpandDirInfo(int oshiraseTsuban)
		{
			string path = GetOshiraseTempuExpandDirFullPath(oshiraseTsuban);

			var item = new SdsSubmitFolderInfo(SdsSubmitItemShubetsu.OshiraseTempuFile, path, string.Empty);

			return item;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="oshiraseTsuban"></param>
		/// <returns></returns>
		private string GetOshiraseTempuExpandDirFullPath(int oshiraseTsuban)
		{
			// For number 3 this gives OshiraseTempu_3 in the trace directory, beside
			// OshiraseTempu_3.zip.
			string subDirName = string.Format("OshiraseTempu_{0}", oshiraseTsuban);

			return Path.Combine(GetOshiraseTempuDir(), subDirName);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="oshiraseTsuban"></param>
		/// <returns></returns>
		private string GetOshiraseTempuFullPath(int oshiraseTsuban)
		{
			string fName = string.Format("OshiraseTempu_{0}.zip", oshiraseTsuban);

			return Path.Combine(GetOshiraseTempuDir(), fName);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		private string GetOshiraseTempuDir()
		{
			return Path.GetDirectoryName(FileName);
		}

		#endregion

		#region "公文書"

		private ShinseiAnkenKobunsho _kobunsho;
		/// <summary>
		/// 公文書情報
		/// </summary>
		public ShinseiAnkenKobunsho Kobunsho
		{
			get
			{
				return _kobunsho;
			}
		}

		/// <summary>
		/// 公文書ZIPファイルが保存されている場合はtrueを返す
		/// </summary>
		/// <returns></returns>
		public bool HasKobunshoZipFile()
		{
			return File.Exists(KobunshoZipFullPath);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="kobunshoZipData"></param>
		public void SetDownloadedKobunshoZip(byte[] kobunshoZipData)
		{
			// Both null and zero-length data are rejected with ArgumentNullException before
			// anything is written.
			if (kobunshoZipData == null || kobunshoZipData.Length < 1)
			{
				throw new ArgumentNullException("kobunshoZipData");
			}

			// The steps run in this order: save the zip, expand it into the Kobunsho folder, then
			// open that folder to read its information. The new ShinseiAnkenKobunsho replaces the
			// old one in memory only, so Save must be called to persist it.
			KobunshoArchive.SaveKobunshoZip(this.KobunshoZipFullPath, kobunshoZipData);

			KobunshoArchive.ExpandKobunshoZip(this.KobunshoZipFullPath, this.KobunshoExpandDirFullPath);

			KobunshoArchive arch = KobunshoArchive.Open(this.KobunshoExpandDirFullPath);

			_kobunsho = new ShinseiAnkenKobunsho();
			_kobunsho.ActionDate = DateTime.Now;

			// DataSetInformations stays unset when the archive has no information; otherwise it
			// holds the result of MakeClone.
			if (arch.KobunshoInformations != null)
			{
				_kobunsho.DataSetInformations = arch.KobunshoInformations.MakeClone();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public string KobunshoZipFullPath
		{
			get
			{
				return System.IO.Path.Combine(this.GetOshiraseTempuDir(), "Kobunsho.zip");
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public string KobunshoExpandDirFullPath
		{
			get
			{
				return System.IO.Path.Combine(this.GetOshiraseTempuDir(), "Kobunsho");
			}
		}
		#endregion


		#region "登記完了情報"

		/// <summary>
		/// 登記完了情報
		/// </summary>
		public ShinseiAnkenTetsuzukiComplete TetsuzukiComplete
		{
			get;
			set;
		}

		#endregion

		/// <summary>
		/// バックアップをとる
		/// </summary>
		public void SaveBackup()
		{
			// _id is a new Guid for each instance, so every load of the same file passes a
			// different id; the directory passed is the trace file's folder.
			AnkenMirrorExecuter.Instance.DoAnkenMirror(this._id, this.GetOshiraseTempuDir());
		}

		Guid _id = Guid.NewGuid();
	}

}
