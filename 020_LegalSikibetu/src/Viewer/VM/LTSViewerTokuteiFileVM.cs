/*
 * View model for the read-only viewer of a 権利者特定情報 file. It wraps one TSJTokuteiFileData and
 * exposes display strings read from it on each access. Fixed visibility values select only the
 * 権利者特定情報 section. It also offers a view document and close and print commands, all created on
 * first use and then reused.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Documents;
using Legal.Sikibetu.Util.Private;
namespace Legal.Sikibetu.Viewer.VM
{
    // ------------------------------------------------
    /// <summary>
    /// 登記識別情報閲覧用の権利者特定情報VM
    /// </summary>
    // ------------------------------------------------
    public class LTSViewerTokuteiFileVM
    {
        /// <summary>
        /// The window that CloseWindowCommand closes.
        /// </summary>
        private Window _dlg;
        private Legal.Sikibetu.Kenrisya.Model.TSJTokuteiFileData _ctx;

        private FlowDocument _ViewDocument;

        #region (Command)
        private Legal.UI.Util.MVVM.RelayCommand _CloseWindowCommand;
        private Legal.UI.Util.MVVM.RelayCommand _PrintoutCommand;
        #endregion

        #region プロパティー

        /// <summary>
        /// Both arguments are stored as given; the properties below read from data on each call.
        /// </summary>
        public LTSViewerTokuteiFileVM(Window dlg, Legal.Sikibetu.Kenrisya.Model.TSJTokuteiFileData data)
        {
            _dlg = dlg;
            _ctx = data;
        }
        /// <summary>
        /// Fixed values: this view model always selects the 権利者特定情報 layout and never the other two.
        /// </summary>
        public Visibility TeikyouVisibility { get { return System.Windows.Visibility.Collapsed; } }
        public Visibility TodokedeVisibility { get { return System.Windows.Visibility.Collapsed; } }
        public Visibility TokuteiFileVisibility { get { return System.Windows.Visibility.Visible; } }

        /// <summary>
        /// データの作成日
        /// </summary>
        public String SakuseiDate
        {
            get
            {
                // ExtCreateDate holds yyyyMMddHHmmss and only its date part is used:
                // 20200301123456 shows as 令和2年3月1日, and an empty or bad value shows empty.
                return SikibetuUtil.DateStrToWareki(_ctx.ExtCreateDate);
            }
        }
        /// <summary>
        /// 権利者の氏名
        /// </summary>
        public String KenrisyaSimei
        {
            get
            {
                return _ctx.KenrisyaSimei;
            }
        }
        /// <summary>
        /// 権利者の住所
        /// </summary>
        public String KenrisyaJuusyo
        {
            get
            {
                return _ctx.KenrisyaJuusyo;
            }
        }
        /// <summary>
        /// 権利者識別（公開鍵）。鍵そのものは表示しません。
        /// </summary>
        public String PublicKeyStr
        {
            get
            {
                // Any non-empty value shows the same fixed text, and null or empty shows nothing.
                if (string.IsNullOrEmpty(_ctx.KenrisyaSikibetu) == false)
                {
                    return "設定されています";
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// 閲覧用ドキュメント
        /// </summary>
        public FlowDocument ViewDocument
        {
            get
            {
                // Built on first access and then cached, so later changes to the data don't appear
                // in it.
                if (_ViewDocument == null)
                {
                    _ViewDocument = new SikibetuPrintParser().CreateDocument(this);
                }
                return _ViewDocument;
            }
        }
        #endregion

        #region (Command)
        /// <summary>
        /// ウィンドウを閉じるCommand
        /// </summary>
        public ICommand CloseWindowCommand
        {
            get
            {
                // Created once and reused, so bindings always get the same command object.
                if (_CloseWindowCommand == null)
                {
                    _CloseWindowCommand = new Legal.UI.Util.MVVM.RelayCommand(CloseWindowExecuted);
                }
                return _CloseWindowCommand;
            }
        }
        void CloseWindowExecuted(object sender)
        {
            _dlg.Close();
        }
        /// <summary>
        /// 印刷Command
        /// </summary>
        public ICommand PrintoutCommand
        {
            get
            {
                if (_PrintoutCommand == null)
                {
                    _PrintoutCommand = new Legal.UI.Util.MVVM.RelayCommand(PrintoutExecuted);
                }
                return _PrintoutCommand;
            }
        }
        void PrintoutExecuted(object sender)
        {
            // Printing uses a newly built document instead of ViewDocument, so the page size and
            // margins set by Print don't change the document on screen.
            var parser = new SikibetuPrintParser();
            parser.Print(parser.CreateDocument(this));
        }
        #endregion
    }
}
