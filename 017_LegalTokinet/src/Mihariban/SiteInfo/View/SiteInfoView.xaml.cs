using System.Windows;
using System.Windows.Controls;
using Legal.G2Bridge.Tokinet.DataModel.DownloadResource;

namespace Legal.Tokinet.Mihariban.SiteInfo.View
{
    /// <summary>
    /// サイト情報ビューモデル
    /// </summary>
    public class SiteInfoVM
    {
        /// <summary>
        /// 不動産登記ページフィード
        /// </summary>
        public ResourceFeed Fudosan { get; set; }

        /// <summary>
        /// 商業登記ページフィード
        /// </summary>
        public ResourceFeed Shogyo { get; set; }

        /// <summary>
        /// 地図送信ページフィード
        /// </summary>
        public ResourceFeed Chizu { get; set; }

        /// <summary>
        /// 図面送信ページフィード
        /// </summary>
        public ResourceFeed Zumen { get; set; }

        /// <summary>
        /// 商業登記(乙号公示)ページフィード 
        /// </summary>
        public ResourceFeed ShogyoOtsugo { get; set; }
    }

    /// <summary>
    /// サイト情報UI
    /// </summary>
    public partial class SiteInfoView : UserControl
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public SiteInfoView()
        {
            // SiteInfoVM raises no change events, so feeds assigned after the view binds are not
            // shown.
            InitializeComponent();
        }
    }
}
