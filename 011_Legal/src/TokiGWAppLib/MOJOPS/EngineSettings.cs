/*
 * Engine settings held in memory and saved as XML through EngineSettingsManager. By default the
 * settings view is shown and the default prefecture is empty.
 */
namespace Legal.TokiGWAppLib.MOJOPS
{
	public class EngineSettings
	{
		private bool confirmAction;
		public bool ConfirmAction
		{
			get { return confirmAction; }
			set { confirmAction = value; }
		}

		private string defaultPrefecture = string.Empty;
		public string DefaultPrefecture
		{
			get { return defaultPrefecture; } 
			set { defaultPrefecture = value; }
		}

		private bool showSettingsView = true;
		public bool ShowSettingsView
		{
			get { return showSettingsView; }
			set { showSettingsView = value; }
		}

		//
		// 保存
		//
		public void Save()
		{
			// Any save failure is swallowed, so callers cannot tell whether the settings were
			// written.
			try
			{
				EngineSettingsManager.Save(this);
			}
			catch
			{
				return;
			}
		}
	}
}
