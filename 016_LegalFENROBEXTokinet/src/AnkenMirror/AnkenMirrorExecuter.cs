/*
 * Copies a case folder into a per-case folder under the user's temp directory, and is reached
 * through the single shared Instance. The same id always maps to the same mirror folder, so
 * repeated calls for one case target one location.
 */
using System;
using System.IO;
using Legal.Util.IO;

namespace Legal.FENROBEX.Tokinet.AnkenMirror
{
    /// <summary>
    /// 案件フォルダのバックアップ（ミラー）を取ります。
    /// ミラーは一時フォルダの Legal\AnkenMirror\&lt;ID&gt; に、案件フォルダの内容を上書きコピーして作ります。
    /// </summary>
    public class AnkenMirrorExecuter
    {
        private static readonly AnkenMirrorExecuter _instance = new AnkenMirrorExecuter();

        private AnkenMirrorExecuter()
        {
        }

        /// <summary>
        /// インスタンス取得
        /// </summary>
        public static AnkenMirrorExecuter Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// ミラーのフォルダ
        /// </summary>
        private string GetMirrorFolder(Guid id)
        {
            // Format "N" writes the Guid as 32 hex digits with no hyphens or braces, giving one
            // folder name per id.
            return Path.Combine(Path.GetTempPath(), @"Legal\AnkenMirror\" + id.ToString("N"));
        }

        /// <summary>
        /// 案件フォルダのミラーを取ります。
        /// </summary>
        public void DoAnkenMirror(Guid id, string ankenDir)
        {
            IOUtils.CopyDirectory(ankenDir, GetMirrorFolder(id));
        }
    }
}
