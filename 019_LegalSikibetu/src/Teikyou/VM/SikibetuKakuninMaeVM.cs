/*
 * View models for the first half (前半) of the 識別番号確認シート. The outer class holds the dialog window, a
 * close command and fixed visibility values. It wraps the given TSJTeikyouBukkenVM in an editable
 * SikibetuKakuninDataVM exposed as MotoVM. The nested class keeps no input of its own: its four
 * TSJ properties read and write SikibetuInput1 to SikibetuInput4 on the shared view model, so
 * edits land there directly. Each write also refreshes Yomi.
 */
using System;
using System.Windows;
using System.Windows.Input;

using Legal.UI.Util.MVVM;

using Legal.Sikibetu.Util.Private;
using Legal.Sikibetu.Teikyou.Model;

namespace Legal.Sikibetu.Teikyou.VM
{
    /// <summary>
    /// 識別番号確認シートの前半
    /// </summary>
    public class SikibetuKakuninMaeVM : VMBase
    {
        // ウィンドウ
        private Window _MyWindow;

        // ビューモデルの取得
        private TSJTeikyouBukkenVM _moto;

        // 識別担保情報
        private SikibetuKakuninDataVM _MotoVM;

        ///////////////////////////////////////////////////////////////////////////////////////////
        #region コンストラクタ

        public SikibetuKakuninMaeVM(Window dlg, TSJTeikyouBukkenVM moto)
        {
            _MyWindow = dlg;

            // ビューモデルの取得
            _moto = moto;

            // IDペアのビューモデル
            _MotoVM = new SikibetuKakuninDataVM(moto, true);
        }
        #endregion

        ///////////////////////////////////////////////////////////////////////////////////////////
        #region パブリックプロパティ

        // 作成前と、作成済みの表示切替
        public Visibility maeVisibility { get { return (Visibility.Visible); } }
        /// <summary>
        /// These values are fixed, so this view model always shows the 作成前 area and hides the 作成済み
        /// one.
        /// </summary>
        public Visibility zumiVisibility { get { return (Visibility.Collapsed); } }

        // 識別担保情報
        public SikibetuKakuninDataVM MotoVM { get { return _MotoVM; } set { _MotoVM = value; } }
        #endregion

        #region コマンド定義

        // ウィンドウを閉じるコマンド
        public ICommand CloseWindowCommand
        {
            get
            {
                if (_CloseWindowCommand == null)
                    _CloseWindowCommand = new RelayCommand(new Action<object>(CloseWindowExecuted));
                return _CloseWindowCommand;
            }
        }
        private RelayCommand _CloseWindowCommand;
        private void CloseWindowExecuted(object sender)
        {
            // Does nothing when the view model was constructed with a null window.
            if (_MyWindow == null)
                return;
            _MyWindow.Close();
        }
        #endregion

        // 識別番号確認シートの前半情報
        public class SikibetuKakuninDataVM : VMBase
        {
            // 親のビューモデル
            private TSJTeikyouBukkenVM _moto;

            // 書込み可能かどうか
            private bool _IsEditable;

            /// <summary>
            /// The editable flag is only stored and exposed through IsEditable; the TSJ setters do
            /// not check it.
            /// </summary>
            public SikibetuKakuninDataVM(TSJTeikyouBukkenVM moto, bool editable)
            {
                _moto = moto;

                _IsEditable = editable;
            }

            // 入力可能か?
            public bool IsEditable { get { return _IsEditable; } }

            // 識別番号の入力
            public string TSJ_1
            {
                get { return _moto.SikibetuInput1; }
                set
                {
                    // Yomi is notified along with each input because its value is built from all
                    // four inputs.
                    _moto.SikibetuInput1 = value;

                    OnPropertyChanged("Yomi");
                    OnPropertyChanged("TSJ_1");
                }
            }
            public string TSJ_2
            {
                get { return _moto.SikibetuInput2; }
                set
                {
                    _moto.SikibetuInput2 = value;

                    OnPropertyChanged("Yomi");
                    OnPropertyChanged("TSJ_2");
                }
            }
            public string TSJ_3
            {
                get { return _moto.SikibetuInput3; }
                set
                {
                    _moto.SikibetuInput3 = value;

                    OnPropertyChanged("Yomi");
                    OnPropertyChanged("TSJ_3");
                }
            }
            public string TSJ_4
            {
                get { return _moto.SikibetuInput4; }
                set
                {
                    _moto.SikibetuInput4 = value;

                    OnPropertyChanged("TSJ_4");
                    OnPropertyChanged("Yomi");
                }
            }

            // ふりがな
            public string Yomi
            {
                get
                {
                    // String concatenation treats null as empty, so Yomi is empty only when all
                    // four inputs are null or empty. Otherwise each input goes through
                    // StrUtil.Yomi and the four results are joined with " / ", so all four slots
                    // appear even when some are blank.
                    if (String.IsNullOrEmpty(TSJ_1 + TSJ_2 + TSJ_3 + TSJ_4))
                        return String.Empty;
                    return StrUtil.Yomi(TSJ_1) + " / " + StrUtil.Yomi(TSJ_2) + " / " + StrUtil.Yomi(TSJ_3) + " / " + StrUtil.Yomi(TSJ_4);
                }
            }
        }
    }
}
