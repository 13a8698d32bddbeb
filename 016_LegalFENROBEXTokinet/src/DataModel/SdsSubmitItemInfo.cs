/*
 * Models a tree of files and folders on disk, where every item is located by a root folder plus a
 * path relative to it, so that sizes, attachment counts and a flat list of files can be taken from
 * the tree. A file item reads its byte length once, at construction. A scanned folder item reads
 * its directory at construction. It adds one child for each file, then one for each subdirectory,
 * and each subdirectory child scans itself through the same constructor. Size and GetAllFileInfo
 * recurse through the children, so totals reflect the disk as it was when the tree was built.
 * Children created through AddFileInfo and AddDirectoryInfo take the parent's RootFolder. A
 * scanned folder also passes its own Shubetsu to every child.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Legal.FENROBEX.Tokinet.DataModel
{
    public abstract class SdsSubmitItemInfo
    {
        protected SdsSubmitItemInfo(SdsSubmitItemShubetsu shubetsu, string rootFolder, string relFileName)
        {
            this.Shubetsu = shubetsu;
            this.RelPath = relFileName;
            this.RootFolder = rootFolder;
        }
        public bool IsAttachment
        {
            get
            {
                // This is an ordering comparison on the enum. Any value at or above Tempu_Begin
                // counts as an attachment, so attachment kinds need underlying values from that
                // member upward.
                if (this.Shubetsu < SdsSubmitItemShubetsu.Tempu_Begin)
                {
                    return false;
                }
                return true;
            }
        }
        public SdsSubmitItemShubetsu Shubetsu { get; set; }
        public string RootFolder { get; set; }
        public string RelPath { get; set; }
        public string FullPath
        {
            get
            {
                // If RelPath is itself an absolute path, Path.Combine returns it unchanged and
                // RootFolder is ignored.
                return Path.Combine(this.RootFolder, this.RelPath);
            }
        }

        public string UrlEncodedRelPath
        {
            get
            {
                //Winではサブディレクトリ付きファイルをZIPするのにバックスラッシュを使ってよいのだが、
                //T2提出物の出力結果法とそろえるため、ここでスラッシュに変更して利用。
                string path = RelPath.Replace('\\', '/');

                //日本語ファイルの場合、URLエンコーディングしないとT2エラーとなる。
                string escaped = System.Uri.EscapeUriString(path);
                return escaped;
            }
        }

        /// <summary>
        /// Flattens this item to its leaf files. A file returns itself, and a folder returns every
        /// file beneath it in depth-first child order.
        /// </summary>
        public abstract SdsSubmitFileInfo[] GetAllFileInfo();
        public abstract long Size { get; }
    }

    public class SdsSubmitFileInfo : SdsSubmitItemInfo
    {
        private long _size;
        internal SdsSubmitFileInfo(SdsSubmitItemShubetsu shubetsu, string rootFolder, string relFileName)
            : base(shubetsu, rootFolder, relFileName)
        {
            // The length is read once here. The file must exist when the item is built, because
            // FileInfo.Length throws otherwise, and later changes to the file do not show up in
            // Size.
            var fileInfo = new System.IO.FileInfo(this.FullPath);
            _size = fileInfo.Length;
        }

        public override long Size
        {
            get
            {
                return _size;
            }
        }

        public override SdsSubmitFileInfo[] GetAllFileInfo()
        {
            return new SdsSubmitFileInfo[] { this };
        }
    }

    public abstract class SdsSubmitFolderInfoBase : SdsSubmitItemInfo, IEnumerable<SdsSubmitItemInfo>
    {
        /// <summary>
        /// Children are kept in insertion order. A scanned folder adds its files first, then its
        /// subfolders.
        /// </summary>
        private List<SdsSubmitItemInfo> _subItems = new List<SdsSubmitItemInfo>();
        protected SdsSubmitFolderInfoBase(SdsSubmitItemShubetsu shubetsu, string rootFolder, string relFileName)
            : base(shubetsu, rootFolder, relFileName)
        {
        }

        private void AddItem(SdsSubmitItemInfo itemInfo)
        {
            _subItems.Add(itemInfo);
        }

        public override long Size
        {
            get
            {
                // The sum is recursive. For example, files of 100 and 200 bytes plus a subfolder
                // whose files total 50 give 350, and an empty folder gives 0.
                long sz = 0;
                foreach (var subItem in _subItems)
                {
                    sz += subItem.Size;
                }
                return sz;
            }
        }

        public override SdsSubmitFileInfo[] GetAllFileInfo()
        {
            var lst = new List<SdsSubmitFileInfo>();
            foreach (var subItem in _subItems)
            {
                var files = subItem.GetAllFileInfo();
                if (files != null && files.Length > 0)
                {
                    lst.AddRange(files);
                }
            }
            return lst.ToArray();
        }

        protected void AddFileInfo(SdsSubmitItemShubetsu shubetsu, string relFileName)
        {
            var childInfo = new SdsSubmitFileInfo(shubetsu, this.RootFolder, relFileName);
            this.AddItem(childInfo);
        }
        protected void AddDirectoryInfo(SdsSubmitItemShubetsu shubetsu, string relFileName)
        {
            // Constructing the folder child scans its directory immediately, so this call walks
            // the whole subtree before it returns.
            var childInfo = new SdsSubmitFolderInfo(shubetsu, this.RootFolder, relFileName);
            this.AddItem(childInfo);
        }

        /// <summary>
        /// Only direct children are counted, not items inside subfolders. A subfolder counts as one
        /// if its own Shubetsu qualifies.
        /// </summary>
        public int GetAttachmentCount()
        {
            int cnt = 0;
            foreach (var subItem in this._subItems)
            {
                if (subItem.IsAttachment)
                {
                    cnt++;
                }
            }
            return cnt;
        }

        public int ItemsCount
        {
            get
            {
                return _subItems.Count;
            }
        }

        #region IEnumerable メンバ
        public IEnumerator<SdsSubmitItemInfo> GetEnumerator()
        {
            return _subItems.GetEnumerator();
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        #endregion
    }

    public class SdsSubmitFolderInfo : SdsSubmitFolderInfoBase
    {
        internal SdsSubmitFolderInfo(SdsSubmitItemShubetsu shubetsu, string rootFolder, string relFileName)
            : base(shubetsu, rootFolder, relFileName)
        {
            //全フォルダの全ファイルを登録
            foreach (var fpath in Directory.GetFiles(this.FullPath))
            {
                var fname=Path.GetFileName(fpath);
                // The child path stays relative to the same RootFolder. For example, relFileName
                // "a" and file "x.pdf" combine to "a" plus separator plus "x.pdf".
                var relFile = Path.Combine(relFileName, fname);
                this.AddFileInfo(shubetsu, relFile);
            }
            //全フォルダをサブフォルダに登録
            foreach (var fpath in Directory.GetDirectories(this.FullPath))
            {
                var fname = Path.GetFileName(fpath);
                var relFile = Path.Combine(relFileName, fname);
                this.AddDirectoryInfo(shubetsu, relFile);
            }
        }
    }
}
