using System.Windows;
using Legal.ToukiJouhouService.DataModel;

namespace Legal.TJSNavigator
{
    /// <summary>
    /// 登記情報ナビゲータの実行コンテキストの基底：TJSNavigatorApp.Init が起動引数から作り、起動側が MainWindow を表示します。
    /// </summary>
    public abstract class TJSNavigatorAppCtx
    {
        /// <summary>
        /// 表示するウィンドウ（初めて参照したときに作ります）
        /// </summary>
        public abstract Window MainWindow { get; }

        public TJSNaviAppMode AppMode { get; set; }

        /// <summary>
        /// 請求セッションのフォルダ
        /// </summary>
        public TJSSeikyuuSessionFolder SessionFolder { get; set; }

        /// <summary>
        /// 新規の物件の取得後に物件の所在を調べる（/bukkensearch=0 で調べない）
        /// </summary>
        public bool RunMojNavi { get; set; }
    }
}
