/*
 * Gives the MOJOPS runner a property-search window and a single request context. MainWindow
 * creates the window once. SeikyuuCtx clones the first suitable request from the saved session
 * into a fresh Results list. SetInformerPath later writes the informer file path into that
 * context, marks it and the session Done, and saves the session.
 */
namespace Legal.TJSNavigator.Fudousan
{
	using Legal.ToukiJouhouService.DataModel;
	using Legal.TJSNavigator.Fudousan.UI;
        
	public class MOJOPSFudousanAppCtx : MOJOPSRunnerAppCtxBase
	{
		private MOJOPSNaviWindow _appWin;
		private Legal.ToukiJouhouService.DataModel.TJSSeikyuuCtx _resCtx = null;
		
		public override System.Windows.Window MainWindow
		{
			get
			{
				// The window is built on first read and given this context through its presenter,
				// so later reads return the same window.
				if (_appWin == null)
				{
					_appWin = new MOJOPSNaviWindow();
					_appWin.GetPresenter().SetAppCtx(this);
				}
				return _appWin;
			}
		}

		public override void SetInformerPath(string path)
		{
			if (this._resCtx != null)
			{
				if (this._resCtx.KeyInfoBag != null)
				{
					this._resCtx.KeyInfoBag.InformerFPath = path;
				}
				this._resCtx.State = TJSSeikyuuCtxState.Done;
			}
			// The session is marked Done and saved even when no request context was ever created.
			SessionFolder.SeikyuuSession.State = TJSSeikyuuCtxState.Done;
			SessionFolder.SaveSeikyuuSession();
		}

		public override Legal.ToukiJouhouService.DataModel.TJSSeikyuuCtx SeikyuuCtx
		{
			get
			{
				// Built on first read only; later reads return the cached context even if the
				// session has since changed.
				if (this._resCtx == null)
				{
					Legal.ToukiJouhouService.DataModel.TJSSeikyuuSession ses = SessionFolder.SeikyuuSession;
					if (ses != null)
					{
						// Results is replaced, not added to, so any results already in the session
						// are dropped here.
						ses.Results = new Legal.ToukiJouhouService.DataModel.TJSSeikyuuCtxCollection();
						foreach (Legal.ToukiJouhouService.DataModel.TJSSeikyuuCtx oldCtx in ses.Requests)
						{
							// Only the first request that is an information-registry request with
							// property details is taken; the break stops the scan there.
							if (
								 (oldCtx.ServiceKubun == TJSServiceKubun.InformationRegistry)
								 &&
								 (oldCtx.FudousanJikou != null)
							   )
							{
								this._resCtx = oldCtx.MakeClone();
								this._resCtx.State = TJSSeikyuuCtxState.Start;								
								ses.Results.Add(this._resCtx);
								break;
							}
						}
					}

					// With no session or no matching request, an empty context is returned, so
					// callers never get null.
					if (this._resCtx == null)
					{
						this._resCtx = new TJSSeikyuuCtx();
					}					
				}
				return this._resCtx;
			}


		}
	}
}
