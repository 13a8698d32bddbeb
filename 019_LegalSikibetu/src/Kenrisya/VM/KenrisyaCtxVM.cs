/*
 * Drives a dialog that takes an address and a name, a passphrase typed twice, then creates a key
 * pair and writes the output. The address and name read and write straight through to the request
 * context passed to the constructor, and that context also validates, executes and records the
 * finished step. The steps must run in order. Creating the key clears the editable flags, and both
 * output commands refuse to run while the create button is still editable. The window reference is
 * used only to close the dialog.
 */
using System;
using System.Windows.Input;
using System.Windows;

using Legal.UI.Util.MVVM;
using Legal.Sikibetu.Kenrisya.Model;
using Legal.Util;

namespace Legal.Sikibetu.Kenrisya.VM
{
    /// <summary>
    /// 権利者の出力画面
    /// </summary>
    public class KenrisyaCtxVM : VMBase
    {
        /// <summary>
        /// Closed by the cancel command and, on success, by both output commands; when it is null
        /// they simply skip closing.
        /// </summary>
        private Window _AppWindow = null;           //  画面制御用

        /// <summary>
        /// The address and name properties and key creation use this without a null check, so it
        /// must be supplied; the two output commands check it and, when it is null, only close the
        /// window.
        /// </summary>
        private TSJKenrisyaRequestCtx _ctx = null;  //  申請メイン

        
        public KenrisyaCtxVM(Window dlg, TSJKenrisyaRequestCtx ctx)
        {
            this._AppWindow = dlg;
            this._ctx = ctx;

            this.Init();

        }

        /// <summary>
        /// Sets the state text shown before any key exists; CreateKeyPairExecuted replaces it and
        /// is the only place that raises its change.
        /// </summary>
        private void Init()
        {
            //  状態表示
            this._State = "未生成";
        }


        #region 権利者入力項目

        /// <summary>
        /// 権利者の住所
        /// </summary>
        public string KenrisyaJuusyo
        {
            get
            {
                // No PropertyChanged is raised in either accessor, so the value is held only in
                // the context.
                return this._ctx.KenrisyaJuusyo;
            }
            set
            {
                this._ctx.KenrisyaJuusyo = value;
            }
        }

        /// <summary>
        /// 権利者氏名
        /// </summary>
        public string KenrisyaSimei
        {
            get
            {
                return this._ctx.KenrisyaSimei;
            }
            set
            {
                this._ctx.KenrisyaSimei = value;
            }
        }
        #endregion //  権利者入力項目

        /// <summary>
        /// 鍵作成 状態
        /// </summary>
        private string _State = string.Empty;
        /// <summary>
        /// Read-only for the view; its backing field changes only in CreateKeyPairExecuted.
        /// </summary>
        public string State 
        {
            get
            {
                return this._State;
            }
        }

        /// <summary>
        /// 暗号化鍵作成 パスフレーズ入力 表示状態
        /// </summary>
        private bool _IsEditablePassPhrase = true;
        /// <summary>
        /// Starts true and becomes false once a key is generated; nothing in this class sets it
        /// back to true.
        /// </summary>
        public bool IsEditablePassPhrase
        {
            get
            {
                return this._IsEditablePassPhrase;
            }
        }

        /// <summary>
        /// 鍵作成可能
        /// </summary>
        public bool IsCreateKey
        {
            // Recomputed on every read; both passphrase setters raise this property's change, so
            // bound controls re-evaluate as each character is typed.
            get
            {
                return CheckPassphrase();
            }
        }

        /// <summary>
        /// パスフレーズ入力1
        /// </summary>
        private string _InputStr1 = string.Empty;
        public string InputStr1 
        {
            get
            {
                return this._InputStr1;
            }
            set
            {
                this._InputStr1 = value;
                // Raises IsCreateKey rather than InputStr1 itself, because the new value comes
                // from the view.
                OnPropertyChanged("IsCreateKey");
            }
        }

