/*
 * Finds every top-level window whose title contains "見張り番" and asks each one to close by sending
 * it WM_CLOSE, and separately checks whether a window with a given title exists. AllClose works in
 * two passes. The first pass runs EnumWindows, and its callback adds each matching handle to the
 * static _windows list. The second pass walks that list and sends WM_CLOSE to each handle. The
 * list is shared by all calls and is reset at the start of each AllClose.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace Legal.Tokinet.Mihariban
{
	/// <summary>
	/// 見張り番検索
	/// </summary>
	public class MiharibanFinder
	{
		#region Win32宣言
		const int WM_CLOSE = 0x0010;
		delegate int EnumWindowsDelegate(IntPtr hWnd, int lParam);

		[DllImport("user32.dll")]
		private static extern int EnumWindows(EnumWindowsDelegate lpEnumFunc, int lParam);
		[DllImport("user32.dll")]
		private static extern int IsWindowVisible(IntPtr hWnd);
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);
		[DllImport("user32.dll")]
		private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);
		[DllImport("User32.dll")]
		private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
		[DllImport("user32.dll")]
		static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
		#endregion

		private static EnumWindowsDelegate _enumFunc;
		private static List<IntPtr> _windows = new List<IntPtr>();

		/// <summary>
		/// 見張り番を全て終了させます
		/// </summary>
		public static void AllClose()
		{
			// The list outlives each call, so clearing it first stops handles found by an earlier
			// call from getting a second WM_CLOSE.
			_windows.Clear();

			//見張り番を取得
			EnumWindows((hWnd, lParam) =>
			{
				try
				{
					// Titles longer than the 4132-character buffer are cut off by GetWindowText,
					// so a marker placed beyond that point would not be found.
					StringBuilder window = new StringBuilder(4132);
					// GetWindowText returns 0 for untitled windows and on failure, and both cases
					// are skipped.
					if (GetWindowText(hWnd, window, window.Capacity) != 0)
					{
						string text = window.ToString();
						if (text.Contains("見張り番"))
						{
							_windows.Add(hWnd);
						}
					}
				}
				catch { }
				// Returning nonzero tells EnumWindows to continue, so every top-level window is
				// checked.
				return 1;
			}, 0);

			//見張り番へプロセス終了リクエストを送付
			foreach (IntPtr window in _windows)
			{
				try
				{
					// SendMessage waits until the target window has handled WM_CLOSE, so the
					// windows are closed one after another.
					SendMessage(window, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
				}
				catch { }
			}
		}


		/// <summary>
		/// 指定ウィンドウが存在するか調べます
		/// </summary>
		public static bool IsExistWindow(string title)
		{
			// FindWindow compares the whole window title, with any class allowed, unlike the
			// substring match used by AllClose.
			IntPtr window = FindWindow(null, title);
			if (window != IntPtr.Zero)
			{
				return true;
			}

			return false;
		}
	}
}
