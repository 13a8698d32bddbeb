/*
 * View model for changing the password of one ToukijouhouUserInfo. The user ID and old password
 * are read from that shared info object, and PasswordOld writes back to it; the typed password and
 * new password are kept locally. Rireki builds a time-sorted history from the stored passwords,
 * and RirekiList shows it only once the typed password equals the stored one.
 */
using Legal.G2Bridge.Tokinet.DataModel;
using Legal.UI.Util.MVVM;
using System;
using System.Collections.Generic;

namespace Legal.TJSNavigator.UserConfig.UI
{
    public class ChangePasswordVM : VMBase
    {
        public ChangePasswordVM(ToukijouhouUserInfo info)
        {
            this._info = info;
        }

        private ToukijouhouUserInfo _info;

        public string UserID { get { return this._info.UserName; } }

        private string _userPassword = string.Empty;
        public string UserPassword
        {
            get
            {
                return this._userPassword;
            }
            set
            {
                this._userPassword = value;
                // Raising RirekiList rather than UserPassword makes a bound history list re-read
                // RirekiList, which re-checks the typed password on each change.
                OnPropertyChanged("RirekiList");
            }
        }

        public string PasswordOld
        {
            get
            {
                return this._info.Password;
            }
            set
            {
                this._info.Password = value;
            }
        }
        private string _passwordNew = string.Empty;
        public string PasswordNew
        {
            get
            {
                return this._passwordNew;
            }
            set
            {
                this._passwordNew = value;
                OnPropertyChanged("PasswordNew");
            }
        }

        public List<ToukijouhouPasswordVM> RirekiList
        {
            get
            {
                // On a mismatch a new empty list is returned, so no history is exposed until the
                // typed password matches.
                if (this.UserPassword == this.PasswordOld)
                {
                    // With more than three entries and PasswordNew still empty, reading this
                    // property sets PasswordNew to the first history entry that differs from the
                    // typed password; once set, it is not overwritten. E.g. with history [p1, cur,
                    // p2, p3] and cur typed, p1 is picked.
                    if (this.Rireki.Count > 3 && String.IsNullOrEmpty(this.PasswordNew))
                    {
                        foreach (ToukijouhouPasswordVM vm in this.Rireki)
                        {
                            if (vm.Password != this.UserPassword)
                            {
                                this.PasswordNew = vm.Password;
                                break;
                            }
                        }
                    }
                    return this.Rireki;
                }
                else
                {
                    return new List<ToukijouhouPasswordVM>();
                }
            }
        }

        private List<ToukijouhouPasswordVM> _rireki;
        public List<ToukijouhouPasswordVM> Rireki
        {
            get
            {
                // Built once by insertion: each password goes before the first entry whose
                // formatted modify time compares greater as text, otherwise at the end, so equal
                // times keep their input order.
                if (this._rireki == null)
                {
                    this._rireki = new List<ToukijouhouPasswordVM>();
                    foreach (ToukijouhouPassword pw in this._info.Passwords)
                    {
                        try
                        {
                            bool flag = false;
                            int i = 0;
                            foreach (ToukijouhouPasswordVM vr in this._rireki)
                            {
                                // Example: list [A, C], new B; A is not greater but C is, so B
                                // goes to index 1, giving [A, B, C]. The order follows the
                                // formatted strings, not the DateTime values.
                                if (String.Compare(Legal.Util.DateTimeUtility.GetSimpleDateTimeString(pw.Modify),
                                    Legal.Util.DateTimeUtility.GetSimpleDateTimeString(vr.Modify)) < 0)
                                {
                                    this._rireki.Insert(i, new ToukijouhouPasswordVM(pw));
                                    flag = true;
                                    break;
                                }
                                i++;
                            }
                            if (!flag)
                            {
                                this._rireki.Add(new ToukijouhouPasswordVM(pw));
                            }
                        }
                        catch
                        {
                            // If formatting or comparing throws, the entry is appended unsorted
                            // rather than dropped.
                            this._rireki.Add(new ToukijouhouPasswordVM(pw));
                        }
                    }
                }
                return this._rireki;
            }
        }

        public class ToukijouhouPasswordVM
        {
            public ToukijouhouPasswordVM(ToukijouhouPassword password)
            {
                this._password = password;
            }
            private ToukijouhouPassword _password;

            public string Password
            {
                get { return this._password.Password; }
            }

            public DateTime? Modify
            {
                get { return this._password.Modify; }
            }

            public string ModifyString
            {
                get { return Legal.Util.DateTimeUtility.GetDateTimeString(this._password.Modify); }
            }

            public string ViewName
            {
                get { return "(" + this.ModifyString + ") " + Password; }
            }
        }
    }
}
