/*
 * Shows the important-notice feed held by MiharibanManager.JuyoOsirase as MojNewsItemVM rows. The
 * rows are sorted by PublishDate, newest first, and filtered by their optional start and end days
 * against today's date. Items builds a fresh list on every read. CollectionView takes one snapshot
 * of Items when it is first read and then caches the view. ExistNews reports whether any row
 * passes the filter.
 */
using System;
using System.ServiceModel.Syndication;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using System.ComponentModel;
using System.Windows.Documents;
using Legal.UI.Util.MVVM;
using Legal.Tokinet.Model.Mihariban;

namespace Legal.Tokinet.Mihariban.MojNews.View
{
	public class MojNewsVM : VMBase
	{
		internal MiharibanManager _manager;

		CollectionViewSource _collectionView;

    public MojNewsVM(MiharibanManager manager)
		{
			_manager = manager;
		}

    /// <summary>
    /// Every read creates new wrappers. If the feed or manager is missing, the exception is
    /// swallowed and an empty or partial list is returned.
    /// </summary>
    public List<MojNewsItemVM> Items
    {
      get
      {
        List<MojNewsItemVM> vm = new List<MojNewsItemVM>();

        try
        {
          foreach (SyndicationItem item in _manager.JuyoOsirase.Feed.Items)
          {
            vm.Add(new MojNewsItemVM(item, this));
          }
        }
        catch
        {
          //errorは許容する
        }

        return vm;
      }
    }

    public ICollectionView CollectionView
    {
      get
      {
        if (_collectionView == null)
        {
          _collectionView = new CollectionViewSource();
          // The view keeps the list from this single read of Items, so feed items arriving later
          // are not shown.
          _collectionView.Source = this.Items;
          _collectionView.SortDescriptions.Add(new SortDescription("PublishDate", ListSortDirection.Descending));
          //
          // フィルタイベントハンドラを登録
          ICollectionView view = _collectionView.View;
          // Adding ViewFilter to a null Filter gives just ViewFilter. Any existing filter would
          // also run, but only the last delegate's result is used.
          view.Filter = view.Filter + this.ViewFilter;
        }

        return _collectionView.View;
      }
    }

    /// <summary>
    /// フィルタの実態
    /// </summary>
    bool ViewFilter(object value)
    {
      try
      {
        //案件情報以外を表示しない
        MojNewsItemVM vm = value as MojNewsItemVM;
        if (vm == null)
        {
          return false;
        }

        //表示開始日が指定されていて、今日よりおおきい
        if (vm.StartDay != null)
        {
          // A start day of tomorrow hides the row. A start day of today 00:00 shows it.
          if (((DateTime)vm.StartDay) > DateTime.Today)
          {
            return false;
          }
        }

        //表示終了日が指定されていて、今日よりちいさい
        if (vm.EndDay != null)
        {
          // An end day of yesterday hides the row. An end day of today still shows it.
          if (vm.EndDay < DateTime.Today)
          {
            return false;
          }
        }
      }
      catch
      {
        //error
      }

      // If the check throws, the row is shown.
      return true;
    }

		public string Title
		{
			get { return "法務省からの重要なお知らせ"; }
		}

    /// <summary>
    /// 一件でもあるか
    /// </summary>
    public bool ExistNews
    {
      get
      {
        // Reading this builds the view if needed. It counts only rows that pass ViewFilter.
        return !CollectionView.IsEmpty;
      }
    }

		public void ChangeAll()
		{
		}
	}
}
