/*
 * One segment of an object path: a member name plus an optional 〈...〉 suffix holding a one-based
 * index or a count marker. The first segment looks up its name in the bind context, and if that
 * fails it asks every context object that is an item container. Each later segment asks the object
 * bound by its left neighbour for the named item. The result is then narrowed: a DataTable is
 * wrapped as a row collection or replaced by its row count, and any bindable collection is reduced
 * to one element.
 */
using System;
using System.Collections.Generic;

namespace Legal.Guardian.Model.ObjectBind
{
  class ObjectPathItem
  {
    ObjectPathExpr ownerExpr;
    ObjectPathItem leftItem;

    public ObjectPathItem(ObjectPathExpr ownerExpr, ObjectPathItem leftItem)
    {
      this.ownerExpr = ownerExpr;
      this.leftItem = leftItem;
    }

    #region Object Bider
    /// <summary>
    /// For example "B〈2〉" stores index 1, so a DataTable found under B is wrapped and the record
    /// for its second row is returned. With no suffix, the DataTable itself is returned unwrapped.
    /// </summary>
    public object BindToObject(IObjectBindCtx bctx)
    {
      object objTarget = this.GetTargetObjectFromParent(bctx);
      if (objTarget != null)
      {

        if (this.objectIdx >= 0 && objTarget != null)
        {
          System.Data.DataTable dt = objTarget as System.Data.DataTable;
          if (dt != null)
            objTarget = new DataTableEnumCtx(dt);
        }

        // The count marker replaces a DataTable with its row count as a boxed int.
        if (this.objectIdx == -3)
        {
          System.Data.DataTable dt = objTarget as System.Data.DataTable;
          if (dt != null)
            objTarget = dt.Rows.Count;
        }

        Legal.Guardian.Model.SDM.IBindableObjectCollection hCol = objTarget as Legal.Guardian.Model.SDM.IBindableObjectCollection;
        if (hCol != null)
        {
          int idx = 0;
          // Any index of zero or below, including the -1, -2 and -3 markers, selects the first
          // element.
          if (this.objectIdx > 0)
            idx = this.objectIdx;

          objTarget = hCol.GetObjectItemByIndex(idx);
        }
      }
      
      return objTarget;
    }

    /// <summary>
    /// Unlike BindToObject, a DataTable is always wrapped here, whatever the suffix, so its row
    /// count is returned; anything that does not resolve to a collection gives -1.
    /// </summary>
    public int GetObjectCount(IObjectBindCtx bctx)
    {
      int counter = -1;

      object objTarget = this.GetTargetObjectFromParent(bctx);
      if (objTarget != null)
      {
        System.Data.DataTable dt = objTarget as System.Data.DataTable;
        if (dt != null)
          objTarget = new DataTableEnumCtx(dt);

        Legal.Guardian.Model.SDM.IBindableObjectCollection hCol = objTarget as Legal.Guardian.Model.SDM.IBindableObjectCollection;
        if (hCol != null)
        {
          counter = hCol.GetObjectItemCount();
        }
      }
      return counter;
    }

    /// <summary>
    /// Each call resolves the whole chain to its left again, so nothing is cached between calls.
    /// </summary>
    private object GetTargetObjectFromParent(IObjectBindCtx bctx)
    {
      object objTarget = null;
      if (this.leftItem == null)
      {
        objTarget = bctx.FindByName(this.objectName);
        if (objTarget == null)
        {
          // The order returned by GetAllObject decides which matching object wins.
          object[] os = bctx.GetAllObject();
          foreach (object oo in os)
          {
            objTarget = this.FindThisTargetObjecItem(oo);
            if (objTarget != null)
              break;
          }
        }
      }
      else
      {
        object obj = this.leftItem.BindToObject(bctx);
        if (obj != null)
          objTarget = this.FindThisTargetObjecItem(obj);
      }

      return objTarget;
    }

    private object FindThisTargetObjecItem(object oTarget)
    {
      // Only item containers can be searched by name; any other object gives null.
      Legal.Guardian.Model.SDM.IBindableObjectItemContainer hBo = oTarget as Legal.Guardian.Model.SDM.IBindableObjectItemContainer;
      if (hBo == null)
        return null;

      return hBo.GetObjectItem(this.objectName);
    }
    #endregion //Target Bid


    #region parse

    private string objectName;

    /// <summary>
    /// -2 : nothing
    /// -1 : for all
    /// -3 : count
    /// n >=0 : target index
    /// </summary>
    private int objectIdx = -1; 

    /// <summary>
    /// "B" gives name B and index -1; "B〈3〉" gives index 2; any text containing 数 gives -3; text
    /// that fails to parse gives -2. A missing 〉 or empty 〈〉 keeps -1, and anything after 〉 is
    /// ignored.
    /// </summary>
    public void Parse(string expr)
    {
      int adr = expr.IndexOf('〈');
      if (adr < 0)
      {
        this.objectName = expr;
        return;
      }

      this.objectName = expr.Substring(0, adr);
      expr = expr.Remove(0, adr + 1);

      int adre = expr.IndexOf('〉');
      if (adre > 0)
      {
        string ss = expr.Substring(0, adre).Trim();
        if (ss.IndexOf('数') >= 0)
        {
          this.objectIdx = -3;
        }
        else
        {
          try
          {
            // The text is passed through Legal.Util.StringUtil.ZenkakuToHankaku before int.Parse
            // reads it.
            ss = Legal.Util.StringUtil.ZenkakuToHankaku(ss);
            this.objectIdx = int.Parse(ss);
            // Turns the one-based index into a zero-based one, so 〈0〉 becomes -1 and behaves as if
            // no index were given.
            this.objectIdx--;
          }
          catch
          {
            this.objectIdx = -2;
          }
        }
      }

    }


    #endregion
  }
}
