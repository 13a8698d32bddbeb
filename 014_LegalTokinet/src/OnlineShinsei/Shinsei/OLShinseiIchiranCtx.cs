/*
 * Holds the start-up state of the online application list: the data folder, the user profile path,
 * the owner window handle and the action requested at launch. The constructor makes sure the
 * folders exist and builds the lock and list objects over the data folder. It also parses the
 * string arguments, and OpeningAction turns the type, id, date and action strings into typed
 * values. The user profile is read and written as XML, and any errors are swallowed.
 */
using System;
using System.IO;
using System.Xml.Linq;
using Legal.Util;

namespace Legal.Tokinet.OnlineShinsei.Shinsei
{
	public class OLShinseiIchiranCtx
	{
		public readonly IntPtr HWndOwner = IntPtr.Zero;

		public OLShinseiIchiranCtx(string dataFolder, string userProf, string id, string type, string tdate, string act, string hwnd)
		{
			if (string.IsNullOrEmpty(dataFolder))
			{
				throw new ArgumentNullException("dataFolder");
			}
			// CreateDirectory leaves an existing folder alone. If the path is still not a folder
			// afterwards, the Exists check turns that into an ArgumentException.
			Directory.CreateDirectory(dataFolder);
			if (!Directory.Exists(dataFolder))
			{
				throw new ArgumentException("無効なパス", "dataFolder");
			}
			this.UserProf = userProf;
			try
			{
				// A failure here is ignored. GetUserProf then returns null, and SetUserProf
				// silently does nothing.
				Directory.CreateDirectory(Path.GetDirectoryName(userProf));
			}
			catch
			{
			}
			this.AnkenDataRoot = dataFolder;
			this.ShinseiLock = new ShinseiLock(dataFolder);
			this.ShinseiList = new ShinseiList(dataFolder);
			this.OAction = new OLShinseiIchiranCtx.OpeningAction(id, type, tdate, act);
			int num;
			// A missing or non-numeric hwnd leaves HWndOwner at IntPtr.Zero.
			if (int.TryParse(hwnd, out num))
			{
				this.HWndOwner = new IntPtr(num);
			}
		}

		public class OpeningAction
		{
			public OpeningAction(string id, string type, string tdate, string act)
			{
				this.Done = true;
				// The value "Otusgou" is accepted, in any letter case, as Otsugou. This is the
				// same name ShinseiList renames the old folder to.
				if (string.Equals(type, "Otusgou", StringComparison.OrdinalIgnoreCase))
				{
					type = OLShinseiType.Otsugou.ToString();
				}

				object objType;
				this.ExecType = OLShinseiIchiranUtility.EnumTryParse(typeof(OLShinseiType), type, out objType) ? (OLShinseiType)objType : OLShinseiType.None;
				// Done stays true unless type parses to a value other than None, which marks an
				// action still to run. CheckDoneFlag sets Done back to true.
				if (this.ExecType != OLShinseiType.None)
				{
					this.Done = false;
					this.ActionType = (string.IsNullOrEmpty(act) ? string.Empty : act.ToLower());
					this.ID = id;
					this.ToutokuBi = DateTime.MinValue;
					try
					{
						// A missing or unparsable tdate leaves ToutokuBi at DateTime.MinValue.
						DateTime? dateTimeFromSimpleDateString = DateTimeUtility.GetDateTimeFromSimpleDateString(tdate);
						if (dateTimeFromSimpleDateString.HasValue)
						{
							this.ToutokuBi = dateTimeFromSimpleDateString.Value;
						}
					}
					catch
					{
					}
				}
			}

			public OLShinseiType ExecType { get; private set; }

			public bool Done { get; private set; }

			public string ActionType { get; private set; }

			public string ID { get; private set; }

			public DateTime ToutokuBi { get; private set; }

            public void CheckDoneFlag()
            {
                Done = true;
            }
        }

        private string UserProf { get; set; }

		public XDocument GetUserProf()
		{
			// Returns null when the profile is missing or is not valid XML.
			XDocument result = null;
			try
			{
				result = XDocument.Load(this.UserProf);
			}
			catch
			{
			}
			return result;
		}

		public void SetUserProf(XDocument doc)
		{
			try
			{
				doc.Save(this.UserProf);
			}
			catch
			{
			}
		}

		public OLShinseiIchiranCtx.OpeningAction OAction { get; private set; }

		public string AnkenDataRoot { get; private set; }

		public ShinseiLock ShinseiLock { get; private set; }

		public ShinseiList ShinseiList { get; private set; }
	}
}
