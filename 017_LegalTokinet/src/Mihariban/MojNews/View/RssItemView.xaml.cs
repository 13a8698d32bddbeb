/*
 * Code-behind that only loads the control's XAML and adds no logic of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace Legal.Tokinet.Mihariban.MojNews.View
{
	/// <summary>
	/// RssItemView.xaml の相互作用ロジック
	/// </summary>
	public partial class RssItemView : UserControl
	{
		public RssItemView()
		{
			InitializeComponent();
		}
	}
}
