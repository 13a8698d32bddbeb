/*
 * Box item view model that owns one materials view model tied to the box's material folder,
 * created in the constructor and exposed read-only.
 */
using Legal.TJBView.Material;
using Legal.UI.Util.MVVM;

namespace Legal.TJBView.Fudousan
{
    /// <summary>
    /// 登記情報ボックスの物件のビューモデル（BukkenHeaderView の DataContext）。
    /// </summary>
    public class BukkenBoxVM : VMBase
    {
        private MaterialsVM _materials;

        /// <param name="materialFolder">ボックスの添付資料を置くフォルダ</param>
        public BukkenBoxVM(string materialFolder)
        {
            _materials = new MaterialsVM(materialFolder);
        }

        /// <summary>
        /// ボックスの添付資料
        /// </summary>
        public MaterialsVM Materials
        {
            get { return _materials; }
        }
    }
}
