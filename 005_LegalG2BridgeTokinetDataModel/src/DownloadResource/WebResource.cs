/*
 * Two IWebResource implementations that fetch a resource with a web request built from a
 * ResourceInfo. WebResourceSite sends its request lazily, streams the response into the target
 * file, and then throws unless the first line holds only digits and commas. WebResourceLegalNews
 * downloads in its constructor into a GUID-named temp file. It also updates the shared feed's
 * user-ID flag from a response header, reads the Atom updated date from the temp copy, and copies
 * that copy out on request. Dispose closes the response or deletes the temp file.
 */
using System;
using System.Linq;

using System.IO;
using System.Xml;
using Legal.Util.LXml;
using Legal.Util.IO;

namespace Legal.G2Bridge.Tokinet.DataModel.DownloadResource
{
    /// <summary>
    /// 登記所サイト情報のウェブレスポンスに対する操作
    /// </summary>
    class WebResourceSite : IWebResource
    {
        ResourceInfo _info;
        System.Net.WebResponse _response;

        public WebResourceSite(ResourceInfo info)
        {
            _info = info;
        }

        /// <summary>
        /// ウェブレスポンスが無い場合に取得して返します
        /// </summary>
        private System.Net.WebResponse Response
        {
            get
            {
                // The request is sent on first use of Published or DownloadResource, and the same
                // response serves both, so using both costs a single request.
                if (_response == null)
                {
                    System.Net.WebRequest request = _info.CreateWebRequest();
                    _response = request.GetResponse();
                }
                return _response;
            }
        }

