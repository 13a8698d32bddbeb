/*
 * Creates and reads Windows shortcut files through shell COM interop. A private ComImport class
 * with the shell link CLSID is instantiated and cast to IShellLinkW, whose vtable slots are
 * declared in their native order so that only the used methods need real signatures. Setters write
 * straight into the COM object, and nothing reaches disk until Save writes it through the object's
 * IPersistFile interface. Disposing the instance releases the COM object.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;

namespace Legal.Tokinet.Model.Mihariban
{
	/// <summary>
	/// ショートカットを開いたときのウィンドウの表示方法 (ShowWindow の値)
	/// </summary>
	public enum SW
	{
		/// <summary>
		/// Only the value 1 is defined, but any int cast to SW is passed through ShowCommand
		/// unchanged.
		/// </summary>
		NORMAL = 1,
	}

	/// <summary>
	/// ショートカットのアイコンの場所 (ファイルとその中のアイコンの番号)
	/// </summary>
	public class IconLocation
	{
		public IconLocation(string path, int index)
		{
			this.Path = path;
			this.Index = index;
		}

		public string Path { get; private set; }

		public int Index { get; private set; }
	}

	/// <summary>
	/// Windows のショートカット (.lnk) を、シェルの ShellLink COM オブジェクト (IShellLinkW と IPersistFile) で読み書きします。
	/// Windows でだけ動きます。
	/// </summary>
	public class ShellLink : IDisposable
	{
		/// <summary>
		/// Calling new on this ComImport class makes the runtime create the COM object registered
		/// under this CLSID.
		/// </summary>
		[ComImport, Guid("00021401-0000-0000-C000-000000000046")]
		private class CShellLink
		{
		}

		/// <summary>
		/// IShellLinkW (ShObjIdl.h の並び順。使わないメソッドは枠だけです)
		/// </summary>
		[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("000214F9-0000-0000-C000-000000000046")]
		private interface IShellLinkW
		{
			/// <summary>
			/// Methods are bound by vtable position, not by name, so removing or reordering any
			/// placeholder, even an unused one, would send later calls such as SetPath to the wrong
			/// native method.
			/// </summary>
			void GetPath([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszFile, int cch, IntPtr pfd, uint fFlags);
			void GetIDList();
			void SetIDList();
			void GetDescription();
			void SetDescription([MarshalAs(UnmanagedType.LPWStr)] string pszName);
			void GetWorkingDirectory();
			void SetWorkingDirectory();
			void GetArguments();
			void SetArguments();
			void GetHotkey();
			void SetHotkey();
			void GetShowCmd();
			void SetShowCmd(int iShowCmd);
			void GetIconLocation();
			void SetIconLocation([MarshalAs(UnmanagedType.LPWStr)] string pszIconPath, int iIcon);
			void SetRelativePath();
			void Resolve();
			void SetPath([MarshalAs(UnmanagedType.LPWStr)] string pszFile);
		}

		/// <summary>
		/// TargetPath reads at most this many characters, terminator included.
		/// </summary>
		private const int MAX_PATH = 260;
		/// <summary>
		/// The zero mode opens an existing shortcut for reading only.
		/// </summary>
		private const int STGM_READ = 0;

		private IShellLinkW _link;

		/// <summary>
		/// 新しいショートカット
		/// </summary>
		public ShellLink()
		{
			// The cast queries the COM object for IShellLinkW; the same object is later cast to
			// IPersistFile for Load and Save.
			_link = (IShellLinkW)new CShellLink();
		}

		/// <summary>
		/// 既存のショートカットを読み込みます。
		/// </summary>
		public ShellLink(string lnkPath)
			: this()
		{
			((IPersistFile)_link).Load(lnkPath, STGM_READ);
		}

		/// <summary>
		/// リンク先
		/// </summary>
		public string TargetPath
		{
			get
			{
				StringBuilder path = new StringBuilder(MAX_PATH);
				// Passes the builder's capacity as the buffer length, with no find-data pointer
				// and no flags.
				_link.GetPath(path, path.Capacity, IntPtr.Zero, 0);
				return path.ToString();
			}
			set { _link.SetPath(value); }
		}

		/// <summary>
		/// 説明 (コメント)
		/// </summary>
		public string Description
		{
			set { _link.SetDescription(value); }
		}

		/// <summary>
		/// ウィンドウの表示方法
		/// </summary>
		public SW ShowCommand
		{
			set { _link.SetShowCmd((int)value); }
		}

		/// <summary>
		/// アイコンの場所
		/// </summary>
		public IconLocation IconLocation
		{
			// value must not be null; its Path and Index go to the shell unchanged.
			set { _link.SetIconLocation(value.Path, value.Index); }
		}

		/// <summary>
		/// ショートカットファイルに保存します。
		/// </summary>
		public void Save(string lnkPath)
		{
			((IPersistFile)_link).Save(lnkPath, true);
		}

		public void Dispose()
		{
			// The null check makes repeated Dispose calls harmless; after disposal, any property
			// or Save throws because _link is null.
			if (_link != null)
			{
				// FinalReleaseComObject drops every runtime reference to the COM object at once,
				// not just one.
				Marshal.FinalReleaseComObject(_link);
				_link = null;
			}
		}
	}
}
