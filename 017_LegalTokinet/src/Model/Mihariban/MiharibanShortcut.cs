/*
 * Creates or deletes a .lnk shortcut in the user's Startup folder that points to the entry
 * assembly. The shortcut is named from the application name plus "見張り番". Both operations swallow
 * every exception, so a failure leaves the shortcut present or absent without telling the caller.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using System.Reflection;

namespace Legal.Tokinet.Model.Mihariban
{
	/// <summary>
	/// 見張りバショートカット管理クラス
	/// </summary>
	public class MiharibanShortcut
	{
		/// <summary>
		/// 見張りバン用ショートカットを作成します。
		/// </summary>
		/// <param name="exist">すでに存在した場合ショートカットを上書き(新規作成)します</param>
		public static void CreateShortcut(bool exist)
		{
			try
			{
				string shortcutfile = MiharibanShortcutPath;

				Assembly assembly = Assembly.GetEntryAssembly();
				string appPath = assembly.Location;

				if (File.Exists(shortcutfile))
				{
					// With exist true, an existing shortcut whose target matches the application
					// path, ignoring case, is kept. In every other case the existing file is
					// deleted and rebuilt.
					if (exist)
					{
						//作成済みのパスを見て、一致するならショートカットを作成しない
                        try
                        {
                            using (var tmp = new ShellLink(shortcutfile))
                            {
                                if (tmp.TargetPath.ToLower() == appPath.ToLower())
                                {
                                    return;
                                }
                            }
                        }
                        catch { }
					}
					File.Delete(shortcutfile);
				}

				using (ShellLink sl = new ShellLink())
				{
					sl.Description = MiharibanShortcutName;
					// The target path is quoted so that a path with spaces works as a single
					// target.
					sl.TargetPath = "\"" + appPath + "\"";
					sl.ShowCommand = SW.NORMAL;
					sl.IconLocation = new IconLocation(appPath, 0);

					sl.Save(shortcutfile);
				}
			}
			catch
			{
			}
		}

		public static void DeleteShortcut()
		{
			try
			{
				string shortcutfile = MiharibanShortcutPath;
				if (File.Exists(shortcutfile))
				{
					File.Delete(shortcutfile);
				}
			}
			catch
			{
			}
		}

		private static string MiharibanShortcutName
		{
			get { return Legal.G2Bridge.G2ENV.LglTopicsService.Instance.AppName + "見張り番"; }
		}

		private static string MiharibanShortcutPath
		{
			// The path changes with AppName, so the shortcuts of different applications do not
			// collide.
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Startup), MiharibanShortcutName + ".lnk"); }
		}
	}
}
