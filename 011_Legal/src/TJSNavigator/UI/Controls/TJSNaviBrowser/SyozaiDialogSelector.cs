/*
 * Answers location-selection requests with modal dialogs owned by the application's main window,
 * one to pick a prefecture and one to pick a location link item.
 */
namespace Legal.TJSNavigator.UI.Controls.TJSNaviBrowser
{
	using System.Windows;
	using Legal.ToukiJouhouService.DataModel;
	using Legal.ToukiJouhouService.UI.Controls.TJSNavigator;
	using Legal.TJSNavigator.Fudousan.UI;

	class SyozaiDialogSelector : ITJSSyozaiSelector
	{
		//
		// ITJSSyozaiSelector
		//
		public PrefectureCode SelectPrefecture(ITJSSyozaiSelectionCtx ctx)
		{
			PrefectureSelectDialog dlg = new PrefectureSelectDialog();
			dlg.Owner = System.Windows.Application.Current.MainWindow;
			// ShowDialog blocks until the dialog closes. Only an explicit true result returns the
			// selection; cancelling or closing the dialog gives null.
			dlg.ShowDialog();

			bool? result = dlg.DialogResult;
			if ((result == true) && (result!=null))
			{
				return dlg.SelectedPrefectureCode;
			}
			return null;
		}

		//
		// ITJSSyozaiSelector
		//
		public TJSWdSyozaiLinkItem SelectLinkItem(ITJSSyozaiSelectionCtx ctx)
		{
			SyozaiItemSelectDialog dlg = new SyozaiItemSelectDialog();
			dlg.Owner = System.Windows.Application.Current.MainWindow;

			// The context has to be set before ShowDialog, which blocks until the dialog is
			// closed.
			dlg.SetSelectionCtx(ctx);
			dlg.ShowDialog();

			bool? result = dlg.DialogResult;
			if ((result == true) && (result != null))
			{
				return dlg.SelectedSyozaiLinkItem;
			}
			return null;
		}
	}
}
