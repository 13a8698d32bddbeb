/*
 * View model for a one-shot property search. It takes the session's search values into editable
 * properties. The search command builds an information-registry request from them, runs it through
 * MOJOPSRunner, and copies the resulting informer file into the session's root directory. It then
 * saves the session and closes the window. The default prefecture is loaded from the engine
 * settings on construction and written back only if it changed. As the session result it is
 * synchronous and lists the informer file names it collected.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

using Legal.UI.Util.MVVM;

using Legal.FENROBEX.TokiGW2;
using Legal.ToukiJouhouService.DataModel;
using Legal.FENROBEX.Site;
using Legal.G2Bridge.Tokinet.DataModel.Site;
using Legal.TJSNavigator.Fudousan.UI;

namespace Legal.TokiGWAppLib.MOJOPS
{
	class TokiGWAutoVM : VMBase, ITokiGWSessionResult
	{		
		private static Legal.Util.Logging.ILog Log = Legal.Util.Logging.Logger.GetLog(typeof(TokiGWAutoVM));

		private TokiGWAutoCtx _ctx;
		private EngineSettings _oldMojOpsSetting;
		/// <summary>
		/// Search values from MakeClonePropertySearchCtx; PropertyKind, District and Number read
		/// and write this object, not the session.
		/// </summary>
		private TokiGWPropertySerarchCtx _psCtx;
		private bool _heisa = false;
		/// <summary>
		/// File names, not full paths, of informers copied into the root directory; returned by
		/// GetInformerFiles.
		/// </summary>
		private List<string> _gotInformers = new List<string>();

		/// <summary>
		/// Prefecture as loaded, compared with DefaultPrefecture to decide whether to save.
		/// </summary>
		private string _initialDefaultPrefecture = string.Empty;

		public TokiGWAutoVM(TokiGWAutoCtx actx)
		{			
			Init(actx);
		}

		private TokiGWAutoCtx Ctx
		{
			get { return _ctx; }
		}

		/// <summary>
		/// If loading the settings fails, _oldMojOpsSetting is left null. The finally step turns a
		/// null or empty loaded prefecture into an empty string, so the Equals call in
		/// SaveIfSettingsIsModified always has a non-null receiver.
		/// </summary>
		private void Init(TokiGWAutoCtx ctx)
		{
			_ctx = ctx;
			Specific = Ctx.SessionCtx.Specific;
			_psCtx = Ctx.SessionCtx.MakeClonePropertySearchCtx();
			
			try
			{
				_initialDefaultPrefecture = string.Empty;
				_oldMojOpsSetting = EngineSettingsManager.Load();
								
				if (_oldMojOpsSetting!=null)
				{
					_initialDefaultPrefecture = _oldMojOpsSetting.DefaultPrefecture;
				}
			}
			catch 
			{
				_oldMojOpsSetting = null;
			}
			finally
			{
				if (string.IsNullOrEmpty(_initialDefaultPrefecture))
				{
					_initialDefaultPrefecture = string.Empty;
				}				
				DefaultPrefecture = _initialDefaultPrefecture;
			}
		}
		
		/// <summary>
		/// Writes only when the prefecture differs from the one loaded, creating default settings
		/// first if none were loaded. EngineSettings.Save swallows write errors.
		/// </summary>
		private void SaveIfSettingsIsModified()
		{
			//
			// デフォルト都道府県
			//
			if (!_initialDefaultPrefecture.Equals(this.DefaultPrefecture))
			{												
				if (_oldMojOpsSetting == null)
				{
					_oldMojOpsSetting = new EngineSettings();
				}
				_oldMojOpsSetting.DefaultPrefecture = this.DefaultPrefecture;				
				_oldMojOpsSetting.Save();
			}
		}
		
		public TokiGWSpecific Specific
		{
			get;
			set;
		}
		
		public TJSFudousanKind PropertyKind
		{
			get { return _psCtx.PropertyKind; }
			set { _psCtx.PropertyKind = value; }
		}
		public string District
		{
			get { return _psCtx.District; }
			set { _psCtx.District = value; }
		}
		public string Number
		{
			get { return _psCtx.Number; }
			set { _psCtx.Number = value; }
		}
		public bool Heisa
		{
			get { return _heisa; }
			set { _heisa = value; }
		}
		public string DefaultPrefecture
		{
			get;
			set;
		}

		private RelayCommand _doSearchCmd;
		public ICommand DoSearchCmd
		{
			get
			{
				if (_doSearchCmd == null)
				{
					_doSearchCmd = new RelayCommand(OnDoSearchCmd);
				}
				return _doSearchCmd;
			}
		}

		/// <summary>
		/// Chooses the location text in three steps. First, District as typed, if SplitSyozai finds
		/// a prefecture in it. Next, the prefecture of the registry office whose code matches
		/// Sitecode (ignoring case), put in front of District. Last, DefaultPrefecture put in front
		/// of District. Errors in the first two steps are logged and fall through to the next step;
		/// with no Sitecode, for example, the result is DefaultPrefecture followed by District.
		/// </summary>
		private string GetSerarchSyozai()
		{
			try
			{
				PrefectureCode.SplitSyozaiResult sr = PrefectureCode.SplitSyozai(this.District);
				if (sr.Prefecture != null)
				{
					return this.District;
				}
			}
			catch (Exception ex)
			{
				Log.Write(ex);
			}

			if (_psCtx != null)
			{
				if (!string.IsNullOrEmpty(_psCtx.Sitecode))
				{
					try
					{
						// サイトから探す
						using (SiteInfomationReader reader = SiteInformationReaderFactory.Create(SiteInformationKubun.Fudousan))
						{
							// Reads site records in order and stops at the first matching office
							// code.
							while (reader.Read())
							{
								if (_psCtx.Sitecode.Equals(reader.ToukisyoCode, StringComparison.OrdinalIgnoreCase))
								{
									// ヒット
									string res = reader.Prefecture;
									return res + this.District;
								}
							}
						}

					}
					catch (Exception ex)
					{
						Log.Write(ex);
					}
				}
			}

			return this.DefaultPrefecture + this.District;
		}

		/// <summary>
		/// A settings save error is logged and does not stop the search. Any later failure is
		/// logged and leaves the window open, since Close is the last step.
		/// </summary>
		private void OnDoSearchCmd(object par)
		{
			try
			{
				try
				{
					SaveIfSettingsIsModified();
				}
				catch (Exception ex)
				{
					Log.Write(ex);
				}

				MOJOPSRunner mojops = new MOJOPSRunner();

				mojops.SeikyuuCtx.ServiceKubun = TJSServiceKubun.InformationRegistry;
				mojops.SeikyuuCtx.FudousanJikou.FudousanKind = this.PropertyKind;
				mojops.SeikyuuCtx.FudousanJikou.Heisa = this.Heisa;

				mojops.SeikyuuCtx.FudousanJikou.SyozaiCtx.SyozaiText = this.GetSerarchSyozai();
				mojops.SeikyuuCtx.FudousanJikou.ChibanOrKaoku = this.Number;

				// The informer path is read only after Run returns.
				mojops.Run(Ctx.MainWindow);

				string roodDirectory = Ctx.SessionCtx.RootDirectory;
				// Without a root directory or an informer path nothing is copied, but the session
				// is still saved and the window closed.
				if (!string.IsNullOrEmpty(roodDirectory))
				{
					string informerPath = mojops.InformerPath;
					if (!string.IsNullOrEmpty(informerPath))
					{
						if (!System.IO.Directory.Exists(roodDirectory))
						{
							System.IO.Directory.CreateDirectory(roodDirectory);
						}
						
						string fname = System.IO.Path.GetFileName(informerPath);
						string cpfullpath = System.IO.Path.Combine(roodDirectory, fname);

						// 上書きコピー
						System.IO.File.Copy(informerPath, cpfullpath, true);
						_gotInformers.Add(fname);

						try
						{
							if (System.IO.File.Exists(informerPath))
							{
								System.IO.File.Delete(informerPath);
							}
						}
						catch (Exception ex)
						{
							Log.Write(ex);
						}
					}
				}

				// The session is saved with this view model passed in, before the window is
				// closed.
				Ctx.SessionCtx.SaveSessionInfo(this);
				Ctx.MainWindow.Close();
			}
			catch (Exception ex)
			{
				Log.Write(ex);
			}
		}

		//
		// ITokiGWSessionResult
		//
		public bool ResultIsSync
		{
			get { return true; }
		}
		/// <summary>
		/// Returns a new array, empty if no informer was copied.
		/// </summary>
		public string[] GetInformerFiles()
		{
			return _gotInformers.ToArray();
		}
	}
}
