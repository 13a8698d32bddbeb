/*
 * Builds the watch window from a manager that has already been loaded. It sets the title, loads
 * the display options and gives each of the three views its own view model, so the news, status
 * list and site info panels bind to separate data.
 */
using System.Windows;
using Legal.G2Bridge.G2ENV;
using Legal.G2Bridge.Tokinet.DataModel;
using Legal.G2Bridge.Tokinet.DataModel.DownloadResource;
using Legal.G2Bridge.Tokinet.DataModel.Mihariban;
using Legal.Tokinet.Mihariban.MojNews.View;
using Legal.Tokinet.Mihariban.SiteInfo.View;
using Legal.Tokinet.Mihariban.Syorijokyo.View;
using Legal.Tokinet.Model.Mihariban;

namespace Legal.Tokinet.Mihariban
{
  /// <summary>
  /// 見張り番のウィンドウ: 法務省からの重要なお知らせ、処理状況の変化の一覧、サイト情報。
  /// タイトルは「&lt;AppName&gt;見張り番」です (MiharibanFinder はこの語で見張り番のウィンドウを探します)。
  /// </summary>
  public partial class MiharibanWindow : Window
  {
    /// <summary>
    /// 読み込み済みの manager から各ビューの ViewModel を作ります。前回の確認日時より後に確認された処理状況が新着です。
    /// </summary>
    public MiharibanWindow(MiharibanManager manager)
    {
      InitializeComponent();
      this.Title = LglTopicsService.Instance.AppName + "見張り番";

      // A fresh options object is created and loaded for every window and is handed only to the
      // status list view model.
      MiharibanOption option = new MiharibanOption();
      option.Load();

      news.DataContext = new MojNewsVM(manager);
      // The manager must have been loaded first: before Load, ShoriJokyo is null and reading
      // KakuninNichiji here would throw.
      syorijokyo.DataContext = new SyorijokyoListVM(manager.ShoriJokyo, manager.ShoriJokyo.KakuninNichiji, option);
      // Each site feed comes from the local copy of its downloaded resource, with one ResourceInfo
      // created per resource type.
      resource.DataContext = new SiteInfoVM
      {
        Fudosan = ResourceInfo.Create(DownloadResourceType.SiteFudosan).LocalFeed,
        Shogyo = ResourceInfo.Create(DownloadResourceType.SiteShogyo).LocalFeed,
        Chizu = ResourceInfo.Create(DownloadResourceType.SiteChizu).LocalFeed,
        Zumen = ResourceInfo.Create(DownloadResourceType.SiteZumen).LocalFeed,
        ShogyoOtsugo = ResourceInfo.Create(DownloadResourceType.SiteShogyoOtsugo).LocalFeed,
      };
    }
  }
}
