/*
 * Presents a DataTable to the template engine as a two-level enumeration, rows and then the
 * columns of one row, and to the binding code as an indexed collection of row records.
 * DataTableEnumCtx hands out TEDataCtxEnumerator, which is its own Current item and reads columns
 * by name at its present row. That enumerator's GetEnumCtx gives TERecordColumnDataCtx, whose
 * enumerator walks the columns of whatever row the row enumerator is on at read time, not a saved
 * copy. TableRecordAdaptor instead fixes one row index and looks up columns by name. Since each
 * enumerator returns itself as Current, an item has to be read before the next MoveNext.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Legal.TemplateEngine;

using Legal.Guardian.Model.SDM;

namespace Legal.Guardian.Model.ObjectBind
{
  /// <summary>
  /// テーブルオブジェクトに対して列挙を実行するためのコンテキスト
  /// </summary>
  class DataTableEnumCtx : ITEDataEnumCtx, IBindableObjectCollection
  {
    private DataTable dTable;
    public DataTableEnumCtx(DataTable dTable)
    {
      if (dTable == null)
        throw new ArgumentNullException("dataTable");

      this.dTable = dTable;
    }

    public int RowCount
    {
      get { return this.dTable.Rows.Count; }
    }

    public int ColumnCount
    {
      get { return this.dTable.Columns.Count; }
    }

    /// <summary>
    /// Linear search that ignores case and returns the first match; a null or empty name, or no
    /// match, gives null.
    /// </summary>
    public DataColumn FindColumn(string name)
    {
      if (!(string.IsNullOrEmpty(name)))
      {
        for (int i = 0; i < this.dTable.Columns.Count; i++)
        {
          DataColumn dc = this.dTable.Columns[i];
          if (dc.ColumnName.Equals(name, StringComparison.OrdinalIgnoreCase))
          {
            return dc;
          }
        }
      }

      return null;
    }

    /// <summary>
    /// An out-of-range row index makes the DataTable indexer throw; callers here pass either a
    /// checked index or the enumerator position.
    /// </summary>
    public object GetRowColumnData(int rowIdx, DataColumn dc)
    {
      return this.dTable.Rows[rowIdx][dc];
    }

    public object GetRowColumnData(int rowIdx, int colIdx)
    {
      return this.dTable.Rows[rowIdx][colIdx];
    }

    #region ITEDataEnumCtx メンバ

    public IEnumerator<ITEDataCtx> GetEnumerator()
    {
      return new TEDataCtxEnumerator(this);
    }
    #endregion

    #region IEnumerable メンバ

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return this.GetEnumerator();
    }
    #endregion
    #region IDataSource メンバ

    /// <summary>
    /// Out-of-range indices give null instead of throwing; each call makes a new adaptor for that
    /// row.
    /// </summary>
    public object GetObjectItemByIndex(int index)
    {
      if (index < 0 || index >= this.RowCount)
        return null;

      return new TableRecordAdaptor(this, index);
    }

    public int GetObjectItemCount()
    {
      return this.RowCount;
    }
    #endregion
  }

  class TableRecordAdaptor : IBindableObjectItemContainer
  {
    private DataTableEnumCtx owner;
    /// <summary>
    /// The -1 start value is always overwritten by the constructor.
    /// </summary>
    private int rowPosition = -1;

    public TableRecordAdaptor(DataTableEnumCtx owner, int rowPosition)
    {
      this.owner = owner;
      this.rowPosition = rowPosition;
    }

    public object GetObjectItem(string name)
    {
      object dbo = null;
      DataColumn dc = this.owner.FindColumn(name);
      if (dc != null)
      {
        dbo = this.owner.GetRowColumnData(this.rowPosition, dc);
      }

      return dbo;
    }
  }

  class TEDataCtxEnumerator : IEnumerator<ITEDataCtx>, ITEDataCtx
  {
    private DataTableEnumCtx owner;
    /// <summary>
    /// -1 means before the first row; MoveNext must be called before any data is read.
    /// </summary>
    private int rowPosition = -1;

    public TEDataCtxEnumerator(DataTableEnumCtx owner)
    {
      this.owner = owner;
    }

    public int ColumnCount
    {
      get { return this.owner.ColumnCount; }
    }

    public object GetRowColumnData(int colIdx)
    {
      return this.owner.GetRowColumnData(this.rowPosition, colIdx);
    }
    #region IEnumerator<ITEDataCtx> メンバ

    /// <summary>
    /// Returns the enumerator itself, so values read through it follow the current row position.
    /// </summary>
    public ITEDataCtx Current
    {
      get { return this; }
    }
    #endregion

    #region IDisposable メンバ

    public void Dispose()
    {
    }
    #endregion

    #region IEnumerator メンバ

    object System.Collections.IEnumerator.Current
    {
      get { return this.Current; }
    }

    /// <summary>
    /// With 2 rows, positions 0 and 1 return true and position 2 returns false; the position keeps
    /// increasing on further calls.
    /// </summary>
    public bool MoveNext()
    {
      this.rowPosition = this.rowPosition + 1;
      if (this.rowPosition >= this.owner.RowCount)
        return false;

      return true;
    }

    public void Reset()
    {
      this.rowPosition = -1;
    }
    #endregion
    #region ITEDataCtx メンバ

    /// <summary>
    /// The expression is used only as a column name; an unknown column or a null cell gives an
    /// empty string, and DBNull also prints as empty.
    /// </summary>
    public string GetStringValue(string expr)
    {
      DataColumn dc = this.owner.FindColumn(expr);
      if (dc != null)
      {
        object val = this.owner.GetRowColumnData(this.rowPosition, dc);
        if (val != null)
          return val.ToString();
      }
      return string.Empty;
    }

    public long GetCollectionCount(string expr)
    {
      // The expression is ignored; the count is always the table's column count.
      return this.owner.ColumnCount;
    }

    /// <summary>
    /// The new column context keeps this enumerator, so it reads whichever row this enumerator is
    /// on at the moment each value is read.
    /// </summary>
    public ITEDataEnumCtx GetEnumCtx(string expr)
    {
      return new TERecordColumnDataCtx(this);
    }
    #endregion
  }

  class TERecordColumnDataCtx : ITEDataEnumCtx
  {
    private TEDataCtxEnumerator owner;
    public TERecordColumnDataCtx(TEDataCtxEnumerator owner)
    {
      this.owner = owner;
    }

    public int ColumnCount
    {
      get { return this.owner.ColumnCount; }
    }

    public object GetRowColumnData(int colIdx)
    {
      return this.owner.GetRowColumnData(colIdx);
    }
    #region ITEDataEnumCtx メンバ

    public IEnumerator<ITEDataCtx> GetEnumerator()
    {
      return new TERecordColumnDataCtxEnumerator(this);
    }
    #endregion

    #region IEnumerable メンバ

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return this.GetEnumerator();
    }
    #endregion
  }

  /// <summary>
  /// Walks the column indices of the current row; like the row enumerator, it is its own Current
  /// item.
  /// </summary>
  class TERecordColumnDataCtxEnumerator : IEnumerator<ITEDataCtx>, ITEDataCtx
  {
    private TERecordColumnDataCtx owner;
    private int colPosition = -1;

    public TERecordColumnDataCtxEnumerator(TERecordColumnDataCtx owner)
    {
      this.owner = owner;
    }

    #region IEnumerator<ITEDataCtx> メンバ

    public ITEDataCtx Current
    {
      get { return this; }
    }
    #endregion

    #region IDisposable メンバ

    public void Dispose()
    {
    }
    #endregion

    #region IEnumerator メンバ

    object System.Collections.IEnumerator.Current
    {
      get { return this.Current; }
    }

    /// <summary>
    /// With 3 columns, positions 0 to 2 return true and position 3 returns false.
    /// </summary>
    public bool MoveNext()
    {
      this.colPosition = this.colPosition + 1;
      if (this.colPosition >= this.owner.ColumnCount)
        return false;

      return true;
    }

    public void Reset()
    {
      this.colPosition = -1;
    }
    #endregion

    #region ITEDataCtx メンバ

    /// <summary>
    /// The expression is ignored; the value is the cell at the current column of the owner's
    /// current row.
    /// </summary>
    public string GetStringValue(string expr)
    {
      object val = this.owner.GetRowColumnData(this.colPosition);
      if (val != null)
        return val.ToString();

      return string.Empty;
    }

    /// <summary>
    /// A column value has no nested collection, so both nested queries throw.
    /// </summary>
    public long GetCollectionCount(string expr)
    {
      throw new NotSupportedException();
    }

    public ITEDataEnumCtx GetEnumCtx(string expr)
    {
      throw new NotSupportedException();
    }
    #endregion
  }
}