        /// <summary>
        /// ダウンロードしたファイルが登記所サイト情報かどうかを、先頭行が数字とカンマのみで構成されているかで確認する
        /// </summary>
        /// <param name="file"></param>
        private bool CheckSiteFile(string file)
        {
            try
            {
                using (StreamReader reader = new StreamReader(file))
                {
                    // Only the first line is checked: "123,45,6" passes, "123, 45" fails on the
                    // space, and an empty file fails.
                    string readAllLine = reader.ReadLine();
                    if (string.IsNullOrEmpty(readAllLine))
                    {
                        return false;
                    }

                    for (int i = 0; i < readAllLine.Length; i++)
                    {
                        if ("0123456789,".IndexOf(readAllLine.Substring(i, 1)) == -1)
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
            catch
            {
            }
            // Reached also when reading the file throws, so an unreadable file counts as invalid.
            return false;
        }

        #region IWebResource メンバ

        public DateTime? Published
        {
            get 
            {
                System.Net.HttpWebResponse response = Response as System.Net.HttpWebResponse;
                // Taken from the HTTP Last-Modified header of the cached response.
                return response.LastModified;
            }
        }

        public void DownloadResource(string file)
        {
            using (Stream input = Response.GetResponseStream())
            using (Stream output = IOUtils.GetOutputStream(file))
            {
                IOUtils.CopyStream(input, output);
            }
            // The file is written before validation, so when the check fails the downloaded
            // content is still at file when the exception propagates.
            if (!CheckSiteFile(file))
            {
                throw new Exception("構造が正しく無いため、ダウンロードを中止します");
            }
        }

        /// <summary>
        /// このオブジェクトが使用してるリソースを解放する
        /// </summary>
        public void Dispose()
        {
            // Only a response that was actually obtained is closed; an unused instance sends no
            // request.
            if (_response != null)
            {
                _response.Close();
            }
        }

        #endregion
    }


    /// <summary>
    /// お知らせリソースに対する操作
    /// </summary>
    /// <remarks>
    /// 取得したリソースは一時フォルダ内のファイルにキャッシュし、Disposeで削除します。
    /// </remarks>
    class WebResourceLegalNews : IWebResource
    {
        /// <summary>
        /// リソース情報
        /// </summary>
        ResourceInfo _info;

        /// <summary>ダウンロードしたリソースのローカルキャッシュ</summary>
        string _tempFile;

        public WebResourceLegalNews(ResourceInfo info)
        {
            _info = info;
            // Fetching happens in the constructor, and its errors do not surface here: the catch
            // in Init deletes the temp file, and a later Published call then throws because the
            // file cannot be loaded.
            Init();
        }

        /// <summary>ユーザID送信連動 送信状態</summary>
        public bool? ExistUserID { get; set; }
        
        /// <summary>
        /// リソースを取得して一時ファイルに保存し、ユーザID送信状態を更新します
        /// </summary>
        private void Init()
        {
            _tempFile = GetTempFile();
            try
            {
                System.Net.WebRequest request = _info.CreateWebRequest();
                using (System.Net.WebResponse response = request.GetResponse())
                {
                    // ユーザID送信連動 送信状態
                    var feed = _info.ShareFeed;
                    bool isUpdated = false;
                    // Tri-state update of the shared flag from the LglUID header: a header equal
                    // to the request's value turns null or false into true, a different value
                    // turns true into false, and a missing header turns true into null; isUpdated
                    // records whether anything changed.
                    if ((response.Headers != null) && response.Headers.AllKeys.Contains("LglUID"))
                    {
                        if (response.Headers["LglUID"] == _info.Headers["LglUID"])
                        {
                            if (!feed.ExistUserID.HasValue)
                            {
                                feed.ExistUserID = true;
                                isUpdated = true;
                            }
                            else if ((!feed.ExistUserID.Value) && feed.ExistUserID.HasValue)
                            {
                                feed.ExistUserID = true;
                                isUpdated = true;
                            }
                        }
                        else
                        {
                            // A different value changes only true, to false; null stays null.
                            if (feed.ExistUserID.HasValue && feed.ExistUserID.Value)
                            {
                                feed.ExistUserID = false;
                                isUpdated = true;
                            }
                        }
                    }
                    else
                    {
                        // A missing header changes only true, to null; false stays false.
                        if (feed.ExistUserID != null)
                        {
                            if (feed.ExistUserID.Value)
                            {
                                feed.ExistUserID = null;
                                isUpdated = true;
                            }
                        }
                    }

                    // Mirrors the shared flag on this instance even when nothing changed.
                    this.ExistUserID = feed.ExistUserID;
                    // Writes the feed back only when it was loaded and the flag changed, stamping
                    // Updated with the current time.
                    if (feed.Loaded && isUpdated)
                    {
                        feed.Updated = DateTime.Now;
                        feed.SaveTo(_info.ShareFeedPath);
                    }

                    // The body is copied after the flag update; if the copy fails, the catch
                    // removes the partial temp file.
                    using (System.IO.Stream input = response.GetResponseStream())
                    using (System.IO.Stream output = Legal.Util.IO.IOUtils.GetOutputStream(_tempFile))
                    {
                        Legal.Util.IO.IOUtils.CopyStream(input, output);
                    }
                }
            }
            catch
            {
                if (System.IO.File.Exists(_tempFile))
                {
                    System.IO.File.Delete(_tempFile);
                }
            }
        }

        /// <summary>
        /// 一時リソースのローカルキャッシュのパスを返します
        /// </summary>
        /// <remarks>
        /// 一時フォルダ直下のフォルダに、GUIDのファイル名で作成します。
        /// </remarks>
        /// <returns></returns>
        private string GetTempFile()
        {
            string folder = Path.Combine(Path.GetTempPath(), @"Legal");
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            // A GUID file name keeps separate instances from sharing one cache file.
            return Path.Combine(folder, Guid.NewGuid().ToString());
        }

        #region IWebResource メンバ

        /// <summary>
        /// 最終更新日時を調べて返します
        /// </summary>
        /// <returns></returns>
        public DateTime? Published
        {
            get
            {
                // Either returns a parsed date or throws; a missing temp file, a missing
                // feed/updated element or unparsable text all end in the same exception.
                DateTime? result = null;
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(_tempFile);

                    XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
                    ns.AddNamespace("ns", @"http://www.w3.org/2005/Atom");
                    // The prefix ns is bound to the Atom namespace, so elements with no namespace
                    // do not match.
                    XmlNode node = doc.SelectSingleNode("//ns:feed/ns:updated", ns);
                    result = DateTime.Parse(node.InnerText);
                }
                catch
                {
                    throw new Exception("構造が正しく無いため、ダウンロードを中止します");
                }
                return result;
            }
        }

        /// <summary>
        /// ローカルキャッシュから指定のファイルへリソースをコピーします
        /// </summary>
        /// <param name="file"></param>
        public void DownloadResource(string file)
        {
            // Reads from the temp copy, so it can be called repeatedly until Dispose deletes that
            // copy.
            using (System.IO.Stream input = IOUtils.GetInputStream(_tempFile))
            using (System.IO.Stream output = IOUtils.GetOutputStream(file))
            {
                IOUtils.CopyStream(input, output);
            }
        }

        /// <summary>
        /// 自身のリソースを解放
        /// </summary>
        public void Dispose()
        {
            if (File.Exists(_tempFile))
            {
                File.Delete(_tempFile);
            }
        }
        #endregion
    }
}
