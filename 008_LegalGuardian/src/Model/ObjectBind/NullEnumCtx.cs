/*
 * Gives template binding an enumeration context that yields no items. Code that iterates a
 * collection which turned out to be null therefore runs zero times rather than failing.
 */
using System.Collections.Generic;
using Legal.Guardian.Model.SDM;
using Legal.TemplateEngine;

namespace Legal.Guardian.Model.ObjectBind
{
  /// <summary>
  /// null参照されたときに動くEnumDataContext
  /// </summary>
  /// <remarks>
  /// コレクション反利に対してデータを差し込むため、
  /// コレクションがSetされていることが前提となる。
  /// なので、nullの場合にUNSETさせるわけにいかぬため
  /// nullが返されないようにするために、nullの場合は
  /// ここで捕捉して、処理ができる空オブジェクトが返される
  /// ようにする。
  /// </remarks>
  class NullEnumCtx : ITEDataEnumCtx
  {
    /// <summary>
    /// 空要素リスト用クラス
    /// </summary>
    private class NullDataCtxList : List<ITEDataCtx>
    {
      /// <summary>
      /// Each lookup on this list gives an empty answer: an empty string, a count of 0, or another
      /// empty context.
      /// </summary>
      public string GetStringValue(string expr)
      {
        return string.Empty;
      }

      public long GetCollectionCount(string expr)
      {
        return 0;
      }

      public ITEDataEnumCtx GetEnumCtx(string expr)
      {
        return new NullEnumCtx();
      }
    }

    NullDataCtxList ctxs = new NullDataCtxList();

    #region IEnumerable<ITEDataCtx> メンバ

    public IEnumerator<ITEDataCtx> GetEnumerator()
    {
      return ctxs.GetEnumerator();
    }

    #endregion

    #region IEnumerable メンバ

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return this.GetEnumerator();
    }

    #endregion
  }
}
