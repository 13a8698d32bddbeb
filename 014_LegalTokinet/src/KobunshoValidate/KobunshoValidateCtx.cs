/*
 * Checks the electronic signatures of public documents in a folder and shows the results dialog.
 * If no TargetFolder is set, a WinForms folder picker asks for one, and cancelling it ends the run
 * with exit code 0. A validation exception, or a run that finds no certificates, shows a message
 * and sets exit code -1. Otherwise KobunshoValidatorVM wraps the validator and the results dialog
 * opens modally.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using MessageBox = System.Windows.MessageBox;

namespace Legal.Tokinet.KobunshoValidate
{
    public class KobunshoValidateCtx
    {
        #region private 

        /// <summary>
        /// Stays 0 on success and when the folder picker is cancelled; only the two failure paths
        /// set -1.
        /// </summary>
        private int _exitCode = 0;
        #endregion

        #region properties and constructors
        public string TargetFolder { get; set; }

        public KobunshoValidateCtx() { }
        #endregion

        #region public implements
        public void Run()
        {
            // The dialog is shown inside this using block, so the validator is not disposed until
            // the dialog closes.
            using (var validator = new KobunshoValidator())
            {
                try
                {
                    if (string.IsNullOrEmpty(this.TargetFolder))
                    {
                        // ユーザーに公文書のフォルダを選択させる。
                        FolderBrowserDialog folderSelector = new FolderBrowserDialog();
                        folderSelector.Description = "法務省から発行された公文書に付与されている電子署名及び電子証明書を検証します。\r\n公文書が保存されているフォルダを選択してください。";
                        folderSelector.ShowNewFolderButton = false;
                        if (folderSelector.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                        {
                            return;
                        }
                        this.TargetFolder = folderSelector.SelectedPath;
                    }
                    validator.TargetFolder = this.TargetFolder;
                    validator.Validate();
                    // An empty Certs collection is treated as a folder that contains nothing that
                    // could be analysed.
                    if (validator.Certs.Count == 0)
                    {
                        MessageBox.Show("公文書を解析できません", "公文書検証");
                        this._exitCode = -1;
                        return;
                    }
                }
                catch( Exception e)
                {
                    MessageBox.Show(e.Message, "公文書検証");
                    this._exitCode = -1;
                    return;
                }

                var validatorVM = new KobunshoValidatorVM(validator);
                var di = new KobunshoValivatorDialog();
                di.DataContext = validatorVM;
                di.ShowDialog();
            }
        }

        public Int32 ExitCode
        {
            get
            {
                return _exitCode;
            }
        }
        #endregion

    }
}
