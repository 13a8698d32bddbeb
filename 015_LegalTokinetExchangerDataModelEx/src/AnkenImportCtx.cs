/*
 * Collects import items added one at a time through addItem and hands them out as an array,
 * alongside an input zip path that Prepare rejects when null or empty.
 */
using System;
using System.Collections.Generic;

namespace Legal.Tokinet.Exchanger.DataModel.Exchange
{
    internal class AnkenImportCtx
    {
        private List<ImportAnkenItem> _items = new List<ImportAnkenItem>();

        public int ImportAnkenItemCount 
        { 
            get
            {
                return _items.Count;
            } 
        }

        /// <summary>
        /// 入力されたzipファイルパスを返します。
        /// </summary>
        public string InputZipPath { get; set; }

        /// <exception cref="ArgumentNullException">パスが空です</exception>
        public void Prepare()
        {
            if (string.IsNullOrEmpty(this.InputZipPath))
            {
                throw new ArgumentNullException("入力ZIPファイルが指定されていません");
            }
        }

        public ImportAnkenItem[] GetImportAnkenItems()
        {
            // ToArray builds a new array each call, so changing the result does not touch the
            // list, and items added afterwards are not in an earlier result.
            return _items.ToArray();
        }

        public void addItem(ImportAnkenItem item)
        {
            _items.Add(item);
        }
    }
}
