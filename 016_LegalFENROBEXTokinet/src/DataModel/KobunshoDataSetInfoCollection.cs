/*
 * Keeps KobunshoDataSetInfo entries in a list in insertion order and persists them as a run of
 * KobunshoDataSetInfo XML elements, each wrapping the child elements the entry itself produces.
 * SetXElementValues appends the entries it parses to those already held, GetXElementValues returns
 * the elements for the caller to place under a parent, and MakeClone copies every entry through
 * the entry's own MakeClone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Legal.FENROBEX.Tokinet.DataModel
{
    public class KobunshoDataSetInfoCollection : ICollection<KobunshoDataSetInfo>
    {
        List<KobunshoDataSetInfo> _items = new List<KobunshoDataSetInfo>();

        #region public

        public KobunshoDataSetInfo this[int idx]
        {
            get { return _items[idx]; }
        }
        #endregion

        #region persistance

        public void SetXElementValues(System.Xml.Linq.XElement src)
        {
            // Children with any other local name are ignored, and parsed entries are appended, so
            // loading into a non-empty collection keeps the old entries as well.
            foreach (var var in src.Elements())
            {
                string localName = var.Name.LocalName;
                if (localName.Equals("KobunshoDataSetInfo"))
                {
                    KobunshoDataSetInfo item = new KobunshoDataSetInfo();
                    item.SetXElementValues(var);
                    this.Add(item);
                }//if
            }//foreach
        }

        public object[] GetXElementValues()
        {
            List<object> ret = new List<object>();
            foreach (var var in _items)
            {
                // Elements follow list order, so saving and then loading back keeps each entry at
                // the same index.
                ret.Add(new XElement("KobunshoDataSetInfo", var.GetXElementValues()));
            }
            return ret.ToArray();
        }

        public KobunshoDataSetInfoCollection MakeClone()
        {
            KobunshoDataSetInfoCollection inst = new KobunshoDataSetInfoCollection();
            foreach (var var in _items)
            {
                // Each entry is cloned rather than shared, so edits through the copy leave this
                // collection's entries untouched.
                inst._items.Add(var.MakeClone());
            }
            return inst;
        }

        #endregion

        #region ICollection<KobunshoDataSetInfo> メンバ

        public void Add(KobunshoDataSetInfo item)
        {
            _items.Add(item);
        }

        public void Clear()
        {
            _items.Clear();
        }

        /// <summary>
        /// KobunshoDataSetInfo does not override Equals, so Contains and Remove match only the very
        /// same instance, never a copy made by MakeClone.
        /// </summary>
        public bool Contains(KobunshoDataSetInfo item)
        {
            return _items.Contains(item);
        }

        public void CopyTo(KobunshoDataSetInfo[] array, int arrayIndex)
        {
            _items.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public bool IsReadOnly
        {
            get { return true; }
        }

        public bool Remove(KobunshoDataSetInfo item)
        {
            return _items.Remove(item);
        }

        #endregion

        #region IEnumerable "メンバ

        public IEnumerator<KobunshoDataSetInfo> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion

    }
}
