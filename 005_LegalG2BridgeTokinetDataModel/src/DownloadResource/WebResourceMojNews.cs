/*
 * Downloads a news feed described by a ResourceInfo and keeps it only if the saved file parses as
 * XML with an rss root. The web response is requested lazily on first use and is then shared by
 * Published and DownloadResource, so both read the same single request. Dispose closes the
 * response if it was ever created.
 */
using System;
using System.IO;
using System.Net;
using Legal.Util.IO;
using System.Xml.Linq;

namespace Legal.G2Bridge.Tokinet.DataModel.DownloadResource
{
    class WebResourceMojNews:IWebResource, IDisposable
    {
        ResourceInfo _info;
        WebResponse _response;

        public WebResourceMojNews(ResourceInfo info)
        {
            this._info = info;
        }

        WebResponse Response
        {
            get
            {
                if (this._response == null)
                {
                    WebRequest wr = _info.CreateWebRequest();
                    this._response = wr.GetResponse();
                }
                return this._response;
            }
        }

        bool CheckMojNewsFile(string file)
        {
            try
            {
                // Any read or XML error makes the check return false instead of throwing.
                using (StreamReader reader = new StreamReader(file))
                {

                    XDocument doc = XDocument.Load(reader);

                    if (doc.Root == null)
                    {
                        return false;
                    }
                    else
                    {
                        if (doc.Root.Name == "rss")
                        {
                            return true;
                        }
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        #region IWebResource メンバ

        public DateTime? Published
        {
            get
            {
                HttpWebResponse resp = this.Response as HttpWebResponse;
                // Takes the value from the Last-Modified header of the HTTP response.
                return resp.LastModified;
            }
        }

        public void DownloadResource(string file)
        {
            using (Stream stm = this.Response.GetResponseStream())
            using (Stream outputStream = IOUtils.GetOutputStream(file))
            {
                IOUtils.CopyStream(stm, outputStream);
            }

            // Validation runs after the copy, so a rejected download is still on disk at file when
            // the exception is thrown.
            if (!CheckMojNewsFile(file))
            {
                throw new Exception("構造が正しく無いため、ダウンロードを中止します");
            }
        }

        #endregion

        #region IDisposable メンバ

        public void Dispose()
        {
            // Does nothing when no request was ever sent.
            if (this._response != null)
            {
                this._response.Close();
            }
        }

        #endregion
    }
}
