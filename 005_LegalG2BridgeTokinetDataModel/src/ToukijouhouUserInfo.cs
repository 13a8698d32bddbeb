/*
 * Holds one user's name, current password and password history, and updates the history so each
 * entry records when that password was last set.
 */
using System;
using System.Collections.Generic;

namespace Legal.G2Bridge.Tokinet.DataModel
{
    /// <summary>
    /// 登記情報提供サービスへアクセスするためのユーザーパスワード情報
    /// </summary>
    public class ToukijouhouUserInfo
    {
        string _username;
        string _password;

        List<ToukijouhouPassword> _passwords = new List<ToukijouhouPassword>();

        public ToukijouhouUserInfo(string username, string password)
        {
            this._username = username;
            this._password = password;
        }

        public string UserName { get { return this._username; } }
        public string Password { get { return this._password; } set { this._password = value; } }
        /// <summary>
        /// This is the live list, not a copy, so callers such as GetUserInfo fill it directly.
        /// </summary>
        public List<ToukijouhouPassword> Passwords { get { return this._passwords; } }

        /// <summary>
        /// Searches the history for an entry with identical text. If one is found, only that first
        /// match is restamped with local DateTime.Now; otherwise a new entry is appended. For
        /// example, with a history of [A, B], setting A adds nothing and refreshes A's time, while
        /// setting C appends C. The current password always becomes the new value.
        /// </summary>
        public void SetNewPassword(string password)
        {
            ToukijouhouPassword newone = null;
            foreach (var item in Passwords)
            {
                if (item.Password == password)
                {
                    newone = item;
                    break;
                }
            }

            if (newone == null)
            {
                newone = new ToukijouhouPassword() { Password = password };
                this.Passwords.Add(newone);
            }

            newone.Modify = DateTime.Now;
            this._password = password;
        }


    }

    /// <summary>
    /// 登記情報提供サービスへアクセスするためのパスワード情報
    /// </summary>
    public class ToukijouhouPassword
    {
        public string Password { get; set; }
        public DateTime? Modify { get; set; }
    }
}
