// Stand-in for the PKI middleware wrapper's name/value bag (Legal.LibComWrapper.NVStrBagSeq, NVStrItem).
// The real one wraps a COM object of the middleware; this one is a plain list.
using System;
using System.Collections.Generic;

namespace Legal.LibComWrapper
{
    /// <summary>
    /// 名前と値の組
    /// </summary>
    public class NVStrItem
    {
        public NVStrItem(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }

        public string Value { get; private set; }
    }

    /// <summary>
    /// 名前と値の組の並び
    /// </summary>
    public class NVStrBagSeq : IDisposable
    {
        private List<NVStrItem> _items = new List<NVStrItem>();

        public int getCount()
        {
            return _items.Count;
        }

        public NVStrItem GetItemAt(int index)
        {
            return _items[index];
        }

        internal void add(string name, string value)
        {
            _items.Add(new NVStrItem(name, value));
        }

        public void Dispose()
        {
        }
    }
}
