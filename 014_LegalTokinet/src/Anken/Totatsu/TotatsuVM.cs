/*
 * Supplies the arrival-notice screen with a title, the arrival time and the notice file location.
 * Each is computed on every read from the request, the arrival record and the file path given to
 * the constructor. Nothing is cached, so Source checks the file again each time it is read.
 */
using System;
using System.IO;

using Legal.FENROBEX.Tokinet.DataModel;
using Legal.UI.Util.MVVM;
using Legal.Util;

namespace Legal.Tokinet.Anken.Totatsu
{
    /// <summary>
    /// 到達通知の参照画面のビューモデル。到達日時は追跡情報の到達情報から、通知は保存された通知ファイルから表示します。
    /// </summary>
    public class TotatsuVM : VMBase
    {
        private AnkenRequest _request;
        /// <summary>
        /// May be null when no notice has been fetched, so TotatsuNichiji checks it before reading
        /// the time.
        /// </summary>
        private ShinseiAnkenTotatsuJoho _totatsu;
        private string _tsuchiFullPath;

        public TotatsuVM(AnkenRequest request, ShinseiAnkenTotatsuJoho totatsu, string tsuchiFullPath)
        {
            _request = request;
            _totatsu = totatsu;
            _tsuchiFullPath = tsuchiFullPath;
        }

        public string Title
        {
            get { return "到達通知（" + _request.AnkenMei + "）"; }
        }

        /// <summary>
        /// 到達日時（和暦）。到達情報がなければ「到達通知は未取得です」
        /// </summary>
        public string TotatsuNichiji
        {
            get
            {
                if (_totatsu == null)
                {
                    return "到達通知は未取得です";
                }
                return DateTimeUtility.GetWarekiDateTimeString(_totatsu.TotatsuNichiji);
            }
        }

        /// <summary>
        /// 通知ファイルの URI（ファイルがなければ null）
        /// </summary>
        public Uri Source
        {
            get
            {
                // A null or empty path and a file that no longer exists both yield null, so the
                // view gets no URI rather than one pointing nowhere.
                if (string.IsNullOrEmpty(_tsuchiFullPath) || !File.Exists(_tsuchiFullPath))
                {
                    return null;
                }
                return new Uri(_tsuchiFullPath);
            }
        }
    }
}
