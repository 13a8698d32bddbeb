/*
 * Turns a path such as 【A・B〈2〉・C】 into a chain of ObjectPathItem objects, where each item keeps a
 * link to the one on its left. To resolve the path, it asks only the last item, which then
 * resolves its left items recursively against the IObjectBindCtx. Parse must run before
 * BindToObject or GetObjectCount; the string constructor does this for you.
 */
using System;
using System.Collections.Generic;

namespace Legal.Guardian.Model.ObjectBind
{
  class ObjectPathExpr
  {
    /// <summary>
    /// After creating this instance, you have to call Parse.
    /// </summary>
    public ObjectPathExpr()
    {
    }

    public ObjectPathExpr(string expr)
      : this()
    {
      this.Parse(expr);
    }

    /// <summary>
    /// Segments in left-to-right order; each new item is linked to the item before it.
    /// </summary>
    private List<ObjectPathItem> items = new List<ObjectPathItem>();

    #region Object Bider
    /// <summary>
    /// Prepare to call this, after calling Parse.
    /// </summary>
    /// <param name="bctx"></param>
    /// <returns></returns>
    public object BindToObject(IObjectBindCtx bctx)
    {
      // Empty only if Parse was never called, because Parse always adds at least one item.
      if (this.items.Count < 1)
        return null;

      ObjectPathItem lastItem = this.items[this.items.Count - 1];
      return lastItem.BindToObject(bctx);
    }

    public int GetObjectCount(IObjectBindCtx bctx)
    {
      // -1 signals "no count", the same value ObjectPathItem uses when nothing resolves.
      if (this.items.Count < 1)
        return -1;

      ObjectPathItem lastItem = this.items[this.items.Count - 1];
      return lastItem.GetObjectCount(bctx);
    }
    #endregion //Object Bider

    #region Parse
    /// <summary>
    /// For example "【A・B・C】" becomes "A・B・C" and then the items A, B and C; two separators in a row
    /// give an item with an empty name. Calling Parse again appends to the items already present.
    /// </summary>
    public void Parse(string expr)
    {
      string work = this.trimKakko(expr);

      int idx = 0;
      while (true)
      {
        idx = work.IndexOf('・');
        if (idx < 0)
        {
          // The text after the last separator, or the whole text when there is none, becomes the
          // final item.
          AddItem(work);
          break;
        }

        string b = work.Substring(0, idx);
        work = work.Remove(0, idx + 1);
        AddItem(b);
        continue;
      }
    }

    private void AddItem(string itemExpr)
    {
      ObjectPathItem leftItem = null;
      if (this.items.Count > 0)
        leftItem = this.items[this.items.Count - 1];
      ObjectPathItem item = new ObjectPathItem(this, leftItem);
      item.Parse(itemExpr);
      this.items.Add(item);
    }

    /// <summary>
    /// 先頭の【と末尾の】を除いた文字列を返す
    /// </summary>
    /// <param name="expr"></param>
    /// <returns></returns>
    private string trimKakko(string expr)
    {
      // An empty string makes dst[0] throw, and "【" alone empties dst so the end check throws too.
      string dst = expr;
      if (dst[0] == '【')
        dst = dst.Substring(1);
      if (dst[dst.Length - 1] == '】')
        dst = dst.Substring(0, dst.Length - 1);

      return dst;
    }
    #endregion //Parse
  }
}
