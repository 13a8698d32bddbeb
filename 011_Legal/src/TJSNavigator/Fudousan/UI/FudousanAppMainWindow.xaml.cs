/*
 * Main property window that hands close requests to the embedded view's presenter. It calls the
 * presenter's SetParent once, on the first activation where a presenter exists.
 */
namespace Legal.TJSNavigator.Fudousan.UI
{
	using System;
	using System.Windows;
	using System.Windows.Interop;

	using System.ComponentModel;
	
	/// <summary>
	/// FudousanAppMainWindow.xaml の相互作用ロジック
	/// </summary>
	public partial class FudousanAppMainWindow : System.Windows.Window
	{
		public FudousanAppMainWindow()
		{
			this.InitializeComponent();
		}

		public FudousanAppMainPresenter GetPresenter()
		{
			return this.MainView.GetPresenter();
		}

		/// <summary>
		/// Closing is cancelled only when the presenter refuses, and DoClose runs before an allowed
		/// close. With no presenter, or on any exception, the window closes without asking.
		/// </summary>
		private void Window_Closing(object sender, CancelEventArgs e)
		{
			try
			{
				FudousanAppMainPresenter pres = GetPresenter();
				if (pres == null)
					return;

				bool can = pres.CanClose();
				if (can)
				{
					pres.DoClose();
				}
				else
				{
					e.Cancel = true;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Native window handle, or IntPtr.Zero if it cannot be read.
		/// </summary>
		public IntPtr Handle
		{
			get
			{
				try
				{
					WindowInteropHelper wih = new WindowInteropHelper(this);
					return wih.Handle;
				}
				catch
				{
					// 取得失敗
				}
				return IntPtr.Zero;
			}
		}

		/// <summary>
		/// Set only after SetParent has run, so a null presenter lets a later activation try again.
		/// </summary>
		private bool _parent = false;

		private void Window_Activated(object sender, EventArgs e)
		{
			try
			{
				if (!_parent)
				{					
					FudousanAppMainPresenter pres = GetPresenter();
					if (pres != null)
					{
						pres.SetParent();
						_parent = true;
					}
				}

			}
			catch
			{
			}
		}
	}
}
