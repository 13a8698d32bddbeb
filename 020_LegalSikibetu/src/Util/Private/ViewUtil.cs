/*
 * Works out which of three document kinds a received file is and opens a modal viewer for it. The
 * kind comes first from a word in the lowercased path and, failing that, from element names inside
 * the XML. View maps kinds 0, 1 and 2 to a loader and a matching view model, and shows each in a
 * new SikibetuViewer window.
 */
using System;
using System.Xml;
using System.Windows;

namespace Legal.Sikibetu.Util.Private
{
    /// <summary>
    /// 登記識別情報のビューUtility
    /// </summary>
    class ViewUtil
    {
        static ViewUtil _Instatnce = null;
        /// <summary>
        /// シングルトン実装
        /// </summary>
        public static ViewUtil Instance
        {
            get
            {
                // Created on first access; the class keeps no state besides this field.
                if (_Instatnce == null)
                {
                    _Instatnce = new ViewUtil();
                }
                return _Instatnce;
            }
        }
        /// <summary>
        /// 受領した登記識別情報ファイルの種別を判断する
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns>-1;判断不可、0;提供情報、1;要求情報、2;権利特定情報</returns>
        public long SikibetuViewKind(string filepath)
        {
            var retval = -1L;

            // Lowercasing makes the word checks case-insensitive. Because of the order,
            // "offerform" wins when a path holds several of the words. A null path throws here.
            var f = filepath.ToLower();
            if (f.Contains("offerform"))
            {
                retval = 0;
            }
            else if (f.Contains("claimform"))
            {
                retval = 1;
            }
            else if (f.Contains("rightspecific"))
            {
                retval = 2;
            }
            else
            {
                // Reached only when the path holds none of the three words, so the file itself is
                // opened and parsed.
                retval = KakuninInXML(filepath);
            }
            return retval;
        }
        /// <summary>
        /// 中身を見て判断する
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        private long KakuninInXML(string filepath)
        {
            var retval = -1L;
            try
            {
                var doc = new XmlDocument();
                // With no resolver, the load does not fetch external resources such as a DTD.
                doc.XmlResolver = null;
                doc.Load(filepath);
                // Searches the whole document for these tag names, so a match anywhere counts, and
                // the first match in this order decides the kind.
                if (0 < doc.GetElementsByTagName("識別情報提供情報").Count)
                {
                    retval = 0;
                }
                else if (0 < doc.GetElementsByTagName("識別情報要求情報").Count)
                {
                    retval = 1;
                }
                else if (0 < doc.GetElementsByTagName("権利者特定情報").Count)
                {
                    retval = 2;
                }
            }
            catch
            {
                // A file that cannot be read or parsed gives -1, the same as a file with none of
                // the tags.
                retval = -1;
            }
            return retval;
        }
        /// <summary>
        /// ビューワーを表示する
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        public long View(string filepath)
        {
            var retval = -1L;
            var filetype = SikibetuViewKind(filepath);
            // Only -1 can fail this check. In that case nothing is opened and -1 is returned;
            // otherwise a viewer is shown and 0 is returned.
            if (filetype < 0 || 2 < filetype)
            {
                return retval;
            }
            switch ((int)filetype)
            {
                case 0:
                    TeikyouView(filepath);
                    retval = 0;
                    break;
                case 1:
                    TodokedeView(filepath);
                    retval = 0;
                    break;
                case 2:
                    TokuteiFileView(filepath);
                    retval=0;
                    break;
                default:
                    break;
            }
            return retval;
        }
        /// <summary>
        /// 識別情報提供書のビューワーを表示する
        /// </summary>
        /// <param name="filepath"></param>
        private void TeikyouView(string filepath)
        {
            // The offer kind is loaded through SikibetuTeikyouValue.Load, while the other two
            // kinds use the SikibetuUtil loaders directly.
            var data = new Legal.Sikibetu.Teikyou.Model.SikibetuTeikyouValue();
            data.Load(filepath);   // 載せる物
            var dlg = new Legal.Sikibetu.Viewer.UI.SikibetuViewer();
            var viewer = new Legal.Sikibetu.Viewer.VM.LTSViewerTeikyouVM(dlg, data); // 閲覧用に値を作り直す
            // The view model is set as DataContext before showing, so the window's bindings
            // resolve against it.
            dlg.DataContext = viewer;
            // ShowDialog blocks until the window closes, so View returns only after the user
            // closes the viewer.
            dlg.ShowDialog();
        }
        /// <summary>
        /// 権利者のビューワーを表示する
        /// </summary>
        /// <param name="filepath"></param>
        private void TodokedeView(string filepath)
        {
            var data = SikibetuUtil.LoadClaimform(filepath);
            var dlg = new Legal.Sikibetu.Viewer.UI.SikibetuViewer();
            var viewer = new Legal.Sikibetu.Viewer.VM.LTSViewerTodokedeVM(dlg, data); // 閲覧用に値を作り直す
            dlg.DataContext = viewer;
            dlg.ShowDialog();
        }
        /// <summary>
        /// 特定ファイルのビューワーを表示する
        /// </summary>
        /// <param name="filepath"></param>
        private void TokuteiFileView(string filepath)
        {
            var data = SikibetuUtil.LoadRightspecific(filepath);
            var dlg = new Legal.Sikibetu.Viewer.UI.SikibetuViewer();
            var viewer = new Legal.Sikibetu.Viewer.VM.LTSViewerTokuteiFileVM(dlg, data); // 閲覧用に値を作り直す
            dlg.DataContext = viewer;
            dlg.ShowDialog();
        }
    }
}
