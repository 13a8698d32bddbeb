/*
 * Code-behind for a user control that only loads its XAML. Behaviour, if any, comes from the
 * markup and its bindings.
 */
using System.Windows;
using System.Windows.Controls;
using Legal.UI.Util.MVVM;
using Legal.Tokinet.Model.Mihariban;
using Legal.FENROBEX.Tokinet.DataModel;

namespace Legal.Tokinet.Mihariban
{
	/// <summary>
	/// MojResourceView.xaml の相互作用ロジック
	/// </summary>
	public partial class MojResourceView : System.Windows.Controls.UserControl
	{
		public MojResourceView()
		{
			InitializeComponent();
		}
	}
}
