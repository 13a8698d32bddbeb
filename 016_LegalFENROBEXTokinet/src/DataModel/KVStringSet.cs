/*
 * Holds string values under case-insensitive string keys, treating a null key as the empty key,
 * and reads or writes them as item elements with a key attribute. The indexer is the one path for
 * get and set: Import, the XML loader and the XML writer all go through it, so they share its key
 * handling and its null result for a missing key. MakeClone and Clone copy the entries into a new
 * instance, so later adds or removals in either set do not affect the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
namespace Legal.FENROBEX.Tokinet.DataModel{
/// <summary>
/// 文字列定数セットを表現するクラス
/// 任意の文字列キーで任意の文字列値を管理します
/// </summary>
public class KVStringSet : ICloneable {
	/// <summary>
	/// Keys compare with OrdinalIgnoreCase, so "Abc" and "ABC" address the same entry and the later
	/// write wins.
	/// </summary>
	private Dictionary<string, string> _items = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
	/// <summary>
	/// キーストリング
	/// </summary>
	/// <param name="key"></param>
	/// <returns></returns>
	private string RegularKey(string key) {
		// Null and empty both become the empty string, since a Dictionary throws on a null key.
		if (!string.IsNullOrEmpty(key)) {
			return key;
		}
		return string.Empty;
	}
	/// <summary>
	/// 保持している定数セット数
	/// </summary>
	public int Count {
		get {
			return _items.Count;
		}
	}
	/// <summary>
	/// 指定したキーの値を取得または設定します。（設定なし=null）
	/// </summary>
	/// <param name="key"></param>
	/// <returns></returns>
	public string this[string key] {
		get {
			try {
				// A missing key throws KeyNotFoundException, which becomes null here, so callers
				// cannot tell a missing key from one stored with a null value.
				return _items[RegularKey(key)];
			} catch {
				return null;
			}
		}
		set {
			try {
				key = RegularKey(key);
				_items[key] = value;
			} catch {
			}
		}
	}
	/// <summary>
	/// 保持しているキーの一覧を取得します。
	/// </summary>
	/// <returns></returns>
	public string[] GetKeys() {
		return _items.Keys.ToArray();
	}
	/// <summary>
	/// 全ての項目をクリアします。
	/// </summary>
	public void Clear() {
		_items.Clear();
	}
	/// <summary>
	/// キー項目に設定された定数を除去します
	/// </summary>
	public bool Remove(string key) {
		return _items.Remove(key);
	}
	/// <summary>
	/// 複製を作成します。
	/// </summary>
	/// <returns></returns>
	public KVStringSet MakeClone() {
		var ret = new KVStringSet();
		foreach (var item in this._items) {
			ret._items[item.Key] = item.Value;
		}
		return ret;
	}
	/// <summary>
	/// 他のオブジェクトから項目を取り込みます
	/// </summary>
	public void Import(KVStringSet other) {
		if (other == null) {
			return;
		}
		foreach (string key in other.GetKeys()) {
			this[key] = other[key];
		}
	}
	#region XElement連携
	public void SetXElementValues(XElement src) {
		if (src != null) {
			XName itemName = "item";
			// An item without a key attribute is stored under the empty key, and repeated keys,
			// compared case-insensitively, keep the last item's text.
			foreach (var child in src.Elements(itemName)) {
				string subKey = string.Empty; 
				var keyAttr = child.Attribute("key");
				if (keyAttr != null) {
					subKey = keyAttr.Value;
				}
				var value = child.Value;
				this[subKey] = value;
			}
		}
	}
	/// <summary>
	/// Returns object[] so the elements can be passed straight as content to an XElement
	/// constructor, in the form SetXElementValues reads back.
	/// </summary>
	public object[] GetXElementValues() {
		List<XElement> ret = new List<XElement>();
		foreach (var key in this.GetKeys()) {
			ret.Add(new XElement("item",
				new XAttribute("key", key),
				this[key]
			));
		}
		return ret.ToArray();
	}
	#endregion

	public object Clone() {
		return this.MakeClone();
	}
}
}
