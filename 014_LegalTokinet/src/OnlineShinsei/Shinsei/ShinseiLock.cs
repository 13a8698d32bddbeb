/*
 * Lock files under the data folder mark a submission or a monthly list as in use. ShinseiLock
 * builds the path, either LockShinsei/<id> or LockList/<type><yyyymm>, and OLShinseiLock opens
 * that file for writing. Holding the open stream is the lock, and Dispose or Unlock closes it and
 * deletes the file. When the open fails, the holder's machine and user names are read back from
 * the file.
 */
using System;
using System.IO;

namespace Legal.Tokinet.OnlineShinsei.Shinsei
{
	/// <summary>
	/// 申請・一覧のロックファイルを管理する
	/// </summary>
	public class ShinseiLock
	{
		private readonly String _lockShinseiFolder;
		private readonly String _lockListFolder;

		public ShinseiLock(String dataFolder)
		{
			_lockShinseiFolder = Path.Combine(dataFolder, "LockShinsei");
			_lockListFolder = Path.Combine(dataFolder, "LockList");
			// Folder creation errors are ignored; if a folder is missing, every later lock attempt
			// fails.
			try
			{
				Directory.CreateDirectory(_lockShinseiFolder);
				Directory.CreateDirectory(_lockListFolder);
			}
			catch { ; }
		}

		public OLShinseiLock GetLockShinsei(String id)
		{
			return new OLShinseiLock(Path.Combine(_lockShinseiFolder, id));
		}

		public OLShinseiLock GetLockList(OLShinseiType type, String yyyymm)
		{
			return new OLShinseiLock(Path.Combine(_lockListFolder, type.ToString() + yyyymm));
		}
	}

	/// <summary>
	/// ロックファイルを開いている間ロックを保持する
	/// </summary>
	public class OLShinseiLock : IDisposable
	{
		private String _fileName;
		private FileStream _fs;
		private TextWriter _tw;

		public OLShinseiLock(String fileName)
		{
			LockedMachineName = string.Empty;
			LockedUserName = string.Empty;

			try
			{
				// FileShare.Read lets others read the owner name but makes a second Create open
				// fail, and that failure is what signals an existing lock.
				_fs = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.Read);
				_tw = new StreamWriter(_fs);
				_tw.Write(Environment.MachineName + "：" + Environment.UserName);
				_tw.Flush();
			}
			catch { ; }

			if (_fs != null)
			{
				// 自分がロックを取得した
				_fileName = fileName;
				LockedMachineName = Environment.MachineName;
				LockedUserName = Environment.UserName;
				IsLocked = true;
				return;
			}

			// 他でロック中：ロックしているマシン名とユーザ名を読む
			IsLocked = false;
			try
			{
				using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				using (TextReader reader = new StreamReader(fs))
				{
					// The appended separator guarantees at least two items: PC1：user gives [PC1,
					// user, ""], and an empty file gives ["", ""].
					String[] items = (reader.ReadLine() + "：").Split('：');
					LockedMachineName = items[0];
					LockedUserName = items[1];
				}
			}
			catch { ; }

			// 自分自身のロックであればロック済みとみなす（ファイルは削除しない）
			if (Environment.MachineName == LockedMachineName && Environment.UserName == LockedUserName)
			{
				// A lock held by the same machine and user counts as ours. The empty name keeps
				// Dispose from deleting a file that this instance does not hold open.
				_fileName = string.Empty;
				IsLocked = true;
			}
		}

		public Boolean IsLocked { get; private set; }
		public String LockedMachineName { get; private set; }
		public String LockedUserName { get; private set; }

		public void Unlock()
		{
			Dispose();
		}

		public void Dispose()
		{
			if (_tw != null)
			{
				try
				{
					_tw.Close();
					_tw.Dispose();
				}
				catch { ; }
				_tw = null;
			}
			if (_fs != null)
			{
				try
				{
					_fs.Close();
					_fs.Dispose();
				}
				catch { ; }
				_fs = null;
			}
			try
			{
				if (!string.IsNullOrEmpty(_fileName))
					File.Delete(_fileName);
			}
			catch { ; }
			IsLocked = false;
		}
	}
}
