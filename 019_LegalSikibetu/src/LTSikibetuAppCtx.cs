using System.Windows;

namespace Legal.Sikibetu
{
    /// <summary>
    /// 識別情報アプリケーションのコンテキスト（処理ごとの基底クラス）。
    /// MainWindow が null でなければ画面を表示し、null ならば DoExec を実行して ReturnValue を終了コードにします。
    /// </summary>
    public abstract class LTSikibetuAppCtx
    {
        /// <summary>
        /// メイン画面（画面を持たない処理は null）
        /// </summary>
        public abstract Window MainWindow { get; }

        /// <summary>
        /// 処理結果（終了コード）
        /// </summary>
        public abstract long ReturnValue { get; }

        /// <summary>
        /// セッションフォルダのパス。MainWindow を読む前に設定します。
        /// </summary>
        public abstract string SessionPath { get; set; }

        /// <summary>
        /// 画面を持たない処理の実行
        /// </summary>
        public abstract void DoExec();
    }
}
