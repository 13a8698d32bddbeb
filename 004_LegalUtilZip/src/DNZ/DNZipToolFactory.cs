/*
 * Serves both factory requests with DNZipFile: a new instance for creating, or one read from an
 * existing archive for extracting.
 */
namespace Legal.Util.Zip.DNZ
{
	public class DNZipToolFactory : IZipToolFactory
	{
		#region IZipToolFactory メンバ

		public IZipCreator CreateZipCreator( ZipToolCreateParam createParam )
		{
			return new DNZipFile( createParam );
		}

		public IZipExtractor CreateZipExtractor( string zipFile, ZipToolCreateParam createParam )
		{
			return DNZipFile.Read( zipFile, createParam );
		}

		#endregion
	}
}
