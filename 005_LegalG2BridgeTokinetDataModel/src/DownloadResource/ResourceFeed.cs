/*
 * Holds the metadata of one downloaded resource and persists it as an XML "entry" element: a
 * title, release and local update times, a relative placement folder, and whether the stored copy
 * contains a user ID. LoadFrom reads a file through LXLinqExtentions and passes the element to
 * SetXElementValues. SaveTo builds the element from GetXElementValues and writes it back. The two
 * mapping methods must therefore agree on element names for a saved feed to load again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using Legal.Util.LXml;

namespace Legal.G2Bridge.Tokinet.DataModel.DownloadResource
{
    /// <summary>
    /// リソースビューです。
    /// </summary>
    public class ResourceFeed
    {
        /// <summary>
        /// A new feed starts unloaded; Loaded turns true only after a LoadFrom that completes
        /// without an exception.
        /// </summary>
        public ResourceFeed()
        {
            this.Loaded = false;
        }

        /// <summary>
        /// Copies the five data properties but not Loaded, so the copy reads as unloaded; a null
        /// source gives an empty, unloaded feed.
        /// </summary>
        public ResourceFeed(ResourceFeed feed)
        {
            if (feed != null)
            {
                this.Title = feed.Title;
                this.Published = feed.Published;
                this.Updated = feed.Updated;
                this.Link = feed.Link;
                this.ExistUserID = feed.ExistUserID;
            }
        }

        /// <summary>
        /// タイトル
        /// </summary>
        public string Title { get; set; }
        
        /// <summary>
        /// リリース日時
        /// </summary>
        public DateTime Published { get; set; }

        /// <summary>
        /// ローカル更新日時
        /// </summary>
        public DateTime Updated { get; set; }

        /// <summary>
        /// 配置先フォルダ相対Path
        /// </summary>
        public string Link { get; set; }

        /// <summary>
        /// 保存ローカルにUserIDを含むリソースを所持しているか？
        /// </summary>
        public Nullable<bool> ExistUserID { get; set; }

        /// <summary>
        /// 保存ローカルから情報を読み込み済みか？
        /// </summary>
        public bool Loaded { get; set; }

        public void LoadFrom(string fPath)
        {
            try
            {
                // Loaded is reset first, so any failure below leaves it false, including the null
                // or empty path check. The empty catch means callers learn of a failure only
                // through Loaded.
                this.Loaded = false;
                if (string.IsNullOrEmpty(fPath))
                    throw new ArgumentNullException("FilePath");

                XElement el = LXLinqExtentions.LoadByTransactStream(fPath);
                SetXElementValues(el);

                Loaded = true;
            }
            catch
            {
            }
        }

        public void SaveTo(string fPath)
        {
            XElement el = new XElement("entry", GetXElementValues());
            if (string.IsNullOrEmpty(fPath))
                throw new ArgumentNullException("fPath");

            // The parent folder is created when absent so the transacted write has somewhere to
            // go.
            string dir = Path.GetDirectoryName(fPath);
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            el.SaveByTransactStream(fPath);
        }

        public void SetXElementValues(XElement src)
        {
            this.Title = src.GetStringValue("title");
            // DateTime.MinValue is passed as the fallback for a missing or unreadable published or
            // updated value.
            this.Published = src.GetDateTimeValue("published", DateTime.MinValue);
            this.Updated = src.GetDateTimeValue("updated", DateTime.MinValue);
            this.Link = src.GetStringValue("link");
            this.ExistUserID = src.GetNullableBoolValue("ExistUserID");
        }

        public object[] GetXElementValues()
        {
            List<XElement> els = new List<XElement>()
            {
                 new XElement("title", this.Title),
                 new XElement("published", this.Published),
                 new XElement("updated", this.Updated),
                 new XElement("link", this.Link)
            };
            // ExistUserID is written only when known, so a saved entry keeps "unknown" apart from
            // false.
            if (this.ExistUserID != null)
                els.Add(new XElement("ExistUserID", this.ExistUserID.Value));

            return els.ToArray();
        }
    }
}
