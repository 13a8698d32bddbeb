/*
 * View model for a dialog that lists the Kouku and Otsuku history entries of one TkrBukkenData. In
 * it the user can switch between the two sections, filter the list to one person's entries and
 * pick an entry. The constructor builds the KouOtuRirekiCollection once, and the section switch
 * and filter then act on that collection. Confirming with an entry stores it in SelectedRireki and
 * closes the dialog with DialogResult true, so the caller reads SelectedRireki after ShowDialog
 * returns.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Legal.UI.Util.MVVM;
using Legal.ToukiJouhouBox.Bukken;

namespace Legal.Sikibetu.Teikyou.VM
{
    public class BukkenKouOtuToolVM : VMBase
    {
        #region メンバ変数

        private Window _dlg;
        private TkrBukkenData _bukken;

        /// <summary>
        /// This name is passed to the collection's ViewListStatus when the filter is set to 関与者のみ.
        /// </summary>
        private string _KanyosyaSimei;

        private KouOtuRirekiCollection _rirekilist = new KouOtuRirekiCollection();
        #endregion

        public BukkenKouOtuToolVM(Window dlg, TkrBukkenData data, string kanyosyasimei)
        {
            _dlg = dlg;
            _bukken = data;

            _KanyosyaSimei = kanyosyasimei;

            InitRirekiList();
        }

        #region パブリックプロパティ

        public string Syozai { get { return _bukken.Hyoudaibu.Syozai; } }
        public string Chiban { get { return _bukken.Hyoudaibu.Chiban; } }

        public KouOtuRirekiCollection RirekiList { get { return _rirekilist; } }
        #endregion

        // 一覧リストの初期化
        private void InitRirekiList()
        {
            // Each top-level entry is followed directly by the sub-entries from the FukiList of
            // its HonTouki, or of its KariTouki when HonTouki is null. Each sub-entry copies its
            // parent's TitleColor, so a group is shaded as one block.
            KouOtuRirekiCollection _KouOtuList = new KouOtuRirekiCollection();

            // One counter spans both sections, so shading alternates by top-level entry across the
            // whole list. With three Kouku entries (counts 0, 1 and 2, only the second gray), the
            // first Otsuku entry gets count 3 and is gray.
            int cnt = 0;
            foreach (TkrToukiRireki rireki in _bukken.Kouku)
            {
                KouOtuRirekiVM vm = new KouOtuRirekiVM(rireki);
                if((cnt++)%2 == 1)
                    vm.TitleColor = Brushes.LightGray;

                _KouOtuList.KoukuList.Add(vm);

                TkrToukiEntity entity = rireki.HonTouki;
                if (entity == null)
                    entity = rireki.KariTouki;
                if (entity != null)
                {
                    foreach (TkrToukiRireki fukiRireki in entity.FukiList)
                    {
                        KouOtuRirekiVM fukivm = new KouOtuRirekiVM(fukiRireki);
                        fukivm.TitleColor = vm.TitleColor;

                        _KouOtuList.KoukuList.Add(fukivm);
                    }
                }
            }
            foreach (TkrToukiRireki rireki in _bukken.Otsuku)
            {
                KouOtuRirekiVM vm = new KouOtuRirekiVM(rireki);
                if ((cnt++)%2 == 1)
                    vm.TitleColor = Brushes.LightGray;

                _KouOtuList.OtukuList.Add(vm);

                TkrToukiEntity entity = rireki.HonTouki;
                if (entity == null)
                    entity = rireki.KariTouki;
                if (entity != null)
                {
                    foreach (TkrToukiRireki fukiRireki in entity.FukiList)
                    {
                        KouOtuRirekiVM fukivm = new KouOtuRirekiVM(fukiRireki);
                        fukivm.TitleColor = vm.TitleColor;

                        _KouOtuList.OtukuList.Add(fukivm);
                    }
                }
            }
            // The list is built in a local and swapped in at the end, replacing the empty
            // collection the field was created with.
            _rirekilist = _KouOtuList;
        }

        private bool _IsKoukuSelect = true;
        /// <summary>
        /// This is a stored flag with change notification only; unlike IsSelectListByKouku, it is
        /// not passed on to the collection.
        /// </summary>
        public bool IsKouKuSelect
        {
            get { return _IsKoukuSelect; }
            set
            {
                _IsKoukuSelect = value;
                OnPropertyChanged("IsKouKuSelect");
            }
        }
        /// <summary>
        /// Each get returns a new two-item collection. The second item must match the literal
        /// tested in ViewKanyosyaStatus exactly for the filter to apply.
        /// </summary>
        public ObservableCollection<string> ViewKanyosyaListStr
        {
            get
            {
                ObservableCollection<string> list = new ObservableCollection<string>();
                list.Add("全て");
                list.Add("関与者のみ");

                return list;
            }
        }

        private string _ViewKanyosyaStatus = String.Empty;
        public string ViewKanyosyaStatus
        {
            get
            {
                // An unset or empty status reads as 全て and is stored as such.
                if (String.IsNullOrEmpty(_ViewKanyosyaStatus))
                    _ViewKanyosyaStatus = "全て";
                return _ViewKanyosyaStatus;
            }
            set
            {
                _ViewKanyosyaStatus = value;
                // Only the exact string 関与者のみ filters by _KanyosyaSimei; any other value,
                // including 全て, clears the filter with an empty name. The notification is raised
                // for RirekiList, not for this property.
                if (_ViewKanyosyaStatus == "関与者のみ")
                    _rirekilist.ViewListStatus(_KanyosyaSimei);
                else
                    _rirekilist.ViewListStatus(String.Empty);

                OnPropertyChanged("RirekiList");
            }
        }

        #region コマンド定義
        // 甲区、乙区切替
        public ICommand KouOtuChange
        {
            get
            {
                if (_kouotuchange == null)
                    _kouotuchange = new RelayCommand(new Action<object>(KouOtuChangeExecuted));

                return _kouotuchange;
            }
        }
        private RelayCommand _kouotuchange;
        /// <summary>
        /// The parameter 甲区 selects the Kouku list and any other non-empty string selects Otsuku. A
        /// null, empty or non-string parameter leaves the selection unchanged.
        /// </summary>
        private void KouOtuChangeExecuted(object sender)
        {
            string str = sender as string;
            if (String.IsNullOrEmpty(str))
                return;
            if(str == "甲区")
            {
                IsSelectListByKouku = true;
            }
            else
            {
                IsSelectListByKouku = false;
            }
        }
        /// <summary>
        /// Reads and writes the collection's IsSelectKouku directly, with no change notification
        /// raised here.
        /// </summary>
        public bool IsSelectListByKouku
        {
            get { return _rirekilist.IsSelectKouku; }
            set { _rirekilist.IsSelectKouku = value; }
        }

        // 確定ボタン
        public ICommand OKClicked
        {
            get
            {
                if (_okclicked == null)
                    _okclicked = new RelayCommand(new Action<object>(OKClickedExecuted));
                return _okclicked;
            }
        }
        private RelayCommand _okclicked;
        public KouOtuRirekiVM SelectedRireki;
        /// <summary>
        /// A parameter that is not a KouOtuRirekiVM is ignored. WPF allows DialogResult to be set
        /// only on a window shown with ShowDialog, so this dialog must be opened that way.
        /// </summary>
        private void OKClickedExecuted(object sender)
        {
            KouOtuRirekiVM vm = sender as KouOtuRirekiVM;
            if (vm == null)
                return;

            SelectedRireki = vm;

            _dlg.DialogResult = true;
            _dlg.Close();
        }
        #endregion
    }
}
