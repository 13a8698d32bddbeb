/*
 * Backs a WPF list of OLShinseiUnit items for one OLShinseiType and one calendar month, and
 * supplies the commands that act on the rows. Most commands receive the DataGrid as their
 * parameter and read its selected row or rows. For each unit they take an OLShinseiLock, re-read
 * the unit with SyncRead, check SyoriStatus, and only then act. After a change they call AddList,
 * which stores the unit in the shared ShinseiList and marks it as CurrentUnit. They then call
 * RefreshList, which drops the cached view so the ShinseiList getter rebuilds it for listDate's
 * month and reselects CurrentUnit. _Ctx and _window come from the parent OLShinseiIchiransVM and
 * are shared with its other lists.
 */
using Legal.Security.Crypto;
using Legal.Security.PKIKitLib;
using Legal.Util.Logging;
using Legal.Tokinet.OnlineShinsei.Shinsei;
using Legal.Tokinet.ToukiOnline;
using Legal.Tokinet.ToukiOnline.ShinseiEditor;
using Legal.Tokinet.ToukiOnline.YoshikiSelect;
using Legal.UI.Util.MVVM;
using Legal.UI.Util.PleaseWait;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;
using System.Xml.Linq;
using Microsoft.Windows.Controls;

namespace Legal.Tokinet.OnlineShinsei.UI {

    /// <summary>
    /// Importing reaches the parent's other list instances through OtsugouData, KyoutakuData and
    /// SKoukenData, so one instance can add units to a sibling list.
    /// </summary>
    public class OLShinseiIchiranVM : VMBase {

		#region member
		static ILog Log = Logger.GetLog(typeof(OLShinseiIchiranVM));

		/// <summary>
		/// Kept so OnImportCmd can route imported units to the list that matches their own type.
		/// </summary>
		private OLShinseiIchiransVM _olShinseiIchiransVM = null;
		private Window _window = null;
		/// <summary>
		/// Decides which units the store returns, the type of newly created units, and which part
		/// of the store RemakeListData rebuilds.
		/// </summary>
		private OLShinseiType _OLOLShinseiType = OLShinseiType.DEFAULT;
		/// <summary>
		/// Holds ShinseiList, the store behind every list. It is read when the view is built and
		/// written by AddList and DelList.
		/// </summary>
		private OLShinseiIchiranCtx _Ctx = null;
        /// <summary>
        /// Cached view; null means the next ShinseiList get rebuilds it from the store. RefreshList
        /// and OnListChangeCmd set it back to null.
        /// </summary>
        private ListCollectionView _ShinseiList = null;

        /// <summary>
        /// Each command field is created on first access by its property and then reused, so
        /// bindings always get the same instance.
        /// </summary>
        private ICommand _NewCmd = null;
        private ICommand _EditCmd = null;
        private ICommand _PreviewCmd = null;
        private ICommand _HoseiCmd = null;
        private ICommand _TorisageCmd = null;
        private ICommand _CopyCmd = null;
        private ICommand _SignCmd = null;
        private ICommand _SendCmd = null;
        private ICommand _DeleteCmd = null;
        private ICommand _OpenFolderCmd = null;
        private ICommand _ToSyorijokyoCmd = null;
        private ICommand _CloseMeCmd = null;
        private ICommand _ImportCmd = null;
        private ICommand _SignValidateCmd = null;
        private ICommand _ShinseiUserMgrCmd = null;
        private ICommand _ExportCmd = null;

        /// <summary>
        /// Starts true, so the first view already hides Sousinzumi units.
        /// </summary>
        private bool _MisoushinOnly = true;
		#endregion

		#region conctructor
        /// <summary>
        /// The parent must be non-null because its Ctx and Window are read at once. listDate starts
        /// at the current moment, so the first list shows this month.
        /// </summary>
        public OLShinseiIchiranVM(OLShinseiIchiransVM olShinseiIchiransVM, OLShinseiType olShinseiType) {
            _Ctx = olShinseiIchiransVM.Ctx;
            _window = olShinseiIchiransVM.Window;
            _OLOLShinseiType = olShinseiType;
            _olShinseiIchiransVM = olShinseiIchiransVM;
            listDate = DateTime.Now;
        }
		#endregion

		#region property
		/// <summary>
		/// Set by AddList, cleared by DelList and by month moves. The ShinseiList getter uses it to
		/// restore the grid selection after a rebuild.
		/// </summary>
		public OLShinseiUnit CurrentUnit { get;private set; }

        public ListCollectionView ShinseiList {
            get {
                if (_ShinseiList == null) {
                    // The month key is listDate formatted as yyyyMM: a four-digit year followed by
                    // a two-digit month with a leading zero, six characters in all.
                    var shinseilist = _Ctx.ShinseiList.GetShinseiDicUnits(_OLOLShinseiType, listDate.ToString("yyyyMM")).Values.ToList<OLShinseiUnit>();
                    // ToList copies the values into a new list, so later changes to the store show
                    // up only after the cache is cleared and rebuilt.
                    _ShinseiList = new ListCollectionView(shinseilist);
                }
                // Walks the view from the first item to find the unit with CurrentUnit's ID. On a
                // match the loop breaks, leaving that item as the view's current item so the bound
                // grid selects it.
                if (CurrentUnit != null) {
                    OLShinseiUnit current = null;
                    bool first = _ShinseiList.MoveCurrentToFirst();
                    while (first) {
                        OLShinseiUnit unit = _ShinseiList.CurrentItem as OLShinseiUnit;
                        current = unit;
                        if (unit != null && current.ID == CurrentUnit.ID) {
                            break;
                        }
                        // MoveCurrentToNext returns false once it passes the last item, which ends
                        // the loop without a match.
                        first = _ShinseiList.MoveCurrentToNext();
                    }
                    // With no match, or an empty list, first is false and CurrentUnit becomes
                    // null. On a match CurrentUnit is replaced by the instance that lives in the
                    // new list.
                    CurrentUnit = first ? current : null;
                }
                // Applied on every get, so a change of MisoushinOnly takes effect on the cached
                // view without rebuilding it.
                _ShinseiList.Filter = MisoushinOnly ? _filter : null;
                return _ShinseiList;
            }
        }

