using Legal.UI.Util.MVVM;

namespace Legal.TJBView.Fudousan
{
    /// <summary>
    /// 物件の関与者（所有者など）1人のビューモデル（ISyoyuusyaCollectionVM.Collection の要素）。
    /// </summary>
    public class KanyosyaVM : VMBase
    {
    }
}
