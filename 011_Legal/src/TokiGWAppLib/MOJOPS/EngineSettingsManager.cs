/*
 * Loads, saves and deletes the engine settings as the XML file LglMOJOPSSettings.xml in the user's
 * temp folder. Load never returns null: a missing, unreadable or malformed file gives default
 * settings.
 */
using System.IO;
using System.Xml.Serialization;

namespace Legal.TokiGWAppLib.MOJOPS
{
	class EngineSettingsManager
	{
		public static EngineSettings Load()
		{
			EngineSettings res = null;
			try
			{
				string fullpath = GetFilePath();
				if (File.Exists(fullpath))
				{
					// Any open or parse error lands in the empty catch and falls through to the
					// defaults below.
					using (FileStream stream = new FileStream(fullpath, FileMode.Open))
					{
						XmlSerializer des = new XmlSerializer(typeof(EngineSettings));
						res = (EngineSettings)des.Deserialize(stream);						
					}
				}
			}
			catch
			{				
			}
			if (res == null)
			{
				res = new EngineSettings();
			}
			return res;
		}

		public static void Save(EngineSettings settings)
		{			
			string fullpath = GetFilePath();
			// FileMode.Create truncates an existing file. Unlike Load, this method lets errors
			// reach the caller, where EngineSettings.Save swallows them.
			using (FileStream stream = new FileStream(fullpath, FileMode.Create))
			{
				XmlSerializer ser = new XmlSerializer(typeof(EngineSettings));
				ser.Serialize(stream, settings);
			}
		}

		//
		// キャッシュを削除
		//
		public static void DeleteCacheFile()
		{
			string fullpath = GetFilePath();
			// A missing file is not treated as an error.
			if (File.Exists(fullpath))
			{
				File.Delete(fullpath);
			}
		}

		//
		// 一時フォルダの設定XMLファイル
		//
		private static string GetFilePath()
		{			
			string fname = "LglMOJOPSSettings.xml";
			string dir = System.IO.Path.GetTempPath();
			return Path.Combine(dir, fname);
		}
	}
}
