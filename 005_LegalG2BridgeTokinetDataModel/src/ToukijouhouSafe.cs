/*
 * Reads and writes per-user credentials in a PKI key safe whose file path comes from
 * G2ConnectionPath. The "idpwd" folder holds one memo token per user, titled with the user name,
 * whose content is the current password. The "rireki" folder holds an XML file token per user
 * listing past passwords as Auth elements with Pw and ModifyDate attributes. GetUserInfo merges
 * both reads into a ToukijouhouUserInfo, and SaveUserPassword starts from that merged state,
 * applies the new password, then deletes and re-adds both tokens. The public getters swallow safe
 * errors and return empty results, while the private loaders and the save wrap failures in
 * ToukiJouhouUserSafeException. A separate config XML holds one NotSaveRireki flag.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using Legal.LibComWrapper;
using System.Diagnostics.Contracts;
using Legal.Util.IO;
using Legal.Util.LXml;
using Legal.G2Bridge.G2ENV;

namespace Legal.G2Bridge.Tokinet.DataModel
{
    /// <summary>
    /// 登記情報提供センターのアクセスラッパ
    /// </summary>
    public static class ToukiJouhouSafe
    {
        /// <summary>
        /// Token type codes compared with getDataTokenType: 1 marks the memo token carrying the
        /// password text, and 2 marks the file token carrying the history XML.
        /// </summary>
        private const uint DataTokenTypeMemo = 1u;
        private const uint DataTokenTypeFile = 2u;

        /// <summary>
        /// Neither getter throws on safe errors, so an unknown user yields an empty password and an
        /// empty history rather than an exception. The returned object keeps userName exactly as
        /// passed, while both lookups trim it first.
        /// </summary>
        public static ToukijouhouUserInfo GetUserInfo(string userName)
        {
            ToukijouhouUserInfo userInfo = new ToukijouhouUserInfo(userName, ToukiJouhouSafe.GetUserPassword(userName));
            foreach (ToukijouhouPassword pass in ToukiJouhouSafe.GetUserPasswords(userName))
            {
                userInfo.Passwords.Add(pass);
            }
            return userInfo;
        }

        /// <summary>
        /// ユーザー名からパスワード取得
        /// </summary>
        /// <param name="userName">ユーザー名</param>
        /// <returns>ユーザーパスワード</returns>
        public static string GetUserPassword(string userName)
        {
            // Trimming lets " user1 " match a token titled "user1". A null name throws here,
            // outside the catch below.
            userName = userName.Trim();

            // パスワード情報Lから対象のパスワードを取得
            {
                // Any failure, including having no token for this user, ends in string.Empty, so
                // callers cannot tell a missing entry from an unreadable safe.
                try
                {
                    return ToukiJouhouSafe.LoadUserPassword(userName);
                }
                catch
                {
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// ユーザー名から全てのパスワード履歴取得
        /// </summary>
        /// <param name="userName">ユーザー名</param>
        /// <returns>全パスワード履歴</returns>
        public static ToukijouhouPassword[] GetUserPasswords(string userName)
        {
            // A null name throws here, before the try.
            userName = userName.Trim();

            var result = new List<ToukijouhouPassword>();

            // パスワード情報Lから対象のパスワードを取得
            {
                try
                {
                    // If the history token is missing or unreadable, the catch leaves result empty
                    // and an empty array is returned.
                    XmlDocument rirekiDoc = ToukiJouhouSafe.LoadUserRirekiDocument(userName);

                    // "//Auth" matches Auth elements at any depth, so the AuthInfo/Rireki/Auth
                    // layout written by SaveUserPassword is found.
                    foreach (XmlElement node in rirekiDoc.SelectNodes("//Auth"))
                    {
                        string pass = node.GetAttribute("Pw");
                        string date = node.GetAttribute("ModifyDate");
                        DateTime? modifyDate = Legal.Util.DateTimeUtility.GetDateTimeFromSimpleDateTimeString(date);
                        // Entries whose Pw attribute is missing or empty are dropped. The parsed
                        // date is stored whatever it is, including null.
                        if (!string.IsNullOrEmpty(pass))
                            result.Add(new ToukijouhouPassword() { Password = pass, Modify = modifyDate });
                    }
                }
                catch
                {
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// ユーザー名からパスワード取得
        /// </summary>
        /// <param name="userName">ユーザー名</param>
        /// <returns>ユーザーパスワード</returns>
        private static string LoadUserPassword(string userName)
        {
            // Walks the "idpwd" tokens in order and returns the text of the first memo-type token
            // whose Title equals userName exactly, with ordinal, case-sensitive comparison. A
            // token with a matching title but another type is skipped and the scan continues.
            try
            {
                string safefile = G2ConnectionPath.TkjIDPasswordSafeFilePath;
                using (Legal.LibComWrapper.PKI.PkiKeySafeMgr util = Legal.LibComWrapper.PKI.PkiKeySafeMgr.Instance)
                using (Legal.LibComWrapper.PKI.PkiKeySafe safe = util.openKeySafeEz(false, safefile, "<KEYSAFE_USER>", "<KEYSAFE_PASSWORD>", IntPtr.Zero))
                using (Legal.LibComWrapper.PKI.PkiKeySafeFolder folder = safe.findKeySafeFolderByName("idpwd"))
                using (Legal.LibComWrapper.PKI.PkiEnumDataToken enu = folder.getEnumDataToken())
                {
                    // A null enumerator means nothing to scan, so control falls through to the
                    // throw below.
                    if (enu != null)
                    {
                        while (!enu.isEndData())
                        {
                            string title = enu.getNVStr("Title");
                            if (userName.Equals(title))
                            {
                                using (Legal.LibComWrapper.PKI.PkiDataToken t = enu.getData())
                                {
                                    if (t.getDataTokenType() == DataTokenTypeMemo)
                                    {
                                        byte[] bin = t.exportTo();
                                        using (MemoryStream m = new MemoryStream(bin))
                                        {
                                            // StreamReader(Stream) decodes as UTF-8 and honours a
                                            // byte-order mark if present.
                                            var reader = new StreamReader(m);
                                            return reader.ReadToEnd();
                                        }
                                    }
                                }

                            }
                            // Every path that does not return must reach nextData, or the loop
                            // would re-read the same token forever.
                            enu.nextData();
                        }
                    }
                }
                // This is thrown inside the try, so the catch below wraps it too. Callers only
                // ever see ToukiJouhouUserSafeException, with the real cause as InnerException.
                throw new Exception("パスワード情報Lへアクセスできませんでした");
            }
            catch (Exception ex)
            {
                throw new ToukiJouhouUserSafeException("登記情報電子金庫アクセスエラー", ex);
            }
        }

        /// <summary>
        /// Same scan as LoadUserPassword, but over "rireki". A token matches only when its Title
        /// equals the name, its Ext is "xml" in any case, and its type is file. The exported bytes
        /// are parsed as XML, and a malformed document is wrapped like any other failure.
        /// </summary>
        private static XmlDocument LoadUserRirekiDocument(string userName)
        {
            try
            {
                string safefile = G2ConnectionPath.TkjIDPasswordSafeFilePath;
                using (Legal.LibComWrapper.PKI.PkiKeySafeMgr util = Legal.LibComWrapper.PKI.PkiKeySafeMgr.Instance)
                using (Legal.LibComWrapper.PKI.PkiKeySafe safe = util.openKeySafeEz(false, safefile, "<KEYSAFE_USER>", "<KEYSAFE_PASSWORD>", IntPtr.Zero))
                using (Legal.LibComWrapper.PKI.PkiKeySafeFolder folder = safe.findKeySafeFolderByName("rireki"))
                using (Legal.LibComWrapper.PKI.PkiEnumDataToken enu = folder.getEnumDataToken())
                {
                    if (enu != null)
                    {
                        while (!enu.isEndData())
                        {
                            string title = enu.getNVStr("Title");
                            if (userName.Equals(title) && string.Equals(enu.getNVStr("Ext"), "xml", StringComparison.OrdinalIgnoreCase))
                            {
                                using (Legal.LibComWrapper.PKI.PkiDataToken t = enu.getData())
                                {
                                    if (t.getDataTokenType() == DataTokenTypeFile)
                                    {
                                        byte[] bin = t.exportTo();
                                        using (MemoryStream m = new MemoryStream(bin))
                                        {
                                            XmlDocument rirekiDoc = new XmlDocument();
                                            rirekiDoc.Load(m);
                                            return rirekiDoc;
                                        }
                                    }
                                }

                            }
                            enu.nextData();
                        }
                    }
                }

                throw new Exception("履歴情報XMLへアクセスできませんでした");
            }
            catch (Exception ex)
            {
                throw new ToukiJouhouUserSafeException("登記情報電子金庫アクセスエラー", ex);
            }
        }

        /// <summary>
        /// 電金庫へ保存
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        public static void SaveUserPassword(string username, string password)
        {
            // Starting from the merged state keeps earlier history. Because GetUserInfo swallows
            // read errors, an unreadable safe still lets the save continue, with a history that
            // holds only the new password.
            ToukijouhouUserInfo info = ToukiJouhouSafe.GetUserInfo(username);
            // Either restamps the matching history entry or appends a new one, and sets
            // info.Password, which is what gets written below.
            info.SetNewPassword(password);

            try
            {
                string safefile = G2ConnectionPath.TkjIDPasswordSafeFilePath;
                using (Legal.LibComWrapper.PKI.PkiKeySafeMgr util = Legal.LibComWrapper.PKI.PkiKeySafeMgr.Instance)
                using (Legal.LibComWrapper.PKI.PkiKeySafe safe = util.openKeySafeEz(false, safefile, "<KEYSAFE_USER>", "<KEYSAFE_PASSWORD>", IntPtr.Zero))
                {
                    using (Legal.LibComWrapper.PKI.PkiKeySafeFolder folder = safe.findKeySafeFolderByName("idpwd"))
                    {
                        using (Legal.LibComWrapper.PKI.PkiEnumDataToken enu = folder.getEnumDataToken())
                        {
                            if (enu != null)
                            {
                                while (!enu.isEndData())
                                {
                                    // Removes at most one old password token: the first memo-type
                                    // token with this exact title. The loop then stops, because
                                    // break skips nextData.
                                    string title = enu.getNVStr("Title");
                                    // findをしっかりした上で削除。
                                    if (info.UserName.Equals(title))
                                    {
                                        using (Legal.LibComWrapper.PKI.PkiDataToken t = enu.getData())
                                        {
                                            if (t.getDataTokenType() == DataTokenTypeMemo)
                                            {
                                                t.destroy();
                                                break;
                                            }
                                        }

                                    }
                                    enu.nextData();
                                }
                            }
                        }
                        // This runs after the enumerator is disposed and whether or not an old
                        // token was found, so the first save for a user creates the entry. The
                        // title is the user name and the content is the password.
                        folder.addMemoDataToken(info.UserName, info.Password, IntPtr.Zero);
                    }

                    using (Legal.LibComWrapper.PKI.PkiKeySafeFolder folder = safe.findKeySafeFolderByName("rireki"))
                    {
                        using (Legal.LibComWrapper.PKI.PkiEnumDataToken enu = folder.getEnumDataToken())
                        {
                            if (enu != null)
                            {
                                while (!enu.isEndData())
                                {
                                    string title = enu.getNVStr("Title");
                                    // findをしっかりした上で削除。
                                    if (info.UserName.Equals(title) && string.Equals(enu.getNVStr("Ext"), "xml", StringComparison.OrdinalIgnoreCase))
                                    {
                                        using (Legal.LibComWrapper.PKI.PkiDataToken t = enu.getData())
                                        {
                                            t.destroy();
                                            break;
                                        }

                                    }
                                    enu.nextData();
                                }
                            }
                        }

                        {
                            // The document is rebuilt from scratch: an AuthInfo root with an empty
                            // ID, a Ctx block with Uid and empty SuPW, Kubun and Memo, and a
                            // Rireki block. The loader reads back only the Auth elements.
                            XmlDocument rirekiDoc = new XmlDocument();
                            rirekiDoc.AppendChild(rirekiDoc.CreateXmlDeclaration("1.0", null, null));

                            XmlElement infoElement = rirekiDoc.CreateElement("AuthInfo");
                            rirekiDoc.AppendChild(infoElement);
                            infoElement.SetAttribute("ID", string.Empty);
                            {
                                XmlElement ctxElement = infoElement.AppendNewChildElement("Ctx");
                                ctxElement.AppendNewChildElement("Uid", info.UserName);
                                ctxElement.AppendNewChildElement("SuPW", string.Empty);
                                ctxElement.AppendNewChildElement("Kubun", string.Empty);
                                ctxElement.AppendNewChildElement("Memo", string.Empty);
                                XmlElement rirekiElement = infoElement.AppendNewChildElement("Rireki");
                                // Every history entry is written back, including those carried
                                // over, so the list only grows across saves.
                                foreach (ToukijouhouPassword pass in info.Passwords)
                                {
                                    var passElement = rirekiElement.AppendNewChildElement("Auth");

                                    passElement.SetAttribute("Pw", pass.Password);
                                    // Written with GetSimpleDateTimeString, the counterpart of the
                                    // parser GetUserPasswords uses when reading.
                                    passElement.SetAttribute("ModifyDate", Legal.Util.DateTimeUtility.GetSimpleDateTimeString(pass.Modify));
                                }
                            }

                            {
                                // The file token is added from a real file, so the XML is staged
                                // under %TEMP%\Legal named after the user.
                                string filename = Path.Combine(Path.Combine(Path.GetTempPath(), @"Legal"), info.UserName + ".xml");
                                // CreateDirectory does nothing if the folder already exists, so
                                // repeated saves are fine.
                                Directory.CreateDirectory(Path.GetDirectoryName(filename));
                                rirekiDoc.Save(filename);
                                try
                                {
                                    folder.addFileDataToken(filename, IntPtr.Zero);
                                }
                                finally
                                {
                                    // The temp copy holds passwords, so it is removed right after
                                    // the attempt to store it in the safe.
                                    File.Delete(filename);
                                }
                            }
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                // Any failure, from opening the safe to storing the file token, surfaces as this
                // exception with the cause inside.
                throw new ToukiJouhouUserSafeException("登記情報電子金庫アクセスエラー", ex);
            }
        }
        // ユーザ情報オプション保存
        public static void SaveRirekiOption(bool noSave)
        {
            // Writes <Config><NotSaveRireki>True|False</NotSaveRireki></Config>. bool.ToString
            // gives "True" or "False", which Boolean.Parse in loadRirekiOption accepts.
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", null, null));

            XmlElement confElement = doc.CreateElement("Config");
            doc.AppendChild(confElement);
            confElement.AppendNewChildElement("NotSaveRireki",noSave.ToString ());

            string pathName = G2ConnectionPath.TkjIDPasswordConfigPath;
            // Create mode is used because the whole file is written fresh each time.
            using (Stream fs =  IOUtils.OpenTransactStream(pathName,IOUtils.TransactStreamMode.Create))
            {
                doc.Save(fs);
            }
        }

        // ユーザ情報オプション読み込み
        public static bool loadRirekiOption()
        {
            // A missing file, a missing element (SelectSingleNode returns null, so InnerText
            // throws), or text other than true/false in any case all land in the catch and give
            // false.
            try
            {
                string file = G2ConnectionPath.TkjIDPasswordConfigPath;
                using (Stream fs = IOUtils.OpenTransactStream(file, IOUtils.TransactStreamMode.Read))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(fs);

                    XmlNode note = doc.SelectSingleNode("/Config/NotSaveRireki");
                    return Boolean.Parse(note.InnerText);
                } 
            }
            catch
            {
                //何らかの理由にて、要素がない場合、 false で返却
            }
            // Reached only through the catch, so false is the default when the option cannot be
            // read.
            return false;
        }
    }
    

    /// <summary>
    /// ユーザ情報が見つからない場合のExceptionクラス
    /// </summary>
    [Serializable]
    public class ToukiJouhouUserNotFoundException : Exception
    {
        string _userName;
        /// <summary>
        /// Keeps the user name both in the formatted message and in UserName, so handlers can read
        /// it without parsing the text.
        /// </summary>
        public ToukiJouhouUserNotFoundException(string userName)
            : base(string.Format("利用者({0})の情報は登録されていません", userName))
        {
            this._userName = userName;
        }

        public string UserName { get { return this._userName; } }
    }

    [Serializable]
    public class ToukiJouhouUserSafeException : Exception
    {
        /// <summary>
        /// The loaders and SaveUserPassword throw this through the two-argument form, carrying the
        /// original exception as InnerException.
        /// </summary>
        public ToukiJouhouUserSafeException(string message)
            : base(message)
        {
        }
        public ToukiJouhouUserSafeException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