        /// <summary>
        /// Keeps only OLShinseiUnit objects whose SyoriStatus is not Sousinzumi; any other object
        /// is hidden.
        /// </summary>
        private Predicate<object> _filter = new Predicate<object>(o =>
                (o is OLShinseiUnit) && (((OLShinseiUnit)o).SyoriStatus != OLShinseiSyoriStatus.Sousinzumi)
        );
        public bool MisoushinOnly {
            get { return _MisoushinOnly; }
            // Does not clear _ShinseiList. Raising the change makes the binding read the getter
            // again, which swaps the filter on the same view.
            set { 
                _MisoushinOnly = value;
                OnPropertyChanged("ShinseiList");
            }
        }
		#endregion

		#region command
		public ICommand NewCmd {
            get {
                if (_NewCmd == null) {
                    _NewCmd = new RelayCommand(OnNewCmd);
                }
                return _NewCmd;
            }
		}

		/// <summary>
		/// Creates a unit of this list's type. If YoshikiSentaku returns false, nothing is stored.
		/// Otherwise the unit is added and refreshed whatever YoshikiHensyu returns, unlike the
		/// YoshikiHensyu helper below, which adds only on true.
		/// </summary>
		private void OnNewCmd(object parameter) {
			try {
                var unit = new OLShinseiUnit(_OLOLShinseiType);
                if (unit.YoshikiSentaku()) {
                    unit.YoshikiHensyu();
                    AddList(unit);
					RefreshList();
                }
			} catch (Exception exce) {
				Log.Write(exce);
				MessageBox.Show(exce.Message);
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

		/// <summary>
		/// Edits the selected row while its lock is held for the whole dialog. A Sousinzumi unit
		/// first shows a confirmation dialog. A true result previews the unit in Creating mode.
		/// Otherwise, if the dialog set doShowShinseiUnitDialog, the unit editor opens for its
		/// OLShinseiID, and the unit is updated and re-added only when that editor returns true.
		/// Any other status goes straight to YoshikiHensyu.
		/// </summary>
		private void OnEditCmd(object parameter) {
			try {
				DataGrid dg = parameter as DataGrid;
				if (dg != null) {
					OLShinseiUnit unit = dg.SelectedItem as OLShinseiUnit;
					if (unit != null) {
						// The using block disposes the lock when the dialogs have closed or an
						// exception leaves the block.
						using (OLShinseiLock lockobj = unit.GetLockObject()) {
							if (lockobj.IsLocked) {
								// SyncRead returning false means the unit's data is gone, so the
								// list is refreshed to drop the row.
								if (unit.SyncRead(lockobj)) {
									if (unit.SyoriStatus == OLShinseiSyoriStatus.Sousinzumi) {
										SoushinzumiEditKakuninDlg dlg = new SoushinzumiEditKakuninDlg();
										dlg.Owner = _window;
										bool? result = dlg.ShowDialog();
										if(result.HasValue && result.Value) {
											unit.YoshikiPreview(AnkenPreviewMode.Creating);
										} else if(dlg.doShowShinseiUnitDialog) {
											AnkenCtx outanken = null;
											ShinseiEditCtx editContext = new ShinseiEditCtx();
											editContext.AnkenId = unit.OLShinseiID;
											if(ShinseiEditorUtility.Instance.ShowShinseiUnitDialog(editContext, out outanken)) {
												unit.UpdateShinseiUnitProp(outanken);
												AddList(unit);
												RefreshList();
											}
										}
									} else {
										YoshikiHensyu(unit);
									}
								} else {
									MessageBox.Show("既に削除されています");
									RefreshList();
								}
							} else {
								// Shows the machine and user name that the lock object reports as
								// holding the unit.
								MessageBox.Show("他のユーザが使用中です（ "
												+ lockobj.LockedMachineName + "／"
												+ lockobj.LockedUserName + " ）");
							}
						}
					}
				}
			} catch (Exception e) {
				Log.Write(e);
				MessageBox.Show(e.Message);
			}
		}

		/// <summary>
		/// Adds and refreshes only when YoshikiHensyu returns true. OnPreviewCmdExec calls this as
		/// well, through the vm it is given.
		/// </summary>
		private void YoshikiHensyu(OLShinseiUnit unit) {
			if (unit != null && unit.YoshikiHensyu()) {
				AddList(unit);
				RefreshList();
			}
		}

		public ICommand PreviewCmd {
            get {
                if (_PreviewCmd == null) {
                    _PreviewCmd = new RelayCommand(OnPreviewCmd);
                }
                return _PreviewCmd;
            }
		}

		private void OnPreviewCmd(object parameter) {
			try {
				DataGrid dg = parameter as DataGrid;
				if(dg != null) {
					OnPreviewCmdExec(dg, this);
                }
			} catch (Exception exce) {
				Log.Write(exce);
				MessageBox.Show(exce.Message);
			}
		}

        /// <summary>
        /// Previews rows one after another, starting at the selected index. A SelectedIndex of -1
        /// means the loop never runs. Each row is selected, scrolled into view, locked and
        /// previewed in ShoriJokyo mode. Edit and Next go on to the next row, while Quit, any other
        /// result, a lock failure or a deleted unit stop the walk. It is static so it can run
        /// without a view model; with vm null, Edit shows a message instead of editing.
        /// </summary>
        public static void OnPreviewCmdExec(DataGrid dg, OLShinseiIchiranVM vm) {
            for (int i = dg.SelectedIndex; 0 <= i && i < dg.Items.Count; i++) {
                var unit = dg.Items[i] as OLShinseiUnit;
                if (unit != null) {
                    dg.SelectedIndex = i;
                    dg.ScrollIntoView(unit);
                    using (OLShinseiLock lockobj = unit.GetLockObject()) {
                        if (lockobj.IsLocked) {
                            if (unit.SyncRead(lockobj)) {
                                bool doNext = false;
                                // With 3 rows and row 1 selected, rows 1 and 2 are previewed. The
                                // closing message appears after row 2 only if row 2 returns Next
                                // or Edit, because Quit breaks out before the check below.
                                switch (unit.YoshikiPreview(AnkenPreviewMode.ShoriJokyo)) {
                                case AnkenPreviewResult.Edit:
                                    if (vm != null) {
                                        vm.YoshikiHensyu(unit);
                                    }
                                    else {
                                        MessageBox.Show("ここでは編集はできません");
                                    }
                                    doNext = true;
                                    break;
                                case AnkenPreviewResult.Next:
                                    doNext = true;
                                    break;
                                case AnkenPreviewResult.Quit:
                                default:
                                    break;
                                }
                                if (!doNext) {
                                    break;
                                }
                            } else {
                                MessageBox.Show("既に削除されています");
                                break;
                            }
                        } else {
                            MessageBox.Show("他のユーザが使用中です（ "
                                            + lockobj.LockedMachineName + "／"
                                            + lockobj.LockedUserName + " ）");
                            break;
                        }
                    }
                }
                // Reached for the last index when its row continued, or when that row is not an
                // OLShinseiUnit, so the closing message appears once at the end of a full walk.
                if (i >= dg.Items.Count - 1) {
                    MessageBox.Show("最後の案件まで確認しました。", "プレビュー");
                }
            }
        }

        /// <summary>
        /// Does not refresh the view. Callers follow it with RefreshList, and setting CurrentUnit
        /// lets the rebuilt view reselect this unit.
        /// </summary>
        public void AddList(OLShinseiUnit unit) {
            _Ctx.ShinseiList.SetOLShinseiUnit(unit);
            CurrentUnit = unit;
        }

        /// <summary>
        /// Clearing CurrentUnit keeps the next rebuild from looking for the removed unit.
        /// </summary>
        public void DelList(OLShinseiUnit unit) {
            _Ctx.ShinseiList.DelOLShinseiUnit(unit);
            CurrentUnit = null;
        }

        /// <summary>
        /// Only clears the cache and raises the change; the actual rebuild happens in the getter
        /// when the binding reads it.
        /// </summary>
        public void RefreshList() {
            _ShinseiList = null;
            OnPropertyChanged("ShinseiList");
        }

        /// <summary>
        /// The unit is built from the action's ID string; the Guid constructor throws on a string
        /// that is not a GUID. An ActionType of exactly "hosei" takes the hosei path, and any other
        /// value takes the torisage path. There is no try/catch here, so exceptions reach the
        /// caller.
        /// </summary>
        public void CallHoseiTorisageEdit(OLShinseiIchiranCtx.OpeningAction oAct) {
            var unit = new OLShinseiUnit(new Guid(oAct.ID), oAct.ExecType, oAct.ToutokuBi);
            hoseiTorisageEdit(unit, oAct.ActionType == "hosei");
        }

        /// <summary>
        /// Requires a Sousinzumi unit that allows the action (Correct for hosei, Withdraw for
        /// torisage). A new unit is derived with the matching ShinseiYoshikiShubetsu and then
        /// edited and listed. A null unit does nothing, which covers commands run with no row
        /// selected.
        /// </summary>
        private void hoseiTorisageEdit(OLShinseiUnit unit, bool isHosei) {
            if (unit != null) {
                using (OLShinseiLock lockobj = unit.GetLockObject()) {
                    if (lockobj.IsLocked) {
                        if (unit.SyncRead(lockobj)) {
                            if (unit.SyoriStatus == OLShinseiSyoriStatus.Sousinzumi) {
                                if ((isHosei && unit.Correct) || (!isHosei && unit.Withdraw)) {
                                    OLShinseiUnit hTunit = unit.CreateHoseiTorisage(isHosei ? ShinseiYoshikiShubetsu.HoseiTodokedeYoshiki : ShinseiYoshikiShubetsu.TorisageTodokedeYoshiki);
                                    if (hTunit != null) {
                                        // The source unit is unlocked before the derived unit's
                                        // editor opens, so the source is not held while the new
                                        // unit is edited. The using block still disposes the lock
                                        // afterwards.
                                        lockobj.Unlock();
                                        hTunit.YoshikiHensyu();
                                        AddList(hTunit);
                                        RefreshList();
                                    }
                                } else {
                                    if (isHosei) {
                                        MessageBox.Show("補正できない案件です");
                                    } else {
                                        MessageBox.Show("取り下げできない案件です");
                                    }
                                }
                            } else {
                                if (isHosei) {
                                    MessageBox.Show("補正できる案件は「送信済」の案件です");
                                } else {
                                    MessageBox.Show("取り下げできる案件は「送信済」の案件です");
                                }
                            }
                        } else {
                            MessageBox.Show("既に削除されています");
                            RefreshList();
                        }
                    } else {
                        MessageBox.Show("他のユーザが使用中です（ "
                                        + lockobj.LockedMachineName + "／"
                                        + lockobj.LockedUserName + " ）");
                    }
                }
            }
        }
		#region hosei_command
		public ICommand HoseiCmd {
            get {
                if (_HoseiCmd == null) {
                    _HoseiCmd = new RelayCommand(OnHoseiCmd);
                }
                return _HoseiCmd;
            }
		}

		private void OnHoseiCmd(object parameter) {
			try {
				DataGrid dg = parameter as DataGrid;
				if (dg != null) {
					OLShinseiUnit unit = dg.SelectedItem as OLShinseiUnit;
                    // The selection may be null; hoseiTorisageEdit ignores a null unit.
                    hoseiTorisageEdit(unit, true);
                }
            } catch (Exception exce) {
				Log.Write(exce);
				MessageBox.Show(exce.Message);
			}
		}
		#endregion
		#region torisage_command
		public ICommand TorisageCmd {
            get {
                if (_TorisageCmd == null) {
                    _TorisageCmd = new RelayCommand(OnTorisageCmd);
                }
                return _TorisageCmd;
            }
		}
		
		private void OnTorisageCmd(object parameter) {
			try {
				DataGrid dg = parameter as DataGrid;
				if (dg != null) {
					OLShinseiUnit unit = dg.SelectedItem as OLShinseiUnit;
                    hoseiTorisageEdit(unit, false);
                }
            } catch (Exception exce) {
				Log.Write(exce);
				MessageBox.Show(exce.Message);
			}
		}
		#endregion

		/// <summary>
		///		申請をコピーして作成するコマンドプロパティ
		/// <summary>
		public ICommand CopyCmd {
            get {
                if (_CopyCmd == null) {
                    _CopyCmd = new RelayCommand(OnCopyCmd);
                }
                return _CopyCmd;
            }
		}

		/// <summary>
		/// Copies the selected unit under its lock. A null copy ends the command without a message.
		/// Otherwise the source is unlocked before the copy is edited, and the copy is listed
		/// whatever its editor returns.
		/// </summary>
		private void OnCopyCmd(object parameter) {
			try {
				DataGrid dg = parameter as DataGrid;
				if (dg != null) {
					OLShinseiUnit unit = dg.SelectedItem as OLShinseiUnit;
					if (unit != null) {
						using (OLShinseiLock lockobj = unit.GetLockObject()) {
							if (lockobj.IsLocked) {
								if (unit.SyncRead(lockobj)) {
									OLShinseiUnit unit2 = unit.CopyShinsei();
									if (unit2 != null) {
										lockobj.Unlock();
										unit2.YoshikiHensyu();
										AddList(unit2);
										RefreshList();
									}
								}
								else {
									MessageBox.Show("既に削除されています");
									RefreshList();
								}
							} else {
								MessageBox.Show("他のユーザが使用中です（ "
												+ lockobj.LockedMachineName + "／"
												+ lockobj.LockedUserName + " ）");
							}
						}
					}
				}
			} catch (Exception exce) {
				Log.Write(exce);
				MessageBox.Show(exce.Message);
			}
		}

		/// <summary>
		///	申請に対して署名を行うコマンドプロパティ
		/// <summary>
		public ICommand SignCmd {
            get {
                if (_SignCmd == null) {
                    _SignCmd = new RelayCommand(OnSignCmd);
                }
                return _SignCmd;
            }
		}

		/// <summary>
		/// Works in two passes over the selection. The first pass locks every unit and checks it,
		/// stopping everything on a lock failure, a deleted unit, or a status other than
		/// Sakuseizumi or Misousin. It counts NoSign units as warnings and the rest as signable.
		/// The second pass asks for a key pair token and signs each signable unit. For 3 selected
		/// units with one NoSign, warn is true and sign is 2, so a notice is shown and two units
		/// are signed.
		/// </summary>
		private void OnSignCmd(object parameter) {
			// Every lock acquired in the first pass is collected here so the finally block
			// disposes it, even when the pass stops early.
			List<OLShinseiLock> lockobjs = new List<OLShinseiLock>();
			try {
				DataGrid dg = parameter as DataGrid;
				if (dg != null) {
					IList selectedItems = dg.SelectedItems;
					if (selectedItems != null) {
						if (0 < selectedItems.Count) {
							bool warn = false;
							int sign = 0;
							bool doOK = true;
							foreach (object item in selectedItems) {
								OLShinseiUnit unit = item as OLShinseiUnit;
								if (unit != null) {
									var lockobj = unit.GetLockObject();
									if (lockobj.IsLocked) {
										lockobjs.Add(lockobj);
										if (unit.SyncRead(lockobj)) {
											if (unit.SyoriStatus == OLShinseiSyoriStatus.Sakuseizumi
												|| unit.SyoriStatus == OLShinseiSyoriStatus.Misousin) {
												if (unit.NoSign) {
													warn = true;
												} else {
													sign++;
												}
											} else {
												MessageBox.Show("署名できる案件は「作成済」及び「未送信」の案件です" + Environment.NewLine +
																"署名を中止します");
												doOK = false;
												break;
											}
										} else {
											MessageBox.Show("既に削除されている案件があります" + Environment.NewLine +
															"署名を中止します");
											doOK = false;
											break;
										}
									} else {
										MessageBox.Show("他のユーザが使用中の案件があります（ "
														+ lockobj.LockedMachineName + "／"
														+ lockobj.LockedUserName + " ）" + Environment.NewLine +
														"署名を中止します");
										doOK = false;
										break;
                                    }
								}
							}
							if (doOK) {
								if (warn) {
									// When every valid unit is NoSign, sign is 0, so the message
									// is shown and the token prompt below is skipped.
									if (sign == 0) {
										MessageBox.Show("署名は不要です（署名できない案件です）");
									} else {
										MessageBox.Show("署名できない案件が含まれています" + Environment.NewLine +
														"その案件を除き署名します");

									}
								}
							}
                            if (doOK) {
							    if (0 < sign) {
								    // The window handle of _window is passed as the owner for the
								    // token selection. A null token means nothing is signed and
								    // the list is not refreshed.
								    using (IPkiKeyPairToken certsign = PKIKitKeyPairToken.SelectKeyPairToken(new WindowInteropHelper(_window).Handle)) {
									    if (certsign != null) {
										    foreach (object item in selectedItems) {
											    OLShinseiUnit unit = item as OLShinseiUnit;
											    if (unit != null) {
												    // The status is checked again, so only the units the
												    // first pass counted are signed.
												    if (!unit.NoSign) {
													    if (unit.SyoriStatus == OLShinseiSyoriStatus.Sakuseizumi
														    || unit.SyoriStatus == OLShinseiSyoriStatus.Misousin) {
														    unit.AddSign(certsign);
														    // A newly signed unit is marked not exported, so a
														    // later export is needed to set Export again.
														    unit.Export = false;
														    AddList(unit);
													    }
												    }
											    }
										    }
										    RefreshList();
									    }
								    }
							    }
                            }
							foreach (OLShinseiLock lockobj in lockobjs) {
								lockobj.Dispose();
							}
						}
					}
				}
			} catch (Exception exce) {
				Log.Write(exce);
				MessageBox.Show(exce.Message);
			} finally {
				foreach (OLShinseiLock lockobj in lockobjs) {
					lockobj.Dispose();
				}
			}
		}

		/// <summary>
		///	申請に対して送信を行うコマンドプロパティ
		/// <summary>
		public ICommand SendCmd {
            get {
                if (_SendCmd == null) {
                    _SendCmd = new RelayCommand(OnSendCmd);
                }
                return _SendCmd;
            }
		}

		/// <summary>
		/// Locks all selected units and requires every one of them to be Misousin. The locks stay
		/// held while the send dialog is open, because the finally block runs only after ShowDialog
		/// returns. The dialog's view model receives the selection list itself, and the list is
		/// refreshed only when the dialog returns true.
		/// </summary>
		private void OnSendCmd(object parameter) {
			List<OLShinseiLock> lockobjs = new List<OLShinseiLock>();
			try {
				DataGrid dg = parameter as DataGrid;
				if (dg != null) {
					IList selectedItems = dg.SelectedItems;
					if (selectedItems != null) {
						if (0 < selectedItems.Count) {
							bool doSouhu = true;
							foreach (object item in selectedItems) {
								OLShinseiUnit unit = item as OLShinseiUnit;
								if (unit != null) {
									var lockobj = unit.GetLockObject();
									if (lockobj.IsLocked) {
										lockobjs.Add(lockobj);
										if (unit.SyncRead(lockobj)) {
											// The empty branch accepts the unit and moves on to
											// the next one.
											if (unit.SyoriStatus == OLShinseiSyoriStatus.Misousin) {
											} else {
												MessageBox.Show("送信できる案件は「未送信」の案件です" + Environment.NewLine +
																"送信を中止します");
												doSouhu = false;
												break;
											}
										} else {
											MessageBox.Show("既に削除されている案件があります" + Environment.NewLine +
															"送信を中止します");
											doSouhu = false;
											break;
										}
									} else {
										MessageBox.Show("他のユーザが使用中の案件があります（ "
														+ lockobj.LockedMachineName + "／"
														+ lockobj.LockedUserName + " ）" + Environment.NewLine +
														"送信を中止します");
										doSouhu = false;
										break;
                                    }
								}
							}
							if (doSouhu) {
								OLShinseiSoushinDlg dlg = new OLShinseiSoushinDlg();
								OLShinseiSoushinVM vm = new OLShinseiSoushinVM(selectedItems, dlg);
								dlg.DataContext = vm;
								dlg.Owner = _window;
								bool? res = dlg.ShowDialog();
								if (res.HasValue && res.Value) {
									RefreshList();
								}
							}
						}
					}
				}
			} catch (Exception exce) {
				Log.Write(exce);
				MessageBox.Show(exce.Message);
			} finally {
				foreach (OLShinseiLock lockobj in lockobjs) {
					lockobj.Dispose();
				}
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
			try {
				DataGrid dg = parameter as DataGrid;
				if(dg != null) {
					OLShinseiUnit unit = dg.SelectedItem as OLShinseiUnit;
					if(unit != null) {
						using (OLShinseiLock lockobj = unit.GetLockObject()) {
							if (lockobj.IsLocked) {
								if (unit.SyncRead(lockobj)) {
									// Sousinzumi units are refused before any confirmation is
									// asked.
									if (unit.SyoriStatus == OLShinseiSyoriStatus.Sousinzumi) {
										MessageBox.Show("送信済は削除できません");
									} else {
										if (MessageBox.Show("件名「" + unit.Kenmei + "」の案件を削除します。" + Environment.NewLine +
															"よろしいですか？", "削除", MessageBoxButton.YesNo) == MessageBoxResult.Yes) {
											//リストの削除こっちが先じゃないと変更管理がトランザクション落ちのときに復活してしまう。
											DelList(unit);
											// The folder is deleted while the lock is still held,
											// after the list entry has been removed.
											unit.DeleteAnkenFolder();
											RefreshList();
										}
									}
								} else {
									MessageBox.Show("既に削除されています");
									RefreshList();
								}
							} else {
								MessageBox.Show("他のユーザが使用中です（ "
												+ lockobj.LockedMachineName + "／"
												+ lockobj.LockedUserName + " ）");
							}
						}
					}
				}
			} catch (Exception exce) {
				Log.Write(exce);
				MessageBox.Show(exce.Message);
			}
		}

		/// <summary>
		///	申請格納フォルダを開くコマンドプロパティ
		/// <summary>
		public ICommand OpenFolderCmd {
            get {
                if (_OpenFolderCmd == null) {
                    _OpenFolderCmd = new RelayCommand(OnOpenFolderCmd);
                }
                return _OpenFolderCmd;
            }
		}

		/// <summary>
		/// No lock is taken. Starting a process with a directory path opens that folder through the
		/// shell. A missing folder is treated as a deleted unit, and the list is refreshed.
		/// </summary>
		private void OnOpenFolderCmd(object parameter) {
			try {
				DataGrid dg = parameter as DataGrid;
				if (dg != null) {
					OLShinseiUnit unit = dg.SelectedItem as OLShinseiUnit;
					if (unit != null) {
						if (Directory.Exists(unit.AnkenFolder)) {
							Process.Start(unit.AnkenFolder);
						} else {
							MessageBox.Show("既に削除されています");
							RefreshList();
						}
					}
				}
			} catch (Exception exce) {
				Log.Write(exce);
				MessageBox.Show(exce.Message);
			}
		}

		/// <summary>
		///	処理状況へ戻るコマンドプロパティ
		/// <summary>
		public ICommand ToSyorijokyoCmd {
            get {
                if (_ToSyorijokyoCmd == null) {
                    _ToSyorijokyoCmd = new RelayCommand(OnToSyorijokyoCmd);
                }
                return _ToSyorijokyoCmd;
            }
		}

		/// <summary>
		/// Setting DialogResult closes a window shown with ShowDialog. If the window was not shown
		/// as a dialog, WPF throws InvalidOperationException, which is logged and shown here.
		/// </summary>
		private void OnToSyorijokyoCmd(object parameter) {
			try {
				_window.DialogResult = true;
			} catch (Exception exce) {
				Log.Write(exce);
				MessageBox.Show(exce.Message);
			}
		}

		/// <summary>
		///	閉じるコマンドプロパティ
		/// <summary>
		public ICommand CloseMeCmd {
            get {
                if (_CloseMeCmd == null) {
                    _CloseMeCmd = new RelayCommand(OnCloseMeCmd);
                }
                return _CloseMeCmd;
            }
		}

		private void OnCloseMeCmd(object parameter) {
			try {
				// A false result closes the window and tells the caller the user closed it rather
				// than returning to the processing view.
				_window.DialogResult = false;
			} catch (Exception exce) {
				Log.Write(exce);
				MessageBox.Show(exce.Message);
			}
		}

		/// <summary>
		///	申請外部取込み処理
		/// <summary>
		public ICommand ImportCmd {
            get {
                if (_ImportCmd == null) {
                    _ImportCmd = new RelayCommand(OnImportCmd);
                }
                return _ImportCmd;
            }
		}

		/// <summary>
		/// Imports the case folders returned by ImportShinseiUnit. A null result shows no message
		/// at all; an empty array reports that nothing was imported. Fudosan and ShougyoHojin
		/// folders become Otsugou units only when IsOtsugou is true. Kyoutaku and SKouken map to
		/// their own types, and any other kubun is skipped. For three folders, one Fudosan without
		/// IsOtsugou and two Kyoutaku that import, cnt ends at 2.
		/// </summary>
		private void OnImportCmd(object parameter) {
			try {
				string[] ankens = XRenkeiShinseiUnitUtil.Instance.ImportShinseiUnit();
				if (ankens != null) {
					int cnt = 0;
					if (0 < ankens.Length) {
						foreach (string ankenFolder in ankens) {
							AnkenCtx actx = AnkenCtxManager.Instance.LoadAnkenInfoXml(ankenFolder);
							if (actx != null) {
								//申請ユニットを作成
								OLShinseiUnit unit = null;
								TetsudukiKubun tetsuduki = OLShinseiUnit.GetTetsudukiKubun(actx.TetsudukiId);
								switch (tetsuduki) {
								case TetsudukiKubun.Fudosan:
								case TetsudukiKubun.ShougyoHojin:
									if (actx.IsOtsugou) {
										//登記一括
										unit = new OLShinseiUnit(OLShinseiType.Otsugou);
									}
									break;
								case TetsudukiKubun.Kyoutaku:
									//供託
									unit = new OLShinseiUnit(OLShinseiType.Kyoutaku);
									break;
								case TetsudukiKubun.SKouken:
									//記録原本
									unit = new OLShinseiUnit(OLShinseiType.SKouken);
									break;
								}
								if (unit != null) {
									//申請データの取込み
									AnkenCtx outactx = null;
									if (OLShinseiUnit.ImportShinsei(ankenFolder, unit, out outactx)) {
										unit.UpdateShinseiUnitProp(outactx);
										//申請種別ごとの一覧に登録
										OLShinseiIchiranVM ichiran = null;
										// Routing uses the unit's own ShinseiType, so an import
										// started from one list can add units to a sibling list.
										// cnt counts only units that reached a list.
										switch (unit.ShinseiType) {
										case OLShinseiType.Otsugou:
											ichiran = _olShinseiIchiransVM.OtsugouData;
											break;
										case OLShinseiType.Kyoutaku:
											ichiran = _olShinseiIchiransVM.KyoutakuData;
											break;
										case OLShinseiType.SKouken:
											ichiran = _olShinseiIchiransVM.SKoukenData;
											break;
										}
										if (ichiran != null) {
											ichiran.AddList(unit);
											ichiran.RefreshList();
											cnt++;
										}
									} else {
										//失敗した場合は取込み前の案件情報が残ってしまうので消しておく
										unit.DeleteAnkenFolder();
									}
								}
							}
						}
					}
					//取込み結果表示
					if (0 < cnt) {
						MessageBox.Show(cnt.ToString() + "件の申請データを取り込みました");
					} else {
						MessageBox.Show("取り込む申請データはありませんでした");
					}
				}
			} catch (Exception exce) {
				Log.Write(exce);
				MessageBox.Show(exce.Message);
			}
		}

		/// <summary>
		///	署名確認コマンドプロパティ
		/// <summary>
		public ICommand SignValidateCmd {
            get {
                if(_SignValidateCmd == null) {
                    _SignValidateCmd = new RelayCommand(OnSignValidateCmd);
                }
                return _SignValidateCmd;
			}
		}

		/// <summary>
		/// Validates the signature only for a unit with at least one signature. The validator
		/// executable beside the entry assembly runs against Shinsei\index.rdf inside the case
		/// folder. WaitForExit blocks this thread until the validator ends, and the unit stays
		/// locked the whole time.
		/// </summary>
		private void OnSignValidateCmd(object parameter) {
			try {
				DataGrid dg = parameter as DataGrid;
				if (dg != null) {
					OLShinseiUnit unit = dg.SelectedItem as OLShinseiUnit;
					if (unit != null) {
						using (OLShinseiLock lockobj = unit.GetLockObject()) {
							if (lockobj.IsLocked) {
								if (unit.SyncRead(lockobj)) {
									if (0 < unit.SignCount) {
										//LXDSigValidator.exe
										string vpath = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "LXDSigValidator.exe");
										using (Process p = Process.Start(vpath, " /TargetFile=\"" + Path.Combine(unit.AnkenFolder, "Shinsei\\index.rdf") + "\"")) {
											p.WaitForExit();
										}
									} else {
										MessageBox.Show("署名されていません");
									}
								} else {
									MessageBox.Show("既に削除されています");
									RefreshList();
								}
							} else {
								MessageBox.Show("他のユーザが使用中です（ "
												+ lockobj.LockedMachineName + "／"
												+ lockobj.LockedUserName + " ）");
							}
						}
					} else {
						MessageBox.Show("署名確認する案件を選択してください");
					}
				}
			} catch (Exception exce) {
				Log.Write(exce);
				MessageBox.Show(exce.Message);
			}
		}

		/// <summary>
		///	申請者利用者情報管理コマンドプロパティ
		/// <summary>
		public ICommand ShinseiUserMgrCmd {
            get {
                if(_ShinseiUserMgrCmd == null) {
                    _ShinseiUserMgrCmd = new RelayCommand(OnShinseiUserMgrCmd);
                }
                return _ShinseiUserMgrCmd;
			}
		}

		/// <summary>
		/// Opens the user list dialog owned by this window and refreshes the list only when the
		/// dialog returns true.
		/// </summary>
		private void OnShinseiUserMgrCmd(object parameter) {
			try {
				ShinseiUsersList dlg = new ShinseiUsersList();
				ShinseiUsersListVM vm = new ShinseiUsersListVM(dlg);
				dlg.DataContext = vm;
				dlg.Owner = _window;
				bool? res = dlg.ShowDialog();
				if(res.HasValue && res.Value) {
					RefreshList();
				}
			} catch (Exception exce) {
				Log.Write(exce);
				MessageBox.Show(exce.Message);
			}
		}

		/// <summary>
		///	外部出力コマンドプロパティ
		/// <summary>
		public ICommand ExportCmd {
            get {
                if(_ExportCmd == null) {
                    _ExportCmd = new RelayCommand(OnExportCmd);
                }
                return _ExportCmd;
			}
		}

		/// <summary>
		/// Locks every selected unit and requires Sakuseizumi or Misousin status. It then writes a
		/// session XML file, runs the exchanger executable beside the entry assembly with that
		/// file, and waits for it to exit. Units are marked exported only if the same file then
		/// holds Results/State equal to "0". All locks are disposed in the finally block.
		/// </summary>
		private void OnExportCmd(object parameter) {
            List<OLShinseiLock> lockobjs = new List<OLShinseiLock>();
			try {
				DataGrid dg = parameter as DataGrid;
				if (dg != null) {
					IList selectedItems = dg.SelectedItems;
					if (selectedItems != null) {
						if (0 < selectedItems.Count) {
							bool doExport = true;
							foreach (object item in selectedItems) {
								OLShinseiUnit unit = item as OLShinseiUnit;
								var lockobj = unit.GetLockObject();
								if (lockobj.IsLocked) {
									lockobjs.Add(lockobj);
									if (unit.SyncRead(lockobj)) {
										if (unit == null
											|| unit.SyoriStatus == OLShinseiSyoriStatus.Sakuseizumi
											|| unit.SyoriStatus == OLShinseiSyoriStatus.Misousin) {
										} else {
											doExport = false;
											break;
										}
									} else {
										MessageBox.Show("既に削除されている案件があります" + Environment.NewLine +
														"外部出力を中止します");
										doExport = false;
										break;
									}
								} else {
									MessageBox.Show("他のユーザが使用中の案件があります（ "
													+ lockobj.LockedMachineName + "／"
													+ lockobj.LockedUserName + " ）" + Environment.NewLine +
													"外部出力を中止します");
									doExport = false;
									break;
                                }
							}
							if (doExport) {
								// Session files go under an OLAnkenExportXML subfolder of the temp
								// folder. CreateDirectory does nothing if the folder already
								// exists. The "N" format gives a 32-digit hex name without
								// hyphens, so each export writes a new file.
								string periodFolder = Path.Combine(OLShinseiIchiranUtility.GetOLShinseiTempFolder(), "OLAnkenExportXML");
								Directory.CreateDirectory(periodFolder);
								string rpath = Path.Combine(periodFolder, Guid.NewGuid().ToString("N") + ".xml");
								// Builds ExportSession/Requests with one Request per unit. Null
								// ID, folder or kenmei values are written as empty strings,
								// GenerateCategory is always "ex", and CategoryID is empty.
								XElement requests = new XElement("Requests");
								foreach (object item in selectedItems) {
									OLShinseiUnit unit = item as OLShinseiUnit;
									if (unit != null) {
										requests.Add(new XElement("Request",
											new XElement("AnkenID", unit.GetIDString() ?? string.Empty),
											new XElement("AnkenFolder", unit.AnkenFolder ?? string.Empty),
											new XElement("AnkenMei", unit.Kenmei ?? string.Empty),
											new XElement("GenerateCategory", "ex"),
											new XElement("CategoryID", string.Empty)));
									}
								}
								XElement sessionHeaderElement = new XElement("ExportSession", requests);
								sessionHeaderElement.Save(rpath);
								string exchangerPath = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "LTokinetExchanger.exe");
								using (Process pexc = Process.Start(exchangerPath, " /Action=OlAnkenExport /SessionFile=\"" + rpath + "\"")) {
									pexc.WaitForExit();
								}
								// The external process is expected to write Results/State back
								// into the session file. A load failure or a missing element
								// leaves state empty, so nothing is marked exported.
								string state = string.Empty;
								try {
									state = XDocument.Load(rpath).Root.Element("Results")
															 .Element("State").Value;
								} catch { }
								if (state == "0")
                                    { 
									// Export is set on the same instances that sit in the grid,
									// and AddList stores each one. The refresh follows after the
									// loop.
									foreach (object item in selectedItems) {
										OLShinseiUnit unit = item as OLShinseiUnit;
										if (unit != null) {
											unit.Export = true;
											AddList(unit);
										}
									}
									RefreshList();
								}
							} else {
								MessageBox.Show("外部出力できる案件は「作成済」または「未送信」の案件です");
							}
						}
					}
				}
			} catch (Exception exce) {
				Log.Write(exce);
				MessageBox.Show(exce.Message);
			} finally {
				foreach (OLShinseiLock lockobj in lockobjs) {
					lockobj.Dispose();
				}
			}
		}
		#endregion//command

		#region listduration


		/// <summary>
		/// Any moment within the month works, because only its year and month are used: for the
		/// store key, the ListPeriod text and RemakeListData.
		/// </summary>
		private DateTime listDate { get; set; }
		/// <summary>
		/// Builds a text from the first to the last day of listDate's month. DaysInMonth padded
		/// with D2 gives 29 for a February in a leap year, so the text ends in /02/29.
		/// </summary>
		public string ListPeriod {
			get {
				return listDate.ToString("yyyy/MM/") +
				 "01 ～ " +
				 listDate.ToString("yyyy/MM/") +
				 DateTime.DaysInMonth(listDate.Year,listDate.Month).ToString("D2");
			}
		}

		#region ListChange_command
		private ICommand _ListChangeCmd = null;
		public ICommand ListChangeCmd {
			get {
				if(_ListChangeCmd == null) {
					_ListChangeCmd = new RelayCommand(OnListChangeCmd);
				}
				return _ListChangeCmd;
			}
		}

		/// <summary>
		/// Moves listDate by a year for "&lt;&lt;" and "&gt;&gt;", by a month for "&lt;" and
		/// "&gt;", and back to now for "n". Null or unknown parameters only rebuild the list.
		/// AddMonths clamps the day, so day 31 moved into a 30-day month becomes day 30, which does
		/// not matter because only the year and month are used.
		/// </summary>
		private void OnListChangeCmd(object parameter) {
			try {
				string c = parameter as string;
				if (c != null) {
					switch (c) {
					case "<<":
						listDate = listDate.AddYears(-1);
						CurrentUnit = null;
						break;
					case "<":
						listDate = listDate.AddMonths(-1);
						CurrentUnit = null;
						break;
					case "n":
						// CurrentUnit is kept here, so returning to the current month can reselect
						// the last unit added.
						listDate = DateTime.Now;
						break;
					case ">":
						listDate = listDate.AddMonths(1);
						CurrentUnit = null;
						break;
					case ">>":
						listDate = listDate.AddYears(1);
						CurrentUnit = null;
						break;
					default:
						break;
					}
				}
				// Both the period text and the list change, so both bindings are notified after
				// the cache is cleared.
				_ShinseiList = null;
				OnPropertyChanged("ListPeriod");
				OnPropertyChanged("ShinseiList");
			} catch (Exception exce) {
				Log.Write(exce);
				MessageBox.Show(exce.Message);
			}
		}
		#endregion

		#endregion

		/// <summary>
		///	リスト再作成処理
		/// <summary>
		public void RemakeListData() {
			using (PleaseWaitProgress ppROG = new PleaseWaitProgress("一覧再作成")) {
				ppROG.Message = "一覧再作成中．．．";
				_Ctx.ShinseiList.RemakeListData(_OLOLShinseiType, listDate.ToString("yyyyMM"), ppROG);
			}
			MessageBox.Show("一覧の再作成が終了しました。", "一覧再作成");
			RefreshList();
		}


		/// <summary>
		///	申請一覧の表示内容を登記に再登録させる処理
		/// <summary>
		public void ReRegistAnken(DataGrid dg) {
			if(dg == null) { return; }
			using (PleaseWaitProgress ppROG = new PleaseWaitProgress("再登録")) {
				ppROG.Message = "選択案件状態確認中．．．";
				List<OLShinseiUnit> units = new List<OLShinseiUnit>();
				foreach(var item in dg.SelectedItems) {
					OLShinseiUnit unit = item as OLShinseiUnit;
					if(unit.SyoriStatus == OLShinseiSyoriStatus.Sousinzumi) {
						units.Add(unit);
					}
				}
				if (0 < units.Count) {
					OLShinseiSoushinVM.ReRegistAnken(units, ppROG);
				}
			}
		}
	}
}
