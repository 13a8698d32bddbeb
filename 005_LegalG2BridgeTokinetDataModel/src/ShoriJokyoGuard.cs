/*
 * Keeps a record file holding a check time, the latest update time, and a collection of
 * AnkenShoriJokyoGuard entries. Instances come only from CreateOrLoadIfExist, because the
 * constructor is private; that method loads the file from the path given by G2ConnectionPath when
 * the file exists. AddRireki appends an entry and raises SaishuKoshinNichiji to the newest value
 * seen. Save and SaveTo write only the entries updated within the last fourteen days, newest
 * first, while GetXElementValues returns every entry in stored order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Legal.Util.LXml;
using Legal.Util.IO;
using System.IO;
using System.Xml.Linq;
using Legal.G2Bridge.G2ENV;

namespace Legal.G2Bridge.Tokinet.DataModel
{
    /// <summary>
    /// 処理状況の見張りファイル
    /// </summary>
    public class ShoriJokyoGuard
    {

        /// <summary>
        /// The path is cached after the first non-empty value and is re-read from G2ConnectionPath
        /// while it is null or empty.
        /// </summary>
        private static string _s_fpath = null;
        private static String G2MihariFilePath
        {
            get
            {
                if (String.IsNullOrEmpty(_s_fpath))
                {
                    _s_fpath = G2ConnectionPath.ShoriJokyoGuardFilePath;
                }
                return _s_fpath;
            }
        }

        /// <summary>
        /// 処理状況の見張りファイルが存在するか
        /// </summary>
        /// <returns></returns>
        public static bool Exists()
        {
            return (File.Exists(G2MihariFilePath));
        }

        /// <summary>
        /// 処理状況の見張りファイル
        /// </summary>
        /// <returns></returns>
        public static ShoriJokyoGuard CreateOrLoadIfExist()
        {
            // A new instance starts with KakuninNichiji at DateTime.MinValue, SaishuKoshinNichiji
            // null and no entries, and that is what is returned when the file is missing.
            ShoriJokyoGuard instance = new ShoriJokyoGuard();

            if (Exists())
            {
                instance.LoadFrom(G2MihariFilePath);
            }
            return instance;
        }

        private ShoriJokyoGuard() { }

        public DateTime KakuninNichiji { get; set; }

        public DateTime? SaishuKoshinNichiji { get; set; }

        private AnkenShoriJokyoGuardCollection _shoriJokyos = new AnkenShoriJokyoGuardCollection();
        public AnkenShoriJokyoGuardCollection ShoriJokyos { get { return this._shoriJokyos; }  }

        /// <summary>
        /// A null item is ignored. Otherwise the entry's time is merged into SaishuKoshinNichiji
        /// before the item is added.
        /// </summary>
        public void AddRireki(AnkenShoriJokyoGuard item)
        {
            if (item != null)
            {
                UpdateKoshinNichiji(item.saishuKoshinNichiji);
                this._shoriJokyos.Add(item);
            }
        }

        /// <summary>
        /// Keeps the largest time seen. While nothing is set, any value is taken, including null.
        /// Once a value is set, null is ignored and only a later time replaces it. For example, a
        /// stored time of day 5 stays when day 3 arrives and becomes day 7 when day 7 arrives.
        /// </summary>
        private void UpdateKoshinNichiji(DateTime? val)
        {
            if (this.SaishuKoshinNichiji.HasValue)
            {
                if (val.HasValue)
                {
                    if (this.SaishuKoshinNichiji.Value < val.Value)
                    {
                        this.SaishuKoshinNichiji = val;
                    }
                }
            }
            else
            {
                this.SaishuKoshinNichiji = val;
            }
        }


        /// <summary>
        /// 処理状況の見張りファイル読込
        /// </summary>
        /// <param name="fPath"></param>
        private void LoadFrom(string fPath)
        {
            // An empty path is rejected the same way as a null path.
            if (String.IsNullOrEmpty(fPath))
            {
                throw new ArgumentNullException("FilePath");
            }
            XElement src = LXLinqExtentions.LoadByTransactStream(fPath);
            SetXElementValues(src);
        }


        /// <summary>
        /// 処理状況の見張りファイル出力
        /// 以下の条件で絞り込みます
        ///     処理状況の最終更新日時が２週間以内
        /// </summary>
        public void Save()
        {
            this.SaveTo(G2MihariFilePath);
        }

        /// <summary>
        /// 処理状況の見張りファイル出力
        /// 以下の条件で絞り込みます
        ///     処理状況の最終更新日時が２週間以内
        /// </summary>
        /// <param name="fPath"></param>
        public void SaveTo(String fPath)
        {
            // The element tree, with the fourteen-day filter and the sorting, is built before the
            // path is checked.
            XElement src = new XElement("ShoriJokyoGuard", GetXElementValuesEX());
            if (String.IsNullOrEmpty(fPath))
            {
                throw new ArgumentNullException("fPath");
            }
            // Creates the parent folder when it is missing, so the first save can succeed on a new
            // machine.
            String dir = Path.GetDirectoryName(fPath);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            LXLinqExtentions.SaveByTransactStream(src, fPath);
        }

        /// <summary>
        /// A missing KakuninNichiji gives DateTime.MinValue. SaishuKoshinNichiji is read as stored
        /// and is not recalculated from the entries.
        /// </summary>
        public void SetXElementValues(XElement src)
        {
            this.KakuninNichiji = src.GetDateTimeValue("KakuninNichiji", DateTime.MinValue);
            this.SaishuKoshinNichiji = src.GetNullableDateTimeValue("SaishuKoshinNichiji");
            var els = src.Element("ShoriJokyos");
            // When the ShoriJokyos element is absent, the current entries are kept. When it is
            // present, they are cleared first, because the collection's SetXElementValues only
            // appends.
            if (els != null)
            {
                this._shoriJokyos.Clear();
                this._shoriJokyos.SetXElementValues(els);
            }
        }
        /// <summary>
        /// Writes every entry, unfiltered and in stored order. Only GetXElementValuesEX is used by
        /// SaveTo.
        /// </summary>
        public object[] GetXElementValues()
        {
            return
              new object[]{
                    new XElement("KakuninNichiji",this.KakuninNichiji),
                    new XElement("SaishuKoshinNichiji",this.SaishuKoshinNichiji),
                    new XElement("ShoriJokyos",this._shoriJokyos.GetXElementValues()),
                };
        }
        /// <summary>
        /// The limit is midnight fourteen days before today, and the check is inclusive, so an
        /// entry updated at any time on that day is still written.
        /// </summary>
        public object[] GetXElementValuesEX()
        {
            return
              new object[]{
                    new XElement("KakuninNichiji",this.KakuninNichiji),
                    new XElement("SaishuKoshinNichiji",this.SaishuKoshinNichiji),
                    new XElement("ShoriJokyos",this._shoriJokyos.GetXElementValuesEX(DateTime.Today.AddDays(-14))),
                };
        }

    }

    /// <summary>
    /// A List-backed ICollection that also reads and writes its entries as ShoriJokyo elements.
    /// </summary>
    public class AnkenShoriJokyoGuardCollection
        : ICollection<AnkenShoriJokyoGuard>
    {
        private List<AnkenShoriJokyoGuard> _items = new List<AnkenShoriJokyoGuard>();

        /// <summary>
        /// Appends to the existing items without clearing them, so calling it twice duplicates
        /// entries.
        /// </summary>
        public void SetXElementValues(XElement src)
        {
            AnkenShoriJokyoGuard temp;
            foreach (var el in src.Elements("ShoriJokyo"))
            {
                temp = new AnkenShoriJokyoGuard();
                temp.SetXElementValues(el);
                this._items.Add(temp);
            }
        }

        public object[] GetXElementValues()
        {
            List<XElement> lists = new List<XElement>();
            foreach (var item in this._items)
            {
                lists.Add(new XElement("ShoriJokyo", item.GetXElementValues()));
            }
            return lists.ToArray();
        }

        public object[] GetXElementValuesEX(DateTime limit)
        {
            List<XElement> lists = new List<XElement>();
            foreach (var item in this._items)
            {
                // Entries with no update time are always left out, and entries older than the
                // limit are dropped.
                if (item.saishuKoshinNichiji != null)
                {
                    if (item.saishuKoshinNichiji.Value >= limit)
                    {
                        lists.Add(new XElement("ShoriJokyo", item.GetXElementValues()));
                    }
                }
            }

            //表示順をソート
            XShoriJokyoComparer comparer = new XShoriJokyoComparer();
            // List.Sort is not stable, so entries with equal times may come out in any order
            // relative to each other.
            lists.Sort(comparer);

            return lists.ToArray();
        }

        /// <summary>
        /// 本来の並び順を変更するので、二度と使わないIComparer
        /// </summary>
        class XShoriJokyoComparer : IComparer<XElement>
        {
            /// <summary>
            /// Null elements sort last. Each element's saishuKoshinNichiji child is read, and a
            /// missing or unreadable child counts as DateTime.MinValue, which places the element at
            /// the end. The comparison is reversed, so newer times sort first.
            /// </summary>
            public int Compare(XElement x, XElement y)
            {
                if (x == null && y == null)
                {
                    return 0;
                }

                if (x == null)
                    return 1;

                if (y == null)
                    return -1;


                DateTime xValue = x.GetDateTimeValue("saishuKoshinNichiji", DateTime.MinValue);
                DateTime yValue = y.GetDateTimeValue("saishuKoshinNichiji", DateTime.MinValue);

                //降順
                return yValue.CompareTo(xValue);
            }
        }


        public void Add(AnkenShoriJokyoGuard item)
        {
            this._items.Add(item);
        }

        public void Clear()
        {
            this._items.Clear();
        }

        public bool Contains(AnkenShoriJokyoGuard item)
        {
            return this._items.Contains(item);
        }

        public void CopyTo(AnkenShoriJokyoGuard[] array, int arrayIndex)
        {
            this._items.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return this._items.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(AnkenShoriJokyoGuard item)
        {
            return this._items.Remove(item);
        }

        public IEnumerator<AnkenShoriJokyoGuard> GetEnumerator()
        {
            return this._items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
