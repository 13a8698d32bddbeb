using System.Collections.Generic;

namespace Legal.ToukiJouhouService.DataModel
{
    /// <summary>
    /// TJSCharStringのコレクション
    /// </summary>
    public class TJSCharStringList : List<TJSCharString>
    {
    }
}
