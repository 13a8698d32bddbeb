/*
 * View model for the claim document viewer. Its getters read a TSJTodokedeData directly, and with
 * it the shared window shows only the claim section. ViewDocument and the print command both hand
 * this view model itself to SikibetuPrintParser. It has no base class and raises no property
 * change notifications.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Documents;
using Legal.Sikibetu.Util.Private;
namespace Legal.Sikibetu.Viewer.VM
{
    // ------------------------------------------------
    /// <summary>
    /// 登記識別情報閲覧用の権利者情報VM
    /// </summary>
    // ------------------------------------------------
    public class LTSViewerTodokedeVM
    {
        private Window _dlg;
        private Legal.Sikibetu.Kenrisya.Model.TSJTodokedeData _ctx;

        private System.Windows.Documents.FlowDocument _ViewDocument;

        #region (Command)
        private Legal.UI.Util.MVVM.RelayCommand _CloseWindowCommand;
        private Legal.UI.Util.MVVM.RelayCommand _PrintoutCommand;
        #endregion

        #region プロパティー

        public LTSViewerTodokedeVM(Window dlg, Legal.Sikibetu.Kenrisya.Model.TSJTodokedeData data)
        {
            _dlg = dlg;
            _ctx = data;
        }
        public Visibility TeikyouVisibility { get { return System.Windows.Visibility.Collapsed; } }
        public Visibility TodokedeVisibility { get { return System.Windows.Visibility.Visible; } }
        public Visibility TokuteiFileVisibility { get { return System.Windows.Visibility.Collapsed; } }

        /// <summary>
        /// データの作成日
        /// </summary>
        public String SakuseiDate
        {
            get
            {
                // The date shown is ExtCreateDate of the loaded data, passed through
                // DateStrToWareki.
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
                return _ctx.KeinrisyaJuusyo;
            }
        }
        /// <summary>
        /// 公開鍵
        /// </summary>
        public String PublicKeyStr
        {
            get
            {
                // Reports only whether a public key is present, as fixed text, never the key
                // itself. A null or empty key gives an empty string.
                if (string.IsNullOrEmpty(_ctx.PublicKey) == false)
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
                // Built once on first read and cached for the life of the view model.
                if (_ViewDocument == null)
                {
                    var parser = new SikibetuPrintParser();
                    _ViewDocument = parser.CreateDocument(this);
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
                if (_CloseWindowCommand == null)
                {
                    _CloseWindowCommand = new Legal.UI.Util.MVVM.RelayCommand(CloseWindowExecuted);
                }
                return _CloseWindowCommand;
            }
        }
        /// <summary>
        /// CloseWindowCommandの実行
        /// </summary>
        /// <param name="sender"></param>
        void CloseWindowExecuted(object sender)
        {
            // Closes the dialog given to the constructor, which ends the ShowDialog call that
            // opened it.
            _dlg.Close();
        }
        /// <summary>
        /// PrintoutCommandを生成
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
        /// <summary>
        /// PrintoutCommandの実行
        /// </summary>
        /// <param name="sender"></param>
        void PrintoutExecuted(object sender)
        {
            var parser = new SikibetuPrintParser();
            // Passes this view model to Print, whereas the offer view model prints a built
            // FlowDocument. The cached ViewDocument is not touched.
            parser.Print(this);
        }
        #endregion
    }
}
