/*
 * View models for the 甲区 and 乙区 history tool. Each row wraps one rank's registration record, using
 * the main registration or else the provisional one, and its text properties never return null.
 * The collection holds both lists and filters them by a person's name, setting each row's
 * IsViewable so the bound list can hide rows without removing them.
 */
using System.Collections.ObjectModel;
using System.Windows.Media;

using Legal.Sikibetu.Util.Private;
using Legal.ToukiJouhouBox.Bukken;
using Legal.UI.Util.MVVM;

namespace Legal.Sikibetu.Teikyou.VM
{
    /// <summary>
    /// 甲区・乙区ツールの一行（順位ひとつの登記）。本登記がなければ仮登記を表示します。
    /// </summary>
    public class KouOtuRirekiVM : VMBase
    {
        private TkrToukiRireki _rireki;
        private TkrToukiEntity _entity;

        public KouOtuRirekiVM(TkrToukiRireki rireki)
        {
            _rireki = rireki;
            // When a record has neither registration, the empty entity makes every text property
            // an empty string and IsKanyosya false, instead of failing on null.
            _entity = rireki.HonTouki ?? rireki.KariTouki ?? new TkrToukiEntity();
        }

        /// <summary>
        /// 行の背景色（交互に色分け）
        /// </summary>
        public Brush TitleColor
        {
            get { return _TitleColor; }
            set
            {
                _TitleColor = value;
                OnPropertyChanged("TitleColor");
            }
        }
        private Brush _TitleColor = Brushes.Transparent;

        /// <summary>
        /// 順位番号
        /// </summary>
        public string JuniBangou { get { return _rireki.JuniBangou ?? string.Empty; } }

        /// <summary>
        /// 登記の目的
        /// </summary>
        public string Mokuteki { get { return _entity.Mokuteki ?? string.Empty; } }

        /// <summary>
        /// 受付番号（例 "第123号"）
        /// </summary>
        public string UketukeBangou { get { return _entity.UketukeBangou ?? string.Empty; } }

        /// <summary>
        /// 受付年月日（和暦）
        /// </summary>
        public string UketukeNengappi { get { return _entity.UketukeNengappi ?? string.Empty; } }

        /// <summary>
        /// 権利者（"、" 区切り）
        /// </summary>
        public string KenrisyaStr
        {
            // For holders "A" and "B" this gives "A、B".
            get { return (_entity.Kenrisya == null) ? string.Empty : string.Join("、", _entity.Kenrisya); }
        }

        /// <summary>
        /// 一覧に表示するか（関与者の絞込み）
        /// </summary>
        public bool IsViewable
        {
            get { return _IsViewable; }
            set
            {
                _IsViewable = value;
                OnPropertyChanged("IsViewable");
            }
        }
        /// <summary>
        /// Rows start visible, so the list shows everything until ViewListStatus runs.
        /// </summary>
        private bool _IsViewable = true;

        /// <summary>
        /// 指定の氏名が権利者にあるか
        /// </summary>
        public bool IsKanyosya(string simei)
        {
            // simei must not be null: when holders exist, simei.Trim() would throw; ViewListStatus
            // only calls this with a non-empty name.
            if (_entity.Kenrisya == null)
            {
                return false;
            }
            foreach (string k in _entity.Kenrisya)
            {
                // Both sides are trimmed first, so leading or trailing spaces do not block a
                // match; the comparison itself is left to IsCompareStrInGaiji.
                if (SikibetuUtil.IsCompareStrInGaiji(k.Trim(), simei.Trim()))
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// 甲区・乙区の履歴一覧と、どちらを選んでいるか
    /// </summary>
    public class KouOtuRirekiCollection
    {
        public KouOtuRirekiCollection()
        {
            // The 甲区 list is selected by default.
            IsSelectKouku = true;
        }

        public ObservableCollection<KouOtuRirekiVM> KoukuList { get { return _KoukuList; } }
        private ObservableCollection<KouOtuRirekiVM> _KoukuList = new ObservableCollection<KouOtuRirekiVM>();

        public ObservableCollection<KouOtuRirekiVM> OtukuList { get { return _OtukuList; } }
        private ObservableCollection<KouOtuRirekiVM> _OtukuList = new ObservableCollection<KouOtuRirekiVM>();

        /// <summary>
        /// 甲区を選んでいるか
        /// </summary>
        public bool IsSelectKouku { get; set; }

        /// <summary>
        /// 関与者で絞り込みます。空ならば全て表示します。
        /// </summary>
        public void ViewListStatus(string kanyosyaSimei)
        {
            foreach (KouOtuRirekiVM vm in _KoukuList)
            {
                // An empty or null name makes every row visible; otherwise a row stays visible
                // only if one of its holders matches. Both lists are filtered, whichever one is
                // selected.
                vm.IsViewable = string.IsNullOrEmpty(kanyosyaSimei) || vm.IsKanyosya(kanyosyaSimei);
            }
            foreach (KouOtuRirekiVM vm in _OtukuList)
            {
                vm.IsViewable = string.IsNullOrEmpty(kanyosyaSimei) || vm.IsKanyosya(kanyosyaSimei);
            }
        }
    }
}
