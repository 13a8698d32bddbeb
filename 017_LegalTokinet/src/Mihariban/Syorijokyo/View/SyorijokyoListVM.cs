/*
 * Turns the entries of a ShoriJokyoGuard into MiharibanSyorijokyoVM rows. Each row gets a
 * background brush marking entries confirmed after a given time. The rows are shown through a view
 * sorted by last update, newest first. ViewFilter hides rows last updated before StartDay, which
 * defaults to a week ago. When ClientOnly is set, it also hides rows from other machines. Changing
 * either property refreshes the view, and ClientOnly also saves the option. Building the view
 * selects its first row and passes that row's application number to
 * MiharibanManager.SetConnectionData through OnClip. ClipCmd does the same for a list of rows.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows;
using System.Windows.Data;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Windows.Media;
using Legal.UI.Util.MVVM;
using Legal.G2Bridge.G2ENV;
using Legal.G2Bridge.Tokinet.DataModel;
using Legal.G2Bridge.Tokinet.DataModel.Mihariban;

namespace Legal.Tokinet.Mihariban.Syorijokyo.View
{
  public class MiharibanSyorijokyoVM
  {
    public AnkenShoriJokyoGuard Item { get; set; }

    public Brush BackColor { get; set; }

    public string NewStatus
    {
      get { return GetStatus(Item.NewStatus); }
    }

    public string OldStatus
    {
      get { return GetStatus(Item.OldStatus); }
    }

    /// <summary>
    /// Builds display text in three parts: the status text, then a space and the payment text when
    /// nofuJokyo is set, then " N通" when tsusu is above 0. For example, nofuJokyo "1" and tsusu 2
    /// give "&lt;status&gt; &lt;payment&gt; 2通". A null status gives an empty string.
    /// </summary>
    private string GetStatus(AnkenShoriJokyoGuard.Status status)
    {
      string jpstatus = string.Empty;

      if (status != null)
      {
        jpstatus = Legal.UI.Util.SyoriJokyoUtility.GetSyoriJokyoString(status.shoriJokyo);
        if (!string.IsNullOrEmpty(status.nofuJokyo))
        {
          // nofuJokyo must hold an integer. int.Parse throws otherwise, and nothing in this getter
          // catches it.
          jpstatus += " " + Legal.UI.Util.SyoriJokyoUtility.GetNofuJokyoString(int.Parse(status.nofuJokyo));
        }

        if (status.tsusu > 0)
        {
          jpstatus += " " + status.tsusu.ToString() + "通";
        }
      }
      return jpstatus;
    }
  }

  /// <summary>
  /// CollectionのVM
  /// </summary>
  public class SyorijokyoListVM : VMBase
  {
    /// <summary>
    /// The default is midnight seven days before today. On the 10th, for example, rows last updated
    /// before the 3rd at 00:00 are hidden.
    /// </summary>
    private DateTime _startDay = DateTime.Today.AddDays(-7);
    MiharibanOption _option;
    ObservableCollection<MiharibanSyorijokyoVM> _collection;
    CollectionViewSource _collectionView;
    ICommand _clipCmd;

    /// <summary>
    /// 新たに生成
    /// </summary>
    public SyorijokyoListVM(ShoriJokyoGuard collection, DateTime last, MiharibanOption option)
    {
      _option = option;
      //Collectionを生成
      this._collection = new ObservableCollection<MiharibanSyorijokyoVM>();
      // An exception partway through leaves only the rows added before it.
      try
      {
        foreach (AnkenShoriJokyoGuard item in collection.ShoriJokyos)
        {
          var color = Brushes.LightGray;
          // Entries confirmed after last count as new: white by default, or coloured by status
          // codes 21, 40 and 53. Older entries stay light gray. A new entry without NewStatus
          // stays white.
          if (item.kakuninNichiji > last)
          {
            color = Brushes.White;

            //案件状況が設定されているときは見かた変更
            switch (item.NewStatus != null ? item.NewStatus.shoriJokyo : 0)
            {
              case 21:
                color = Brushes.Orange;
                break;
              case 40:
                color = Brushes.Yellow;
                break;
              case 53:
                color = Brushes.LightPink;
                break;
            }
          }

          _collection.Add(new MiharibanSyorijokyoVM() { Item = item, BackColor = color });
        }
      }
      catch
      {
        //error
      }
    }

    public DateTime StartDay
    {
      get { return _startDay; }
      set
      {
        // Setting the same value again skips the notification and the refresh.
        if (_startDay != value)
        {
          _startDay = value;
          OnPropertyChanged("StartDay");

          // Refresh runs ViewFilter again over every row. Reading CollectionView here builds the
          // view if it does not exist yet.
          CollectionView.Refresh();
        }
      }
    }

    /// <summary>
    /// クライアントのみチェック
    /// </summary>
    public bool ClientOnly
    {
      get { return _option.ClientOnly; }
      set
      {
        if (_option.ClientOnly != value)
        {
          _option.ClientOnly = value;
          // Each change is saved at once through _option.Save, before the view is refreshed.
          _option.Save();
          
          OnPropertyChanged("ClientOnly");
          CollectionView.Refresh();
        }
      }
    }

    /// <summary>
    /// コレクションを取得します。
    /// </summary>
    public ICollectionView CollectionView
    {
      get
      {
        if (_collectionView == null)
        {
          _collectionView = new CollectionViewSource();
          _collectionView.Source = _collection;
          // The sort uses the nested path Item.saishuKoshinNichiji, so the newest last update
          // comes first.
          _collectionView.SortDescriptions.Add(new SortDescription("Item.saishuKoshinNichiji", ListSortDirection.Descending));
          //
          // フィルタイベントハンドラを登録
          ICollectionView view = _collectionView.View;
          view.Filter = view.Filter + this.ViewFilter;

          // This runs only when the view is first built. With no visible rows, CurrentItem is null
          // and OnClip passes an empty array.
          _collectionView.View.MoveCurrentToFirst();

          try
          {
            OnClip(new List<object>() { _collectionView.View.CurrentItem });
          }
          catch { }
        }

        return _collectionView.View;
      }
    }

    //表示フィルタ
    bool ViewFilter(object value)
    {
      try
      {
        //案件情報以外を表示しない
        MiharibanSyorijokyoVM vm = value as MiharibanSyorijokyoVM;
        if (vm == null)
        {
          return false;
        }

        //クライアントのみのチェックがあって、クライアントの登録値がなければ
        if (ClientOnly && vm.Item.Client.ToUpper() != Environment.MachineName.ToUpper())
        { 
          return false;
        }

        //最終更新日が開始日より小さければ
        if (vm.Item.saishuKoshinNichiji < StartDay)
        {
          return false;
        }
      }
      catch
      {
        //error
      }

      return true;
    }


    public bool IsTikara
    {
      get
      {
        // AppID is upper-cased first, so "tikara" also counts.
        if (LglTopicsService.Instance.AppID.ToUpper() == "TIKARA")
        {
          return true;
        }
        else
        {
          return false;
        }
        
      }
    }

    /// <summary>
    /// 横方向のクリップを行うコマンド
    /// </summary>
    public ICommand ClipCmd
    {
      get
      {
        if (_clipCmd == null)
        {
          // The command is created once and then reused.
          _clipCmd = new RelayCommand(OnClip);
        }

        return _clipCmd;
      }
    }

    /// <summary>
    /// の事後処理
    /// </summary>
    public void OnClip(object parameter)
    {
      // Only an IList<object> is handled. Any other parameter does nothing, and entries that are
      // not MiharibanSyorijokyoVM are skipped.
      IList<object> ilist = parameter as IList<object>;
      if (ilist != null)
      {
        List<string> shinseiBangous = new List<string>();
        foreach (var item in ilist)
        {
          MiharibanSyorijokyoVM vm = item as MiharibanSyorijokyoVM;
          if (vm != null)
          {
            shinseiBangous.Add(vm.Item.ShinseiBangou);
          }
        }


        // The numbers are passed in the order the rows appear in the list given.
        Model.Mihariban.MiharibanManager.SetConnectionData(shinseiBangous.ToArray());
      }
    }
  }
}
