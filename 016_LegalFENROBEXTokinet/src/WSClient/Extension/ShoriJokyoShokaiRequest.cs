/*
 * Handles one processing status query result for an application case folder. InitFromAnkenFolder
 * copies the endpoint, user and application number from the folder's trace record.
 * OnRetrieveShoriJokyo compares a newly retrieved status with the last stored one, retrieves
 * related contents, and saves the trace and raises StatusChanged only when something changed. The
 * old and new status and the change flag stay on the instance for handlers to read, and
 * AnkenFolder must be set before either method runs.
 */
using System;
using Legal.FENROBEX.Tokinet.DataModel;
using System.ServiceModel;
using Legal.Util.Logging;

namespace Legal.FENROBEX.Tokinet.WSClient.Extension
{
	/// <summary>
	/// 処理状況照会要求
	/// </summary>
	public class ShoriJokyoShokaiRequest
	{ 
		private static ILog Log = Logger.GetLog(typeof(ShoriJokyoShokaiRequest));

		/// <summary>
		/// 
		/// </summary>
		public ShoriJokyoShokaiRequest()
		{

		}

		/// <summary>
		/// 
		/// </summary>
		public WsTokinetEndPoint EndPoint
		{
			get;
			set;
		}
		/// <summary>
		/// 
		/// </summary>
		public string UserName
		{
			get;
			set;
		}

		/// <summary>
		/// 
		/// </summary>
		public string ShinseiBango
		{
			get;
			set;
		}

		/// <summary>
		/// 
		/// </summary>
		public string AnkenID
		{
			get;
			set;
		}

		/// <summary>
		/// 
		/// </summary>
		public string AnkenFolder
		{
			get;
			set;
		}

		private KVStringSet _extra = new KVStringSet();
		/// <summary>
		/// 
		/// </summary>
		public KVStringSet Extra
		{
			get
			{
				return _extra;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public event EventHandler<ShoriJokyoShokaiRequestStatusChangeEnventArgs> StatusChanged;
		private void OnStatusChanged(ShoriJokyoShokaiRequestStatusChangeEnventArgs e)
		{
			if (StatusChanged != null)
			{
				StatusChanged(this, e);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public void InitFromAnkenFolder()
		{
			var req = LoadTrace();

			if (req.SubmitInformation != null)
			{
				// Reading EndPoint parses the stored EndPointID, so a non-numeric id throws here;
				// without SubmitInformation the three properties keep their previous values.
				EndPoint = req.SubmitInformation.EndPoint;
				UserName = req.SubmitInformation.UserName;
				ShinseiBango = req.SubmitInformation.ShinseiBango;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		private ShinseiAnkenTrace LoadTrace()
		{
			var folder = SdsAnkenFolder.Open(AnkenFolder);
			return folder.LoadAnkenTrace();
		}


		/// <summary>
		/// 
		/// </summary>
		/// <param name="session"></param>
		/// <param name="jokyo"></param>
		public void OnRetrieveShoriJokyo(TokinetSession session, ShinseiAnkenShoriJokyoShokai jokyo)
		{
			_newJK = jokyo;
			_isChange = false;

			var trace = LoadTrace();
			_oldJK = trace.GetLastJokyo();

			if (!jokyo.Equals(_oldJK))
			{
				_isChange = true;
			}
			//処理状況照会は常に内容を取得しに行く
			bool forceRetrieveKacho = true;
			var contentsRetriever = new ShoriJokyoContentsRetriever(IsHosei());
			try
			{
				bool isFromSendInfo = false;
				// Only the value "2" under KobunsyoTuchi makes the retriever take data from the
				// send information; any other value or no entry leaves it false.
				var extra = this.Extra["KobunsyoTuchi"];
				if (extra != null)
				{
					if (extra.Equals("2"))
					{//投稿送信情報から
						isFromSendInfo = true;
					}
				}

				contentsRetriever.RetrieveContents(session, jokyo, trace, forceRetrieveKacho,isFromSendInfo);
			}
			catch (System.Exception spex)
			{
				// Retrieval errors are logged and reported but not rethrown, so the status can
				// still be compared and saved below.
				Log.Write(spex);
				ShoriJokyoAppErrorReport.AddError(spex.Message);
			}

			if (contentsRetriever.Changed)
			{
				_isChange = true;
			}

			if (_isChange)
			{
				bool jokyoSave = true;
				// After a download error with ShoriJokyo above 50, the trace is still saved but
				// without the new status, so the next call compares against the older stored
				// status again.
				if (contentsRetriever.HasDownloadError && jokyo.ShoriJokyo > 50)
				{//ダウンロードエラーがあった時は処理状況を追加しない（本来ほかにめんどくさい処理が必要でものすごく複雑
					//それでもとりあえず簡易的な処理を行う。
					jokyoSave = false;
				}

				if (jokyoSave)
				{
					trace.AddShoriJokyoShokai(jokyo);
				}
				// Save is tried twice. If the second attempt also fails, an _rbk copy is attempted
				// and the second failure is rethrown, so StatusChanged is not raised and the _tbk
				// copy below is not written.
				try
				{
					trace.Save();
				}
				catch
				{
					try
					{
						trace.Save();
					}
					catch
					{
						try
						{
							trace.SaveRetryBkup();
						}
						catch
						{
						}
						throw;
					}
				}
				OnStatusChanged(new ShoriJokyoShokaiRequestStatusChangeEnventArgs(this, trace));
			}

			try
			{
				// Runs whether or not anything changed, refreshing the _tbk copy that
				// ShinseiAnkenTrace falls back on; errors here are only logged.
				trace.SaveTempBkup();
			}
			catch (Exception tbkErr)
			{
				try
				{
					Log.Write(tbkErr);
				}
				catch
				{
				}
			}

		}

		/// <summary>
		/// Returns true when the folder's ShokaiShinseiBango has text after trimming; any exception
		/// while opening or reading the folder yields false.
		/// </summary>
		private bool IsHosei()
		{
			try
			{
				var sdsFolder = SdsAnkenFolder.Open(this.AnkenFolder);

				var shokaiBango = sdsFolder.ShinseiFolder.IndexRdf.KanriJoho.ShokaiShinseiBango;

				if (!string.IsNullOrEmpty(shokaiBango))
				{
					shokaiBango = shokaiBango.Trim();

					if (!string.IsNullOrEmpty(shokaiBango))
					{
						//非空欄ならば補正とする
						return true;
					}
				}
			}
			catch
			{
			}
			return false;
		}

		#region "処理状況照会取得後状態処理"

		private ShinseiAnkenShoriJokyoShokai _oldJK;
		/// <summary>
		/// 
		/// </summary>
		public ShinseiAnkenShoriJokyoShokai OldJokyo
		{
			get
			{
				return _oldJK;
			}
		}

		private ShinseiAnkenShoriJokyoShokai _newJK;
		/// <summary>
		/// 
		/// </summary>
		public ShinseiAnkenShoriJokyoShokai NewJokyo
		{
			get
			{
				return _newJK;
			}
		}
		private bool _isChange;
		/// <summary>
		/// 
		/// </summary>
		public bool IsChange
		{
			get
			{
				return _isChange;
			}
		}
		#endregion


	}
}
