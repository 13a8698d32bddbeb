using System.IO;
using System.Windows.Forms;
using Legal.G2Bridge.Tokinet.DataModel;
using Legal.G2Bridge.Tokinet.DataModel.DownloadResource;

namespace Legal.Tokinet.Model.Mihariban
{
	/// <summary>
	/// 見張り番の管理クラスです。法務省からの重要なお知らせ (ダウンロード済みのリソース) と
	/// 処理状況の見張りファイルを読み込み、処理状況一覧で選ばれた申請番号 (連携データ) をクリップボードに置きます。
	/// </summary>
	public class MiharibanManager
	{
		/// <summary>
		/// 法務省からの重要なお知らせ。ダウンロード済みのファイルが無いときは Feed が null です。
		/// </summary>
		public LegalNewsFeed JuyoOsirase { get; private set; }

		/// <summary>
		/// 処理状況の見張りファイルの内容
		/// </summary>
		public ShoriJokyoGuard ShoriJokyo { get; private set; }

		/// <summary>
		/// お知らせはローカルのリソースフォルダ (feed.xml の link が指すフォルダ) の notice.rdf から、
		/// 処理状況は見張りファイルから読み込みます。
		/// </summary>
		public void Load()
		{
			this.ShoriJokyo = ShoriJokyoGuard.CreateOrLoadIfExist();

			this.JuyoOsirase = new LegalNewsFeed();
			ResourceInfo info = ResourceInfo.Create(DownloadResourceType.MojNews);
			string folder = info.CurrentLocalResouceFolder;
			if (!string.IsNullOrEmpty(folder) && File.Exists(Path.Combine(folder, info.ShareFileName)))
			{
				this.JuyoOsirase.Load(Path.Combine(folder, info.ShareFileName));
			}
		}

		/// <summary>
		/// 連携データ (選ばれた申請の申請番号、一覧の順) をクリップボードに横方向 (タブ区切りの1行) で置きます。
		/// 選ばれた申請が無いときは何もしません。
		/// </summary>
		public static void SetConnectionData(string[] shinseiBangous)
		{
			if (shinseiBangous.Length > 0)
			{
				Clipboard.SetText(string.Join("\t", shinseiBangous));
			}
		}
	}
}
