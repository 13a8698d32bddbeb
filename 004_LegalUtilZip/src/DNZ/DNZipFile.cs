/*
 * Wraps a DotNetZip archive behind the creator and extractor interfaces. The public constructor
 * starts an empty archive for adding items and saving, while Read opens an existing file for
 * listing and extracting. Both paths take the entry-name encoding from the same parameter object
 * and apply its password when one is given. The archive is held in one field until Dispose
 * releases and clears it, so no other member may be called after Dispose.
 */
namespace Legal.Util.Zip.DNZ
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using Ionic.Zip;

	/// <summary>
	/// DotNetZip (Ionic.Zip.ZipFile) による IZipCreator / IZipExtractor の実装
	/// </summary>
	public class DNZipFile : IZipCreator, IZipExtractor
	{
		private ZipFile _zip;

		/// <summary>
		/// 空の書庫を作る。名前は CodePage（UseUnicode なら UTF-8）で書き、Password が空でなければ暗号化する。
		/// </summary>
		public DNZipFile( ZipToolCreateParam createParam )
		{
			_zip = new ZipFile();
			if( createParam.UseUnicode )
			{
				_zip.AlternateEncoding = Encoding.UTF8;
				// AsNecessary writes UTF-8 names only for entries whose names need it; the others
				// keep the default zip encoding.
				_zip.AlternateEncodingUsage = ZipOption.AsNecessary;
			}
			else
			{
				_zip.AlternateEncoding = Encoding.GetEncoding( createParam.CodePage );
				// Always forces every entry name through the given code page instead of the
				// default zip encoding.
				_zip.AlternateEncodingUsage = ZipOption.Always;
			}
			SetPassword( createParam );
		}

		private DNZipFile( ZipFile zip, ZipToolCreateParam createParam )
		{
			_zip = zip;
			SetPassword( createParam );
		}

		/// <summary>
		/// 既存の書庫を開く。名前は CodePage（UseUnicode なら UTF-8）で読む。
		/// </summary>
		public static DNZipFile Read( string zipFile, ZipToolCreateParam createParam )
		{
			ReadOptions options = new ReadOptions();
			// Names must be read with the encoding they were written in, or they come back
			// garbled.
			options.Encoding = createParam.UseUnicode ? Encoding.UTF8 : Encoding.GetEncoding( createParam.CodePage );
			return new DNZipFile( ZipFile.Read( zipFile, options ), createParam );
		}

		private void SetPassword( ZipToolCreateParam createParam )
		{
			if( !string.IsNullOrEmpty( createParam.Password ) )
			{
				_zip.Password = createParam.Password;
			}
		}

		#region IZipCreator メンバ

		public void AddItem( string addFileOrDirectoryName )
		{
			_zip.AddItem( addFileOrDirectoryName );
		}

		public void AddItem( string addFileOrDirectoryName, string directoryPathInArchive )
		{
			_zip.AddItem( addFileOrDirectoryName, directoryPathInArchive );
		}

		public void Save( string fileName )
		{
			_zip.Save( fileName );
		}

		#endregion

		#region IZipExtractor メンバ

		public IZipEntry[] Entries
		{
			get
			{
				List<IZipEntry> ret = new List<IZipEntry>();
				foreach( ZipEntry e in _zip.Entries )
				{
					ret.Add( new DNZipEntry( e ) );
				}
				return ret.ToArray();
			}
		}

		/// <summary>
		/// すべて展開する。パスワード違いは Ionic.Zip.BadPasswordException のまま投げる。
		/// </summary>
		public void ExtractAll( string path )
		{
			_zip.ExtractAll( path );
		}

		#endregion

		#region IDisposable メンバ

		public void Dispose()
		{
			if( _zip != null )
			{
				_zip.Dispose();
				// Cleared so that a second Dispose call does nothing.
				_zip = null;
			}
		}

		#endregion

		private class DNZipEntry : IZipEntry
		{
			private ZipEntry _entry;

			public DNZipEntry( ZipEntry entry )
			{
				_entry = entry;
			}

			public string FileName
			{
				get{ return _entry.FileName; }
			}
		}
	}
}
