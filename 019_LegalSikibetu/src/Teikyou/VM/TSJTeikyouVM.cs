/*
 * Drives the screen that builds offer forms for the session's properties, one row per
 * TSJTeikyouData from the request context. Saving writes each row's data through
 * CreateSikibetuDataXMLImpl. Creation validates the rows, writes one offerform XML per row, has
 * them signed in SigWindow, then marks the data created and saves again. Deleted rows are kept in
 * _deleted so Finish can hand the context the current rows followed by the removed ones. Cancel
 * closes without saving or finishing. SikibetuInputStartCommand toggles whether the rows'
 * identifier fields are blocked.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
using System.Windows.Input;

using Legal.Sikibetu.Teikyou.Model;
using Legal.Sikibetu.Teikyou.UI;
using Legal.Sikibetu.Teikyou.UI.Main;
using Legal.Sikibetu.Util.Private;
using Legal.UI.Util.MVVM;

namespace Legal.Sikibetu.Teikyou.VM
{
    /// <summary>
    /// 登記識別情報提供様式作成画面のビューモデル。
    /// セッションの物件ごとの行（TSJTeikyouBukkenVM）を持ち、一時保存（SikibetuData.xml）、
    /// 提供様式の作成と署名（ExtSyorui\offerform_*.xml）、終了（SikibetuSession.xml の Result）を行います。
    /// </summary>
    public class TSJTeikyouVM : VMBase
    {
        private Window _owner;
        private TSJTeikyouRequestCtx _ctx;

        /// <summary>
        /// 削除した行のデータ（終了時に Result へ Remove として渡す）
        /// </summary>
        private List<TSJTeikyouData> _deleted = new List<TSJTeikyouData>();

        public TSJTeikyouVM(Window owner, TSJTeikyouRequestCtx ctx)
        {
            _owner = owner;
            _ctx = ctx;
            // One row per data item, in the order the collection returns them.
            foreach (TSJTeikyouData data in _ctx.Collection.GetList())
            {
                _BukkenViewCasheList.Add(new TSJTeikyouBukkenVM(this, data));
            }
        }

        #region 依頼の情報

        /// <summary>
        /// 目的
        /// </summary>
        public string Mokuteki { get { return _ctx.Mokuteki; } }

        /// <summary>
        /// 義務者の氏名
        /// </summary>
        public string GimusyaSimei { get { return _ctx.GimusyaSimei; } }

        /// <summary>
        /// 義務者の住所
        /// </summary>
        public string GimusyaJuusyo { get { return _ctx.GimusyaJuusyo; } }

        /// <summary>
        /// 義務者の生年月日（和暦）
        /// </summary>
        public string GimusyaBirthDate { get { return SikibetuUtil.DateStrToWareki(_ctx.GimusyaBirthDate); } }

        /// <summary>
        /// 権利者（"、" 区切り）
        /// </summary>
        public string KenrisyaSummary { get { return _ctx.KenrisyaCollection.GetSummaryStr().Replace(",", "、"); } }
        #endregion

        #region 物件の行

        /// <summary>
        /// 物件の行
        /// </summary>
        public ObservableCollection<TSJTeikyouBukkenVM> BukkenViewCasheList { get { return _BukkenViewCasheList; } }
        private ObservableCollection<TSJTeikyouBukkenVM> _BukkenViewCasheList = new ObservableCollection<TSJTeikyouBukkenVM>();

        /// <summary>
        /// 選択中の行
        /// </summary>
        public TSJTeikyouBukkenVM SelectedBukken { get; set; }

        /// <summary>
        /// 受付情報のコピー（行の「コピー」で設定し、「貼付け」で使う）
        /// </summary>
        public TSJTeikyouData CashData { get; set; }

        /// <summary>
        /// 指定の行番号（1から）の一つ前の行のデータ。先頭行ならば null。
        /// </summary>
        public TSJTeikyouData GetPrevCashData(int gyouBangou)
        {
            // Rows are numbered from 1 and the list from 0, so the previous row sits two below the
            // number. Row 3 reads index 1, and row 1 gives -1 and returns null.
            int idx = gyouBangou - 2;
            if (idx < 0 || _BukkenViewCasheList.Count <= idx)
            {
                return null;
            }
            return _BukkenViewCasheList[idx].GetMotoData();
        }

        /// <summary>
        /// 識別情報の入力を始めたか（始めるまで識別情報の欄は入力できません）
        /// </summary>
        public bool IsSikibetuUnBlocked { get { return _IsSikibetuUnBlocked; } }
        private bool _IsSikibetuUnBlocked = false;
        #endregion

        #region コマンド

        /// <summary>
        /// 識別情報入力開始・終了
        /// </summary>
        public ICommand SikibetuInputStartCommand
        {
            get
            {
                if (_SikibetuInputStartCommand == null)
                    _SikibetuInputStartCommand = new RelayCommand(SikibetuInputStartExecuted);
                return _SikibetuInputStartCommand;
            }
        }
        private RelayCommand _SikibetuInputStartCommand;
        private void SikibetuInputStartExecuted(object sender)
        {
            // One flag flips on each call and every current row gets its opposite, so rows are
            // blocked exactly when input has not been started.
            _IsSikibetuUnBlocked = !_IsSikibetuUnBlocked;
            foreach (TSJTeikyouBukkenVM row in _BukkenViewCasheList)
            {
                row.IsSikibetuBlocked = !_IsSikibetuUnBlocked;
            }
            OnPropertyChanged("IsSikibetuUnBlocked");
        }

        /// <summary>
        /// 選択行の削除（作成済の様式は終了時に取消として返します）
        /// </summary>
        public ICommand DeleteBukkenCommand
        {
            get
            {
                if (_DeleteBukkenCommand == null)
                    _DeleteBukkenCommand = new RelayCommand(DeleteBukkenExecuted);
                return _DeleteBukkenCommand;
            }
        }
        private RelayCommand _DeleteBukkenCommand;
        private void DeleteBukkenExecuted(object sender)
        {
            // A row passed as the command parameter wins over the selection. With neither, nothing
            // is deleted.
            TSJTeikyouBukkenVM row = (sender as TSJTeikyouBukkenVM) ?? SelectedBukken;
            if (row == null)
            {
                return;
            }
            if (MessageBox.Show(_owner, row.GyouBangouStr + "行目の物件を削除しますか。", "登記識別情報提供様式作成", MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
            {
                return;
            }
            // The row's DeleteObject runs first. Its data is then written out once more and
            // remembered, since Finish needs it after the row is gone.
            row.DeleteObject();
            TSJTeikyouData data = row.GetMotoData();
            _ctx.CreateSikibetuDataXMLImpl(data);
            _deleted.Add(data);
            _BukkenViewCasheList.Remove(row);
            // Positions shift after the removal, and GetPrevCashData looks rows up by position, so
            // every remaining row is refreshed.
            foreach (TSJTeikyouBukkenVM r in _BukkenViewCasheList)
            {
                r.RefreshData();
            }
        }

        /// <summary>
        /// 一時保存（入力中の内容を SikibetuData.xml に保存）
        /// </summary>
        public ICommand SaveCommand
        {
            get
            {
                if (_SaveCommand == null)
                    _SaveCommand = new RelayCommand(SaveExecuted);
                return _SaveCommand;
            }
        }
        private RelayCommand _SaveCommand;
        private void SaveExecuted(object sender)
        {
            // SaveAll shows its own error, so only success needs a message here.
            if (SaveAll())
            {
                MessageBox.Show(_owner, "保存しました。", "登記識別情報提供様式作成", MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        /// <summary>
        /// 提供様式の作成と署名（識別情報を入力した未作成の行）
        /// </summary>
        public ICommand SakuseiCommand
        {
            get
            {
                if (_SakuseiCommand == null)
                    _SakuseiCommand = new RelayCommand(SakuseiExecuted);
                return _SakuseiCommand;
            }
        }
        private RelayCommand _SakuseiCommand;
        private void SakuseiExecuted(object sender)
        {
            List<TSJTeikyouBukkenVM> targets = new List<TSJTeikyouBukkenVM>();
            string errors = string.Empty;
            string warnings = string.Empty;
            // Rows that are not editable are skipped without notice. A row without a hash only
            // warns, a row failing CheckData is an error, and the rest become targets.
            foreach (TSJTeikyouBukkenVM row in _BukkenViewCasheList)
            {
                if (!row.IsEditable)
                {
                    continue;
                }
                TSJTeikyouData data = row.GetMotoData();
                if (string.IsNullOrEmpty(data.TSJHashValue))
                {
                    warnings += row.GyouBangouStr + "行目：識別情報が入力されていないため作成しません。\n";
                    continue;
                }
                string err = CheckData(data);
                if (!string.IsNullOrEmpty(err))
                {
                    errors += row.GyouBangouStr + "行目：" + err;
                    continue;
                }
                targets.Add(row);
            }

            // Any error stops the whole run, even when other rows are ready. The warnings are
            // shown together with the errors.
            if (!string.IsNullOrEmpty(errors))
            {
                CheckResultDialog dlg = new CheckResultDialog();
                dlg.Owner = _owner;
                dlg.SetMessage(errors + warnings);
                dlg.ShowDialog();
                return;
            }
            // With no errors and no targets, the warnings explain why nothing is written.
            if (targets.Count == 0)
            {
                MessageBox.Show(_owner, "作成する物件がありません。\n" + warnings, "登記識別情報提供様式作成", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }
            // Warnings alone ask for confirmation. Anything but an explicit true from the dialog
            // cancels before a file is written.
            if (!string.IsNullOrEmpty(warnings))
            {
                CheckResultDialog dlg = new CheckResultDialog();
                dlg.Owner = _owner;
                dlg.SetMessage(warnings + "\n" + targets.Count + "件の提供様式を作成しますか。");
                dlg.SetWarning();
                if (dlg.ShowDialog() != true)
                {
                    return;
                }
            }

            // 提供様式の書出し
            DateTime now = DateTime.Now;
            // One timestamp names every file of this run, and SakuseiDate takes the date part of
            // the same moment.
            string ts = SikibetuUtil.GetGlobalDateTime(now, "yyyyMMddHHmmss");
            SigWindow sigwin = new SigWindow();
            sigwin.Owner = _owner;
            List<string> names = new List<string>();
            try
            {
                foreach (TSJTeikyouBukkenVM row in targets)
                {
                    TSJTeikyouData data = row.GetMotoData();
                    // The row number is padded to three digits so names differ within a run. For
                    // example, row 7 gives offerform_, the stamp, then _007.xml.
                    string name = "offerform_" + ts + "_" + row.GyouBangou.ToString("000") + ".xml";
                    string path = Path.Combine(data.ExtWorkPath, name);
                    // Each row's work folder is created if missing, since rows may point to
                    // different folders.
                    Directory.CreateDirectory(data.ExtWorkPath);
                    data.SakuseiDate = SikibetuUtil.GetGlobalDateTime(now, "yyyyMMdd");
                    SikibetuUtil.CreateOfferform(data, path);
                    names.Add(name);
                    sigwin.FilePathList.Add(path);
                }
            }
            catch (Exception ex)
            {
                // Every path already listed is deleted before the error is reported.
                DeleteFiles(sigwin.FilePathList);
                MessageBox.Show(_owner, "提供様式を作成できませんでした。\n" + ex.Message, "登記識別情報提供様式作成", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // 署名（取り消したら書き出した様式を消す）
            if (sigwin.ShowDialog() != true)
            {
                DeleteFiles(sigwin.FilePathList);
                return;
            }

            string signed = SikibetuUtil.GetGlobalDateTime(DateTime.Now, "yyyyMMddHHmmss");
            // names and targets were filled in the same loop, which finished without an exception,
            // so index i refers to the same row in both.
            for (int i = 0; i < targets.Count; i++)
            {
                TSJTeikyouData data = targets[i].GetMotoData();
                data.ExtFile = names[i];
                data.NewExtFile = names[i];
                // ExtCreateDate keeps the time the files were written, while SignedDate and
                // ModDate take the time after signing.
                data.ExtCreateDate = ts;
                data.SignedDate = signed;
                data.ModDate = signed;
                data.IsSigned = true;
                data.IsCreated = true;
            }
            // Rows are rebuilt from the updated data only when the save succeeds. On failure,
            // SaveAll has already shown the error.
            if (SaveAll())
            {
                RebuildRows();
                MessageBox.Show(_owner, targets.Count + "件の提供様式を作成しました。", "登記識別情報提供様式作成", MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        /// <summary>
        /// 終了（保存し、作成した様式を SikibetuSession.xml の Result に書いて閉じる）
        /// </summary>
        public ICommand FinishCommand
        {
            get
            {
                if (_FinishCommand == null)
                    _FinishCommand = new RelayCommand(FinishExecuted);
                return _FinishCommand;
            }
        }
        private RelayCommand _FinishCommand;
        private void FinishExecuted(object sender)
        {
            // A failed save stops finishing, so the result is never written from unsaved rows.
            if (!SaveAll())
            {
                return;
            }
            List<TSJTeikyouData> list = new List<TSJTeikyouData>();
            foreach (TSJTeikyouBukkenVM row in _BukkenViewCasheList)
            {
                list.Add(row.GetMotoData());
            }
            // Removed rows follow the current ones in the list passed to Finish.
            list.AddRange(_deleted);
            try
            {
                // If this throws, the message is shown and the window stays open.
                _ctx.Finish(list);
            }
            catch (Exception ex)
            {
                MessageBox.Show(_owner, "結果を書き込めませんでした。\n" + ex.Message, "登記識別情報提供様式作成", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            if (_owner != null)
            {
                _owner.Close();
            }
        }

        /// <summary>
        /// 中止（結果を返さずに閉じる）
        /// </summary>
        public ICommand CancelCommand
        {
            get
            {
                if (_CancelCommand == null)
                    _CancelCommand = new RelayCommand(CancelExecuted);
                return _CancelCommand;
            }
        }
        private RelayCommand _CancelCommand;
        private void CancelExecuted(object sender)
        {
            // Nothing is saved and Finish is not called, so this command writes no result.
            if (_owner != null)
            {
                _owner.Close();
            }
        }
        #endregion

        #region 内部処理

        /// <summary>
        /// 作成前の入力チェック。誤りがなければ空文字。
        /// </summary>
        private string CheckData(TSJTeikyouData data)
        {
            // Each problem adds one newline-terminated sentence. The caller puts the row prefix
            // only before the first, so later sentences stand on their own lines.
            string err = string.Empty;
            // With kind 不動産番号 only HdoBangou is required; with any other kind only Syozai is.
            if (data.BukkenKind == "不動産番号")
            {
                if (string.IsNullOrEmpty(data.HdoBangou)) err += "不動産番号が入力されていません。\n";
            }
            else if (string.IsNullOrEmpty(data.Syozai))
            {
                err += "所在が入力されていません。\n";
            }
            // With 順位番号 only UketukeJuniBangou is checked. Any other value, empty included, needs
            // both UketukeHonban and UketukeDate. For example, missing Syozai and CryptSikibetu
            // yields two sentences.
            if (data.UketukeSyubetu == "順位番号")
            {
                if (string.IsNullOrEmpty(data.UketukeJuniBangou)) err += "順位番号が入力されていません。\n";
            }
            else
            {
                if (string.IsNullOrEmpty(data.UketukeHonban)) err += "受付番号が入力されていません。\n";
                if (string.IsNullOrEmpty(data.UketukeDate)) err += "受付年月日が入力されていません。\n";
            }
            if (string.IsNullOrEmpty(data.CryptSikibetu)) err += "識別情報を暗号化できていません。\n";
            return err;
        }

        /// <summary>
        /// 全ての行を SikibetuData.xml に保存します。失敗したらメッセージを出して false。
        /// </summary>
        private bool SaveAll()
        {
            try
            {
                // Rows are written in order. An exception stops at the failing row, and rows
                // already written stay written.
                foreach (TSJTeikyouBukkenVM row in _BukkenViewCasheList)
                {
                    _ctx.CreateSikibetuDataXMLImpl(row.GetMotoData());
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(_owner, "SikibetuData.xml に保存できませんでした。\n" + ex.Message, "登記識別情報提供様式作成", MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
        }

        /// <summary>
        /// 作成済になった行の表示を作り直します。
        /// </summary>
        private void RebuildRows()
        {
            // The data is collected first because Clear removes the rows it is read from. The new
            // rows keep the same order.
            List<TSJTeikyouData> list = new List<TSJTeikyouData>();
            foreach (TSJTeikyouBukkenVM row in _BukkenViewCasheList)
            {
                list.Add(row.GetMotoData());
            }
            _BukkenViewCasheList.Clear();
            foreach (TSJTeikyouData data in list)
            {
                _BukkenViewCasheList.Add(new TSJTeikyouBukkenVM(this, data));
            }
        }

        private static void DeleteFiles(IEnumerable<string> paths)
        {
            foreach (string path in paths)
            {
                // Paths that no longer exist are skipped instead of failing.
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
        }
        #endregion
    }
}
