/*
 * Imports exchange Zips in two levels. The outer Zip is extracted, its export.xml lists the inner
 * per-application Zips, and each inner Zip is extracted into the same work transaction. The
 * singleton keeps that transaction so the returned folders remain usable after the call; the next
 * import disposes it first.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Legal.Tokinet.Exchanger.DataModel.Exchange;
using Legal.Util.LXml;
using Legal.Util.Zip;

namespace Legal.Tokinet.OnlineShinsei.Shinsei
{
	/// <summary>
	/// 外部取込み：交換用Zip（LTokinetExchanger.exe が外部出力したもの。案件ごとのZipと export.xml）から案件のフォルダを取り出します。
	/// 取り出したフォルダは、次の取込みまで作業フォルダに残ります。
	/// </summary>
	public class XRenkeiShinseiUnitUtil
	{
		private static readonly XRenkeiShinseiUnitUtil _instance = new XRenkeiShinseiUnitUtil();

		/// <summary>
		/// 前回の取込みの作業フォルダ
		/// </summary>
		private ZipWorkDirTransaction _work;

		private XRenkeiShinseiUnitUtil()
		{
		}

		public static XRenkeiShinseiUnitUtil Instance
		{
			get { return _instance; }
		}

		/// <summary>
		/// 取り込む交換用Zipを選ばせ、その案件のフォルダを返します。取り消せば null です。
		/// </summary>
		public string[] ImportShinseiUnit()
		{
			Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
			dlg.Filter = "Zipファイル (*.zip)|*.zip";
			if (dlg.ShowDialog() != true)
			{
				return null;
			}
			return ImportShinseiUnit(dlg.FileName);
		}

		/// <summary>
		/// 交換用Zipを展開し（パスワード付きならパスワードを聞きます）、export.xml の順に案件のZipを展開したフォルダを返します。
		/// パスワードの入力を取り消せば null です。
		/// </summary>
		public string[] ImportShinseiUnit(string zipFilePath)
		{
			AnkenImportCtx ctx = new AnkenImportCtx { InputZipPath = zipFilePath };
			ctx.Prepare();
			// Disposing here releases the previous extraction, so folder paths returned by an
			// earlier call must not be used once a new import starts.
			if (_work != null)
			{
				_work.Dispose();
			}
			_work = new ZipWorkDirTransaction();

			string dir;
			try
			{
				// The first attempt uses no password; MyBadPasswordException hands over to the
				// password dialog, which extracts into the same transaction.
				dir = _work.ExtractZip(ctx.InputZipPath);
			}
			catch (ZipUtil.MyBadPasswordException)
			{
				dir = ExtractWithPassword(ctx.InputZipPath);
				if (dir == null)
				{
					return null;
				}
			}
			// An empty result from either extraction path is treated as a missing input file.
			if (string.IsNullOrEmpty(dir))
			{
				throw new FileNotFoundException(ctx.InputZipPath + "が存在しません");
			}

			foreach (XElement data in XElement.Load(Path.Combine(dir, "export.xml")).Elements("申請データ"))
			{
				ctx.addItem(new ImportAnkenItem { ZipFileName = data.GetStringValue("ファイル名") });
			}
			foreach (ImportAnkenItem item in ctx.GetImportAnkenItems())
			{
				// Inner Zip names from export.xml are resolved inside the extracted outer folder,
				// and every inner Zip goes into the same transaction.
				item.AnkenFolderPath = _work.ExtractZip(Path.Combine(dir, item.ZipFileName));
			}
			return ctx.GetImportAnkenItems().Select(item => item.AnkenFolderPath).ToArray();
		}

		/// <summary>
		/// パスワードを聞いて展開します（正しいパスワードまで繰り返し、取り消せば null）。
		/// </summary>
		private string ExtractWithPassword(string zipFilePath)
		{
			UnZipPasswordDummy dummy = new UnZipPasswordDummy { ZipWkdir = _work, SrcZipPath = zipFilePath, DataContext = new ZipPasswordVM() };
			// ShowDialog returns bool?, so only an explicit true yields the extracted path; a
			// closed or cancelled dialog gives null.
			return dummy.ShowDialog() == true ? dummy.DstZipPath : null;
		}
	}
}
