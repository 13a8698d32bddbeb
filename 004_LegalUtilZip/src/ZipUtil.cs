/*
 * Wraps zip creation and extraction in one-call helpers. Each helper gets a creator or extractor
 * from the private factory method, does one add-and-save or one extract-all inside a using block,
 * then disposes it. Unless a ZipToolCreateParam is passed in, settings come from
 * GetCreateParam932. During extraction, a bad-password error from Ionic.Zip is rethrown as the
 * nested MyBadPasswordException.
 */
namespace Legal.Util.Zip
{
	using System;

	public class ZipToolCreateParam
	{
		/// <summary>
		/// These defaults match GetCreateParam932: code page 932 with UseUnicode false.
		/// </summary>
		private int _cp = 932;
		private bool _bUseUnicode;
		private string _Password = string.Empty;

		public int CodePage
		{
			get{ return _cp; }
			set{ _cp = value; }
		}

		public bool UseUnicode
		{
			get{ return _bUseUnicode; }
			set{ _bUseUnicode = value; }
		}

		public string Password
		{
			get{ return this._Password; }
			set{ this._Password = value; }
		}
	}

	public static class ZipUtil
	{
		/// <summary>
		/// Thrown in place of Ionic.Zip.BadPasswordException, and carries no message or inner
		/// exception.
		/// </summary>
		public class MyBadPasswordException : Exception
		{
			public MyBadPasswordException() : base() {}
		}

		public static void CreateZipFile932
			( string zipFileName, string addFileOrDirectoryName, string directoryPathInArchive )
		{
			using( IZipCreator creator = CreateDefaultZipCreator( GetCreateParam932() ) )
			{
				creator.AddItem( addFileOrDirectoryName, directoryPathInArchive );
				creator.Save( zipFileName );
			}
		}

		/// <summary>
		/// Despite the 932 in its name, the encoding comes from zipParam, so any code page can be
		/// used.
		/// </summary>
		public static void CreateZipFile932
			( string zipFileName, string addFileOrDirectoryName
			, string directoryPathInArchive, ZipToolCreateParam zipParam )
		{
			using( IZipCreator creator = CreateDefaultZipCreator( zipParam ) )
			{
				creator.AddItem( addFileOrDirectoryName, directoryPathInArchive );
				creator.Save( zipFileName );
			}
		}

		public static void ExtractZipAll( string zipFileName, string outputDirectory )
		{
			using( IZipExtractor extract = CreateDefaultZipExtractor( zipFileName, GetCreateParam932() ) )
			{
				try
				{
					extract.ExtractAll( outputDirectory );
				}
				catch( Ionic.Zip.BadPasswordException )
				{
					// The caught exception is discarded, so the new one carries neither its
					// message nor its stack trace.
					throw new MyBadPasswordException();
				}
			}
		}

		public static void ExtractZipAll( string zipFileName, string outputDirectory, ZipToolCreateParam param )
		{
			using( IZipExtractor extract = CreateDefaultZipExtractor( zipFileName, param ) )
			{
				try
				{
					extract.ExtractAll( outputDirectory );
				}
				catch( Ionic.Zip.BadPasswordException )
				{
					throw new MyBadPasswordException();
				}
			}
		}

		/// <summary>
		/// Returns a fresh object on each call, so callers may change it without affecting others.
		/// </summary>
		public static ZipToolCreateParam GetCreateParam932()
		{
			ZipToolCreateParam param = new ZipToolCreateParam();
			param.CodePage = 932;
			param.UseUnicode = false;
			return param;
		}

		public static IZipCreator CreateDefaultZipCreator( ZipToolCreateParam createParam )
		{
			return CreateDefaultFactory().CreateZipCreator( createParam );
		}

		public static IZipExtractor CreateDefaultZipExtractor( string zipFileName, ZipToolCreateParam createParam )
		{
			return CreateDefaultFactory().CreateZipExtractor( zipFileName, createParam );
		}

		private static IZipToolFactory CreateDefaultFactory()
		{
			// 本来は、このクラスに落とし込むべきではないので、関数を分ける
			return new DNZ.DNZipToolFactory();
		}

		/// <summary>
		/// Opens the file through DNZipFile.Read and disposes it at once; any exception from either
		/// step becomes false instead of propagating.
		/// </summary>
		public static bool IsZipFile( string zipFileName, ZipToolCreateParam createParam )
		{
			try
			{
				using( DNZ.DNZipFile zf = DNZ.DNZipFile.Read( zipFileName, createParam ) )
				{
					// 成功
				}
			}
			catch
			{
				// 失敗
				return false;
			}
			return true;
		}
	}
}
