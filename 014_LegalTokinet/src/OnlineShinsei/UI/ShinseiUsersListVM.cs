/*
 * Lists the stored applicant IDs that are not hidden, and lets the user add, edit, soft-delete and
 * status-check them. Every change is saved through TokinetShinseiUserSafe.AddTokinetShinseiUserID.
 * After saving, listNew reloads the whole set and OnPropertyChanged("ShinseiUsers") makes the
 * bound view read it again. Edit and delete take the DataGrid itself as the command parameter and
 * work on a copy of its selected row, so only the reload changes what is displayed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

using Microsoft.Windows.Controls;
using Legal.G2Bridge;
using Legal.G2Bridge.Tokinet;
using Legal.G2Bridge.Tokinet.DataModel;
using Legal.Tokinet.OnlineShinsei.Shinsei;
using Legal.UI.Util.MVVM;
using Legal.Tokinet;
using Legal.Tokinet.ShinseishaJoho;
using Legal.Util.Logging;

namespace Legal.Tokinet.OnlineShinsei.UI {
    public class ShinseiUsersListVM : VMBase {

        private static ILog Log = Logger.GetLog(typeof(ShinseiUsersListVM));

        // Private members
        private ShinseiUsersList _dlg;

        // Command members
        private ICommand _NewCmd;
        private ICommand _EditCmd;
        private ICommand _StatusCmd;
        private ICommand _DeleteCmd;

        public ShinseiUsersListVM(ShinseiUsersList dlg) {
            _dlg = dlg;
            // Loading here means ShinseiUsers is set before any command can run.
            listNew();
        }

        private void listNew() {
            // Deleted records are stored as hidden (see OnDeleteCmd), so this filter is what
            // removes them from the list; each kept record is wrapped with an empty Status.
            this.ShinseiUsers = TokinetShinseiUserSafe.GetShinseisyaIDsALL().Where(x => !x.hidden).Select(x => new ShinseiUserID(x)).ToArray();
        }

        public ShinseiUserID[] ShinseiUsers { get; private set; }

        public ICommand NewCmd {
            get {
                // Each command is created on first access and reused afterwards.
                if (_NewCmd == null) {
                    _NewCmd = new RelayCommand(OnNewCmd);
                }
                return _NewCmd;
            }
        }

        private void OnNewCmd(object parameter) {
            // 新規登録処理
            try {
                var ID = new ShinseiUserID();
                ID.IsNewMode = true;
                // The dialog edits this blank object through its DataContext, and it is saved only
                // if the dialog returns true.
                var dlg = new ShinseiUserDlg { DataContext = ID, Owner = _dlg };
                var res = dlg.ShowDialog();
                // A false or null result, as from cancelling or closing the window, saves nothing.
                if (res == true) {
                    TokinetShinseiUserSafe.AddTokinetShinseiUserID(ID);
                    listNew();
                    OnPropertyChanged("ShinseiUsers");
                    MessageBox.Show("登録しました");
                }
            }
            catch (Exception ex) {
                // Failures from the dialog or the store are logged and shown as their message, so
                // the command does not throw into the UI.
                Log.Write(ex);
                MessageBox.Show(ex.Message);
            }
        }

        public ICommand EditCmd {
            get {
                if (_EditCmd == null) {
                    _EditCmd = new RelayCommand(OnEditCmd);
                }
                return _EditCmd;
            }
        }

        private void OnEditCmd(object parameter) {
            // パスワードの変更処理
            try {
                // The parameter must be the DataGrid; any other value, null included, gets the
                // selection prompt.
                var view = parameter as DataGrid;
                if (view != null) {
                    var userid = view.SelectedItem as ShinseiUserID;
                    if (userid != null) {
                        // Editing a copy leaves the listed row untouched when the dialog is
                        // cancelled.
                        var ID = new ShinseiUserID(userid);
                        ID.IsNewMode = false;
                        var dlg = new ShinseiUserDlg { DataContext = ID, Owner = _dlg };
                        var res = dlg.ShowDialog();
                        if (res == true) {
                            // Edits are stored with the same add call used for registration.
                            TokinetShinseiUserSafe.AddTokinetShinseiUserID(ID);
                            listNew();
                            OnPropertyChanged("ShinseiUsers");
                            MessageBox.Show("変更しました");
                        }
                    }
                }
                else {
                    MessageBox.Show("パスワードを変更する申請者ＩＤを選択してください");
                }
            }
            catch (Exception ex) {
                Log.Write(ex);
                MessageBox.Show(ex.Message);
            }
        }

        public ICommand StatusCmd {
            get {
                if (_StatusCmd == null) {
                    _StatusCmd = new RelayCommand(OnStatusCmd);
                }
                return _StatusCmd;
            }
        }

        private void OnStatusCmd(object parameter) {
            // ステータス確認処理
            try {
                // With an empty list no request is sent and no message appears.
                if (ShinseiUsers.Count() > 0) {
                    var reqs = new List<ShinseishaJohoRequest>();
                    for (int i = 0; i < ShinseiUsers.Count(); i++) {
                        var ID = ShinseiUsers[i];
                        // One request per listed user, in list order, so reqs[i] pairs with
                        // ShinseiUsers[i] in the result loop.
                        var req = new ShinseishaJohoRequest {
                            UserID = ID.id,
                            UserPassword = ID.password,
                            ServerType = String.Empty
                        };
                        reqs.Add(req);
                    }
                    var ctx = new ShinseishaJohoCtx();
                    try {
                        // Any exception from Run is swallowed, so the result loop still runs over
                        // whatever the requests hold afterwards.
                        ctx.Run(reqs.ToArray());
                    }
                    catch {
                    }
                    // 結果の書き換え
                    for (int i = 0; i < ShinseiUsers.Count(); i++) {
                        ShinseiUserID shid = ShinseiUsers[i];
                        // Each row is reset first, so a row whose request id does not match shows
                        // the dash placeholder instead of an old result.
                        shid.Status = "――";
                        if (String.Equals(shid.id, reqs[i].UserID)) {
                            // Status 0 is success; any other value shows the failure prefix plus
                            // ErrorMessage, e.g. Status 1 with message X gives 失敗：X.
                            if (reqs[i].Status == 0)
                                shid.Status = "成功";
                            else
                                shid.Status = "失敗：" + reqs[i].ErrorMessage;
                        }
                    }
                    // 再取得で強制的に画面更新をしてしまう
                    ShinseiUsers = new List<ShinseiUserID>(ShinseiUsers).ToArray();
                    // The new array holds the same ShinseiUserID objects; only its reference
                    // changes, and this notification makes the grid read the updated Status
                    // values.
                    OnPropertyChanged("ShinseiUsers");
                    MessageBox.Show("申請者ＩＤの情報確認をしました" + Environment.NewLine + "一覧の「確認結果」欄をご覧ください");
                }
            }
            catch (Exception ex) {
                Log.Write(ex);
                MessageBox.Show(ex.Message);
            }
        }

        public ICommand DeleteCmd {
            get {
                if (_DeleteCmd == null) {
                    _DeleteCmd = new RelayCommand(OnDeleteCmd);
                }
                return _DeleteCmd;
            }
        }

        private void OnDeleteCmd(object parameter) {
            // 削除処理
            try {
                var view = parameter as DataGrid;
                if (view != null) {
                    var userid = view.SelectedItem as ShinseiUserID;
                    if (userid != null && MessageBox.Show("申請者ＩＤ：" + userid.id + " を削除しますか？", "削除確認", MessageBoxButton.YesNo) == MessageBoxResult.Yes) {
                        // Deletion is soft: a copy marked hidden is stored, and listNew then
                        // leaves it out.
                        var hiddenuserid = new ShinseiUserID(userid);
                        hiddenuserid.hidden = true;
                        TokinetShinseiUserSafe.AddTokinetShinseiUserID(hiddenuserid);
                        listNew();
                        OnPropertyChanged("ShinseiUsers");
                        MessageBox.Show("削除しました");
                    }
                }
                else {
                    MessageBox.Show("削除する申請者ＩＤを選択してください");
                }
            }
            catch (Exception ex) {
                Log.Write(ex);
                MessageBox.Show(ex.Message);
            }
        }
    }

    public class ShinseiUserID : TokinetShinseiUserID {
        /// <summary>
        /// A stored applicant record plus two screen-only values. Status is filled only by the
        /// status check, and IsNewMode is set to false by OnEditCmd.
        /// </summary>
        public ShinseiUserID()
            : this(String.Empty, String.Empty, false, String.Empty) {
        }

        /// <summary>
        /// Only id, password, hidden and Memo are copied, so Status and IsNewMode go back to their
        /// defaults.
        /// </summary>
        public ShinseiUserID(TokinetShinseiUserID suid)
            : this(suid.id, suid.password, suid.hidden, suid.Memo) {
        }

        public ShinseiUserID(String id, String password, bool hidden, String memo) {
            this.id = id;
            this.password = password;
            this.hidden = hidden;
            this.Memo = memo;

            // Every constructor path ends here, so Status always starts empty and IsNewMode true.
            Status = String.Empty;
            IsNewMode = true;
        }

        public String Status { get; set; }

        public bool IsNewMode { get; set; }
    }
}
