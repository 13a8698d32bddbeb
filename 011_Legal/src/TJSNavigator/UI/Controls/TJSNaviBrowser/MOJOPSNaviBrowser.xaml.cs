/*
 * WPF wrapper around the navigator control: it installs a SyozaiDialogSelector into the control's
 * engine when built, and Engine returns that same configured engine.
 */
using System.Windows;
using System.Windows.Controls;
using PelteRio.IE;
using Legal.ToukiJouhouService.UI.Controls.TJSNavigator;
using Legal.ToukiJouhouService.UI.Controls.TJSNavigator.WinForms;

namespace Legal.TJSNavigator.UI.Controls.TJSNaviBrowser
{
	/// <summary>
	/// MOJOPSNaviBrowser.xaml の相互作用ロジック
	/// </summary>
	public partial class MOJOPSNaviBrowser : UserControl
	{
		public MOJOPSNaviBrowser()
		{
			this.InitializeComponent();

			NaviCtrl.Engine.SetSyozaiSelector(new SyozaiDialogSelector());
		}
		
		public IMOJOPSNavigatorEngine Engine
		{
			get 
			{
				return this.NaviCtrl.Engine;
			}
		}
	}
}