        /// <summary>
        /// パスフレーズ入力2
        /// </summary>
        private string _InputStr2 = string.Empty;
        public string InputStr2
        {
            get
            {
                return this._InputStr2;
            }
            set
            {
                this._InputStr2 = value;
                OnPropertyChanged("IsCreateKey");
            }
        }
        /// <summary>
        /// パスフレーズチェック
        /// </summary>
        private bool CheckPassphrase()
        {
            // The passphrase is valid only if both entries are non-empty, both are exactly 8
            // characters and both are equal.
            if (string.IsNullOrEmpty(this._InputStr1) || string.IsNullOrEmpty(this._InputStr2))
            {
                return false;
            }
            // Length check, for example "abc12345" passes and "abc1234" fails.
            if (this._InputStr1.Length != 8 || this._InputStr2.Length != 8)
            {
                return false;
            }
            // string.Compare returns 0 when the two entries are equal, for example "abcd1234" and
            // "abcd1234" give true, while "abcd1234" and "abcd1235" give false.
            if (string.Compare(this._InputStr1, this._InputStr2) == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 鍵作成 表示状態
        /// </summary>
        private bool _IsEditableCreateKP = true;
        /// <summary>
        /// True means no key has been generated yet; the two output commands use it as their guard.
        /// </summary>
        public bool IsEditableCreateKP
        {
            get
            {
                return this._IsEditableCreateKP;
            }
        }

        #region コマンドラインメソッド群
        private RelayCommand _CancelCloseCommand = null;

        public ICommand CancelCloseCommand
        {
            get
            {
                // Created on first read and cached, so every binding gets the same command
                // instance.
                if (this._CancelCloseCommand == null)
                {
                    this._CancelCloseCommand = new RelayCommand(new Action<object>(this.CancelCloseExecuted));
                }
                return this._CancelCloseCommand;
            }
        }

        /// <summary>
        /// Closes without validating or writing anything.
        /// </summary>
        private void CancelCloseExecuted(object sender)
        {
            if (this._AppWindow != null)
            {
                this._AppWindow.Close();
            }
        }
        #endregion

        #region コマンドラインメソッド群
        private RelayCommand _SakuseiCloseCommand = null;

        public ICommand SakuseiCloseCommand
        {
            get
            {
                if (this._SakuseiCloseCommand == null)
                {
                    this._SakuseiCloseCommand = new RelayCommand(new Action<object>(this.SakuseiCloseExecuted));
                }
                return this._SakuseiCloseCommand;
            }
        }

        private void SakuseiCloseExecuted(object sender)
        {
            // Blocks output until CreateKeyPairExecuted has cleared this flag.
            if (this._IsEditableCreateKP)
            {
                MessageBox.Show("暗号化鍵が生成されていません。", "作成確認", System.Windows.MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            //  申請書作成
            if (this._ctx != null)
            {
                // Validate must pass before Exec runs; on failure the message appends
                // ValidateErrorStr and the dialog stays open so the input can be corrected.
                if (!this._ctx.Validate())
                {
                    MessageBox.Show("作成するためのデータが正しくありません。\n\n" + this._ctx.ValidateErrorStr);
                    return;
                }
                // Exec writes the output and SetKinkoInfo then records the step, in that order;
                // when _ctx is null both are skipped and the window just closes.
                this._ctx.Exec();

                //  ステップフラグON
                this._ctx.SetKinkoInfo();
            }
            if (this._AppWindow != null)
            {
                this._AppWindow.Close();
            }
        }
        #endregion




        #region コマンドラインメソッド群
        private RelayCommand _SakuseiSignCommand = null;

        public ICommand SakuseiSignCommand
        {
            get
            {
                if (this._SakuseiSignCommand == null)
                {
                    this._SakuseiSignCommand = new RelayCommand(new Action<object>(this.SakuseiSignExecuted));
                }
                return this._SakuseiSignCommand;
            }
        }

        private void SakuseiSignExecuted(object sender)
        {
            // Same key guard as the plain output command.
            if (this._IsEditableCreateKP)
            {
                MessageBox.Show("暗号化鍵が生成されていません。", "作成確認", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            //  申請書作成
            if (this._ctx != null)
            {
                if (!this._ctx.Validate())
                {
                    MessageBox.Show("作成するためのデータが正しくありません。\n\n" + this._ctx.ValidateErrorStr);
                    return;
                }
                // Writes the output first, because the signing window is given the path of the
                // claim form file that Exec just produced.
                this._ctx.Exec();


                //  署名
                Legal.Sikibetu.Teikyou.UI.SigWindow sigwin = new Teikyou.UI.SigWindow();
                sigwin.FilePathList.Add(this._ctx.AnnexClaimformFilePath);
                sigwin.ShowDialog();

                // Only an explicit false rolls back; a result of true or null falls through to
                // SetKinkoInfo and closing.
                if (sigwin.DialogResult != null)
                {
                    if (sigwin.DialogResult == false)
                    {
                        //  出力した請求書は削除
                        if (System.IO.File.Exists(this._ctx.AnnexClaimformFilePath))
                        {
                            // Both generated files are removed. The return then skips
                            // SetKinkoInfo, so the step is not recorded and the dialog stays open.
                            System.IO.File.Delete(this._ctx.AnnexClaimformFilePath);
                        }
                        if (System.IO.File.Exists(this._ctx.AnnexRightSpecificFilePath))
                        {
                            System.IO.File.Delete(this._ctx.AnnexRightSpecificFilePath);
                        }
                        return;
                    }
                }
                //  ステップフラグON
                this._ctx.SetKinkoInfo();
            }
            // Reached only after output and recording, or when there is no context.
            if (this._AppWindow != null)
            {
                this._AppWindow.Close();
            }
        }
        #endregion


        #region コマンドラインメソッド群
        private RelayCommand _CreateKeyPairCommand = null;

        public ICommand CreateKeyPairCommand
        {
            get
            {
                if (this._CreateKeyPairCommand == null)
                {
                    this._CreateKeyPairCommand = new RelayCommand(new Action<object>(this.CreateKeyPairExecuted));
                }
                return this._CreateKeyPairCommand;
            }
        }

        /// <summary>
        /// 暗号化鍵対作成処理
        /// </summary>
        /// <param name="sender"></param>
        private void CreateKeyPairExecuted(object sender)
        {
            //  パスフレーズが正しく設定されていれば作成
            if (CheckPassphrase())
            {
                // The create button and passphrase input are locked before GenerateKeyPair runs,
                // so a key can be generated once per dialog, using the first passphrase entry.
                this._IsEditableCreateKP = false;       //  作成ボタン
                this._IsEditablePassPhrase = false;     //  作成用パスフレーズ入力
                this._State = "作成済";

                //  保存した調査用紙データにパスフレーズで暗号化した鍵をセットする
                this._ctx.GetTodokedeData().GenerateKeyPair(this._InputStr1);
                // Pushes the flag and state changes so the view disables the inputs and shows the
                // new state text.
                OnPropertyChanged("IsEditableCreateKP");
                OnPropertyChanged("IsEditablePassPhrase");
                OnPropertyChanged("State");

                MessageBox.Show("暗号化鍵を生成しました。");
            }
            else
            {
                // Shown for any failed check, including empty or wrong-length entries, not only
                // for entries that differ.
                MessageBox.Show("入力された値が一致しません。再度入力してください。");
            }
        }
        #endregion
    }

}
