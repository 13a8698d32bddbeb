/*
 * One-way binding converter that turns a value's string form into a cached image file path through
 * WebUdcImageCache.
 */
namespace Legal.TJSNavigator.UI.Controls.TJSNaviBrowser
{
	using System;
	using System.Windows.Data;
	using Legal.Util.Logging;
	using Legal.ToukiJouhouService.UDC;

	public class UdcImageCacheConverter : IValueConverter
	{
		private static ILog Log = Logger.GetLog(typeof(UdcImageCacheConverter));

		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			string res = string.Empty;
			try
			{
				// Null input gives an empty string. Any lookup exception is logged and also gives
				// an empty string, so nothing is thrown into the binding.
				if (value != null)
				{
					res = WebUdcImageCache.GetWebUdcCacheFile(value.ToString());
				}				
			}
			catch (Exception ex)
			{
				res = string.Empty;
				Log.Write(ex);
			}			
			return res;			
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
