/*
 * View model of the batch submit dialog. It lists the units to send and offers submitter IDs, with
 * a placeholder at index 0. SoushinCmd writes a SubmitSession XML file and runs the submission on
 * it. It then reads Results from the same file, marks the matched units as sent and registers them
 * in the status list through LglTopicsService. ReRegistAnken builds a similar session for units
 * that already carry submission info, and MakeAnkenXML supplies the per-unit element that both
 * paths use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Windows.Input;
using System.Xml.Linq;
using Legal.G2Bridge.Tokinet.DataModel;
using Legal.Tokinet.OnlineShinsei.Shinsei;
using Legal.G2Bridge.G2ENV;
using Legal.UI.Util.MVVM;
using System.Windows.Data;
using System.Windows;
using System.IO;
using Legal.G2Bridge.LTokinetSubmit;
using Microsoft.Windows.Controls;
using Legal.UI.Util.PleaseWait;

namespace Legal.Tokinet.OnlineShinsei.UI
{
	public class OLShinseiSoushinVM : VMBase
	{
		private static Legal.Util.Logging.ILog Log = Legal.Util.Logging.Logger.GetLog(typeof(OLShinseiIchiranVM));

		private Window _window;

		public OLShinseiSoushinVM(IList list, Window window)
		{
			_window = window;
			SoushinList = new ListCollectionView(list);

			// 送信者ＩＤのコンボボックス
			var list2 = new List<string>(TokinetShinseiUserSafe.GetShinseisyaIDsALL().Where(x => !x.hidden).Select(x => x.id));
			list2.Insert(0, "（未選択）");
			SoushinsyaIDList = list2.ToArray();
			// With exactly one visible ID the list is [（未選択）, A], its count is 2, and A is
			// preselected. Otherwise the placeholder stays selected and sending is refused until
			// an ID is chosen.
			SoushinsyaID = SoushinsyaIDList[(SoushinsyaIDList.Count() == 2) ? 1 : 0];
		}

		public ListCollectionView SoushinList
		{
			get;
			private set;
		}

		public string[] SoushinsyaIDList { get; set; }
		public string SoushinsyaID { get; set; }
		public string SoushinsyaPW { get; set; }

		/// <summary>
		/// Returns true as soon as one unit in the view has Export set; items that are not units
		/// are skipped.
		/// </summary>
		public Boolean ExistExportAnken()
		{
			Boolean exists = false;
			foreach (Object obj in SoushinList)
			{
				OLShinseiUnit unit = obj as OLShinseiUnit;
				if (unit != null && unit.Export)
				{
					exists = true;
					break;
				}
			}
			return exists;
		}

		/// <summary>
		/// pw must be non-null whenever the list is non-empty. Units whose GetSubmitInf returns
		/// false are left out, yet the session file is still written and the service still run when
		/// none qualify.
		/// </summary>
		public static void ReRegistAnken(IList<OLShinseiUnit> list, PleaseWaitProgress pw)
		{
			if (list == null || list.Count <= 0) return;

			pw.Message = "再登録案件確認．．．";

			XElement root = new XElement("ReRegistAnkens");
			foreach (OLShinseiUnit unit in list)
			{
				pw.Status = unit.GetIDString();

				String UserId;
				String submitDate;	// 投稿日時 yyyyMMddHHmmss
				String serverType;
				if (unit.GetSubmitInf(out serverType, out UserId, out submitDate))
				{
					unit.GetShinseiBangoAndShokaiShinseiBango();
					var el = MakeAnkenXML(unit);
					el.Add(new XElement("sinseiBangou", unit.ShinseiBangou));
					el.Add(new XElement("saishuKoshinNichiji", submitDate));
					el.Add(new XElement("UserID", UserId));
					el.Add(new XElement("ServerType", serverType));
					root.Add(el);
				}
			}

			// 再登録
			String logDirectory;
			{
				String tempFolder = OLShinseiIchiranUtility.GetOLShinseiTempFolder();
				String dir = Path.Combine(tempFolder, "OLAnkenReRegistXML");
				Directory.CreateDirectory(dir);
				logDirectory = dir;

				// A GUID file name gives each run its own file. The Header carries ReRegistAnken=1
				// in place of the UserID and ServerType used by the send path.
				var fileName = Path.Combine(logDirectory, Guid.NewGuid().ToString("N") + ".xml");
				XElement xroot = new XElement("SubmitSession", new XElement("Header", new XElement("ReRegistAnken", "1")), root);
				xroot.Save(fileName);
				pw.Message = "処理状況一覧登録中．．．";
				pw.Status = string.Empty;

				string[] args = new string[] { "/SessionFile=\"" + fileName + "\"" };
				LglTopicsService.Instance.Run("RegistSoushinAnken", args);
			}
		}

		/// <summary>
		/// Every string field falls back to an empty string, so no element is built from null.
		/// TourokuBi is written as eight digits (yyyyMMdd), and the element order is fixed.
		/// </summary>
		private static XElement MakeAnkenXML(OLShinseiUnit unit)
		{
			return new XElement("Anken",
						new XElement("AnkenID", unit.GetIDString() ?? string.Empty),
						new XElement("TourokuBi", unit.TourokuBi.ToString("yyyyMMdd")),
						new XElement("ShinseiType", unit.ShinseiType.ToString()),
						new XElement("ShinseiBi", unit.ShinseiBi ?? string.Empty),
						new XElement("Nofusya", unit.Nofusya ?? string.Empty),
						new XElement("NofuGaku", unit.NofuGaku ?? string.Empty),
						new XElement("TempuSuu", unit.TempuCount.ToString()),
						new XElement("TempuList", unit.TempuList ?? string.Empty),
						new XElement("SyomeiSuu", unit.SignCount.ToString()),
						new XElement("AnkenFolder", unit.AnkenFolder ?? string.Empty),
						new XElement("Toukisyo", unit.Toukisyo ?? string.Empty),	// 登記所名
						new XElement("TokiShoCode", unit.ToukisyoCode ?? string.Empty),	// 登記官署コード
						new XElement("AnkenMei", unit.Kenmei ?? string.Empty),	// 件名
						new XElement("Kenrisya", unit.KanyosyaEx ?? string.Empty),	// 権利者
						new XElement("TetsudukiMei", unit.Tetsudukimei ?? string.Empty),	// 手続きの名称
						new XElement("TetsudukiID", unit.TetsudukiId ?? string.Empty),	// 手続きＩＤ
						new XElement("ShokaiShinseiBangou", unit.ShokaiShinseiBangou ?? string.Empty)	// 照会申請番号
						);
		}

		#region SoushinCmd

		/// <summary>
		/// コマンドバインドのためのインスタンス化
		/// </summary>
		ICommand _SoushinCmd = null;
		public ICommand SoushinCmd
		{
			get
			{
				if (_SoushinCmd == null)
					_SoushinCmd = new RelayCommand(OnSoushinCmd);
				return _SoushinCmd;
			}
		}

		private void OnSoushinCmd(object parameter)
		{
			// Index 0 is the placeholder, so this means no ID was chosen.
			if (SoushinsyaID == SoushinsyaIDList[0])
			{
				MessageBox.Show("申請者ＩＤを選択して下さい。");
				return;
			}
			if (MessageBox.Show("リストの並び順で送信します。よろしいですか", "確認", MessageBoxButton.YesNo) != MessageBoxResult.Yes)
			{
				MessageBox.Show("送信を中止しました", "送信中止");
				return;
			}

			// 登記申請案件一括送信
			bool succeeded = false;
			try
			{
				String tempFolder = OLShinseiIchiranUtility.GetOLShinseiTempFolder();
				String dir = Path.Combine(tempFolder, "OLAnkenSubmitXML");
				Directory.CreateDirectory(dir);
				var fileName = Path.Combine(dir, Guid.NewGuid().ToString("N") + ".xml");	// SubmitSession(申請) pattern
				XElement root = new XElement("Requests");
				// Enumerating the ListCollectionView follows its current sort and filter, which is
				// the order the confirmation message refers to. Items that are not OLShinseiUnit
				// are skipped.
				foreach (Object obj in SoushinList)
				{
					OLShinseiUnit unit = obj as OLShinseiUnit;
					if (unit != null)
					{
						unit.GetShinseiBangoAndShokaiShinseiBango();
						root.Add(new XElement("Request", new XAttribute("Type", "単件"), MakeAnkenXML(unit)));
					}
				}

				// Root
				XElement el = new XElement("SubmitSession",
					new XElement("Header",
						new XElement("UserID", SoushinsyaID ?? string.Empty),
						new XElement("ServerType", "申請")
						),
					root);

				el.Save(fileName);
				string[] args = new string[] { "/SessionFile=" + fileName };
				AnkenSubmitStartup startup = new AnkenSubmitStartup(args);
				// The Results read below are taken from this same session file after the run, so
				// the file must have gained a Results element. If it has not, the null access is
				// caught and its message is shown.
				startup.Startup(true);

				using (PleaseWaitProgress pw = new PleaseWaitProgress("通信処理"))
				{
					pw.Message = "送信案件確認中．．．";

					XDocument document = XDocument.Load(fileName);
					foreach (XElement result in document.Root.Element("Results").Elements("Result"))
					{
						// Each result is matched to a unit by ID. A match marks the unit as sent,
						// clears Export and stores it in the shared list, and any match sets
						// succeeded.
						String id = result.Element("AnkenID").Value ?? string.Empty;
						foreach (Object obj in SoushinList)
						{
							OLShinseiUnit unit = obj as OLShinseiUnit;
							if (unit != null && unit.GetIDString() == id)
							{
								unit.GetShinseiBangoAndShokaiShinseiBango();
								unit.SyoriStatus = OLShinseiSyoriStatus.Sousinzumi;
								unit.Export = false;
								OLShinseiIchiranUtility.Instance.Ctx.ShinseiList.SetOLShinseiUnit(unit);
								succeeded = true;
								break;
							}
						}
					}

					// Status-list registration runs only when at least one result matched, and it
					// uses the same session file.
					if (succeeded)
					{
						pw.Message = "処理状況一覧登録中．．．";
						string[] args2 = new string[] { "/SessionFile=" + "\"" + fileName + "\"" };
						LglTopicsService.Instance.Run("RegistSoushinAnken", args2);
					}
				}
			}
			catch (Exception ex)
			{
				Log.Write(ex);
				MessageBox.Show(ex.Message);
			}

			// Setting DialogResult closes the dialog with true. On an exception or when nothing
			// matched, the dialog stays open.
			if (succeeded)
			{
				MessageBox.Show("送信しました");
				_window.DialogResult = succeeded;
			}
		}
		#endregion

		/// <summary>
		/// コマンドバインドのためのインスタンス化
		/// </summary>
		ICommand _PreviewCmd = null;
		public ICommand PreviewCmd
		{
			get
			{
				if (_PreviewCmd == null)
					_PreviewCmd = new RelayCommand(OnPreviewCmd);
				return _PreviewCmd;
			}
		}

		// 親画面から呼び出し
		private void OnPreviewCmd(object parameter)
		{
			try
			{
				// Preview runs only when the command parameter is a DataGrid; anything else is
				// ignored. Exceptions are logged and shown.
				DataGrid dg = parameter as DataGrid;
				if (dg != null)
					OLShinseiIchiranVM.OnPreviewCmdExec(dg, null);
			}
			catch (Exception ex)
			{
				Log.Write(ex);
				MessageBox.Show(ex.Message);
			}
		}
	}
}
