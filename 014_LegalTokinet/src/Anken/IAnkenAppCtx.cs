using System;

namespace Legal.Tokinet.Anken
{
    /// <summary>
    /// 案件セッション（/SessionFile）を受けて動く、コマンドライン起動の処理
    /// </summary>
    public interface IAnkenAppCtx
    {
        /// <summary>
        /// トキオンセッション
        /// </summary>
        AnkenSession Session { get; set; }

        /// <summary>
        /// 処理を実行する
        /// </summary>
        void Run();

        /// <summary>
        /// 終了コード
        /// </summary>
        Int32 ExitCode { get; }
    }
}
