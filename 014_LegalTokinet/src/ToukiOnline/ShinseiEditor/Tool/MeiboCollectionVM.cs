using System.Collections;
using System.Collections.ObjectModel;

namespace Legal.Tokinet.ToukiOnline.ShinseiEditor.Tool
{
    /// <summary>
    /// <see cref="TkjMeiboDialog"/> の名簿（行の一覧）と、OK で選ばれた行
    /// </summary>
    public class MeiboCollectionVM : ObservableCollection<object>
    {
        /// <summary>
        /// 選ばれた行
        /// </summary>
        public IList SelectedItems { get; set; }
    }
}
