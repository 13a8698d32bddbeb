/*
 * Turns a delegate into a window-less context: DoExec calls it and stores its result as the exit
 * code, which reads -1 until DoExec has run.
 */
using System;
using System.Windows;

namespace Legal.Sikibetu
{
    /// <summary>
    /// 画面を持たない処理（閲覧・送信データ作成・取込み）のコンテキスト。DoExec で処理を実行し、その結果を ReturnValue にします。
    /// </summary>
    public class LTSikibetuExecAppCtx : LTSikibetuAppCtx
    {
        private readonly Func<long> _exec;

        /// <summary>
        /// exec は処理を実行し、その結果（終了コード）を返します。
        /// </summary>
        public LTSikibetuExecAppCtx(Func<long> exec)
        {
            _exec = exec;
        }

        public override Window MainWindow { get { return null; } }

        public override long ReturnValue { get { return _ReturnValue; } }
        private long _ReturnValue = -1;

        public override string SessionPath { get; set; }

        public override void DoExec()
        {
            // Each DoExec call runs the delegate again and overwrites the previous result.
            _ReturnValue = _exec();
        }
    }
}
