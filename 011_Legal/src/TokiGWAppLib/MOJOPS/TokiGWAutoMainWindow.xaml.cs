/*
 * Main window for the automated gateway flow, exposing its native handle for callers that need
 * one.
 */
namespace Legal.TokiGWAppLib.MOJOPS
{
	using System;
	using System.Windows;
	using System.Windows.Interop;

	/// <summary>
	/// TokiGWAutoMainWindow.xaml の相互作用ロジック
	/// </summary>
	public partial class TokiGWAutoMainWindow : System.Windows.Window
	{
		public TokiGWAutoMainWindow()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Returns IntPtr.Zero when the handle cannot be read; before the window is shown,
		/// WindowInteropHelper also reports zero.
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
	}
}
