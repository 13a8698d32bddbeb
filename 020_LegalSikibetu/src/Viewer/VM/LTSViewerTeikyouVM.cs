/*
 * View model for the offer document viewer. Every getter reads the ISikibetuTeikyou it was given
 * at the moment it is called, and dates go through SikibetuUtil.DateStrToWareki. Which sections of
 * the window are visible depends on which fields are empty. ViewDocument builds a FlowDocument
 * from this view model once and caches it. The commands close the window, or print a newly built
 * document.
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
    /// 登記識別情報閲覧用の情報VM
    /// </summary>
    // ------------------------------------------------
    public class LTSViewerTeikyouVM : Legal.UI.Util.MVVM.VMBase
    {
        private Window _dlg;
        /// <summary>
        /// The context is not copied, so later changes to it show on the next getter call. No
        /// change notification is raised for them, though.
        /// </summary>
        private Legal.Sikibetu.Teikyou.Model.ISikibetuTeikyou _ctx; // 表示したい情報のコンテキスト

        private FlowDocument _ViewDocument;
        #region (Command)
        private Legal.UI.Util.MVVM.RelayCommand _CloseWindowCommand;
        private Legal.UI.Util.MVVM.RelayCommand _PrintoutCommand;
        #endregion

        #region プロパティー

        public LTSViewerTeikyouVM(Window dlg,Legal.Sikibetu.Teikyou.Model.ISikibetuTeikyou data)
        {
            _dlg = dlg;
            _ctx = data;
        }
        /// <summary>
        /// Fixed values: with this view model, the window shows only the offer section. The other
        /// two view models return other fixed patterns.
        /// </summary>
        public Visibility TeikyouVisibility { get { return System.Windows.Visibility.Visible; } }
        public Visibility TodokedeVisibility { get { return System.Windows.Visibility.Collapsed; } }
        public Visibility TokuteiFileVisibility { get { return System.Windows.Visibility.Collapsed; } }

        /// <summary>
        /// 物件種類
        /// </summary>
        public String BukkenSyubetu
        {
            get
            {
                return _ctx.BukkenSyubetu;
            }
        }
        /// <summary>
        /// 所在
        /// </summary>
        public String Syozai
        {
            get
            {
                return _ctx.Syozai;
            }
        }
        /// <summary>
        /// 地番
        /// </summary>
        public String Tiban
        {
            get
            {
                return _ctx.Tiban;
            }
        }
        /// <summary>
        /// 不動産番号
        /// </summary>
        public String HdoBangou
        {
            get
            {
                return _ctx.HdoBangou;
            }
        }
        /// <summary>
        /// 所在が存在するかどうか
        /// </summary>
        public Visibility SyozaiVisibility
        {
            get
            {
                // Shown only when Syozai has text.
                if (string.IsNullOrEmpty(_ctx.Syozai))
                {
                    return System.Windows.Visibility.Collapsed;
                }
                return System.Windows.Visibility.Visible;
            }
        }
        /// <summary>
        /// 不動産番号が存在するかどうか
        /// </summary>
        public Visibility HdoBangouVisibility
        {
            get
            {
                // Decided by Syozai: visible exactly when Syozai is empty, so exactly one of the
                // Syozai and HdoBangou rows is shown.
                if (string.IsNullOrEmpty(_ctx.Syozai))
                {
                    return System.Windows.Visibility.Visible;
                }
                return System.Windows.Visibility.Collapsed;
            }
        }
        /// <summary>
        /// 義務を負う申請人の住所
        /// </summary>
        public String GimusyaJuusyo
        {
            get
            {
                return _ctx.GimusyaJuusyo;
            }
        }
        /// <summary>
        /// 義務を負う申請人の氏名
        /// </summary>
        public String GimusyaSimei
        {
            get
            {
                return _ctx.GimusyaSimei;
            }
        }
        /// <summary>
        /// 登記申請の受付区分
        /// </summary>
        public String UketukeKubun
        {
            get
            {
                return _ctx.UketukeKubun;
            }
        }
        /// <summary>
        /// 登記申請の受付日
        /// </summary>
        public String UketukeDate
        {
            get
            {
                return SikibetuUtil.DateStrToWareki(_ctx.UketukeDate);
            }
        }
        /// <summary>
        /// 登記申請の受付番号
        /// </summary>
        public String UketukeBangouStr
        {
            get
            {
                // Builds "第" plus honban, then "-" plus edaban if present, then the doujuni symbol
                // appended directly, then "号". For example, honban "123", edaban "4" and an empty
                // doujuni give "第123-4号"; an empty honban still yields "第号".
                string tmptsuban = "第" + _ctx.UketukeHonban;
                if (string.IsNullOrEmpty(_ctx.UketukeEdaban) == false)
                {
                    tmptsuban = tmptsuban+"-" + _ctx.UketukeEdaban;
                }
                if (string.IsNullOrEmpty(_ctx.UketukeDoujuniHugou) == false)
                {
                    tmptsuban += _ctx.UketukeDoujuniHugou;
                }
                tmptsuban += "号";
                return tmptsuban;

            }
        }
        /// <summary>
        /// 順位番号
        /// </summary>

        public String JuniBangouStr
        {
            get
            {
                return _ctx.UketukeJuniBangou;
            }
        }

        /// <summary>
        /// 受付番号UI
        /// </summary>
        public Visibility UketukeVisibility
        { 
            get 
            {
                // This and JuniVisibility are complements driven by UketukeJuniBangou: a non-empty
                // value shows the juni row and hides the uketuke row.
                if (string.IsNullOrEmpty(_ctx.UketukeJuniBangou) == false)
                {
                    return System.Windows.Visibility.Collapsed;
                }
                return System.Windows.Visibility.Visible;
            }
        }
        /// <summary>
        /// 順位番号UI
        /// </summary>
        public Visibility JuniVisibility
        {
            get
            {
                if (string.IsNullOrEmpty(_ctx.UketukeJuniBangou) == false)
                {
                    return System.Windows.Visibility.Visible;
                }
                return System.Windows.Visibility.Collapsed;
            }
        }
        
        /// <summary>
        /// 目的
        /// </summary>
        public String Mokuteki
        {
            get
            {
                return _ctx.Mokuteki;
            }
        }
        /// <summary>
        /// 権利者の情報一式を纏めて表示
        /// </summary>
        public String KenrisyaSummaryStr
        {
            get
            {
                return _ctx.KenrisyaSummaryStr;
            }
        }
        /// <summary>
        /// 登記申請情報の作成日
        /// </summary>
        public String SakuseiDateStr
        {
            get
            {
                // Returns the stored text unchanged, while SakuseiDate below passes the same value
                // through DateStrToWareki.
                return _ctx.SakuseiDate;
            }
        }
        public String SakuseiDate
        {
            get
            {
                return SikibetuUtil.DateStrToWareki(_ctx.SakuseiDate);
            }
        }        

        /// <summary>
        /// 閲覧用ドキュメント
        /// </summary>
        public FlowDocument ViewDocument
        {
            get
            {
                // Built on first read and cached; later changes to the context do not rebuild it.
                if (_ViewDocument == null)
                {
                    var parser = new SikibetuPrintParser();
                     _ViewDocument = parser.CreateDocument(this);
                }
                return _ViewDocument;
            }
        }

        #endregion


        #region Command (worked)
        /// <summary>
        /// ウィンドウを閉じるCommand
        /// </summary>
        public ICommand CloseWindowCommand
        {
            get
            {
                if (_CloseWindowCommand == null)
                {
                    // Created once on first access, so bindings always receive the same command
                    // instance.
                    _CloseWindowCommand = new Legal.UI.Util.MVVM.RelayCommand(CloseWindowExecuted);
                }
                return _CloseWindowCommand;
            }
        }
        void CloseWindowExecuted(object sender)
        {
            // Closes the window passed to the constructor, which ends its ShowDialog call.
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
            // Prints a newly built document rather than the cached one. It then raises the
            // ViewDocument change notification; the getter still returns the cached instance.
            var parser = new SikibetuPrintParser();
            parser.Print(parser.CreateDocument(this));
            this.OnPropertyChanged("ViewDocument");
        }
        #endregion
    }
}
