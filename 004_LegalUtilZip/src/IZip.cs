/*
 * Declares the contracts for building and reading zip archives: a factory yields creators and
 * extractors, both disposable, so each should be released after use, for example with a using
 * block.
 */
namespace Legal.Util.Zip
{
	using System;

	/// <summary>
	/// Zipの作成のファクトリ
	/// </summary>
	public interface IZipToolFactory
	{
		IZipCreator CreateZipCreator( ZipToolCreateParam createParam );
		IZipExtractor CreateZipExtractor( string zipFile, ZipToolCreateParam createParam );
	}

	/// <summary>
	/// Zip作成
	/// </summary>
	public interface IZipCreator : IDisposable
	{
		void AddItem( string addFileOrDirectoryName );
		void AddItem( string addFileOrDirectoryName, string directoryPathInArchive );
		void Save( string fileName );
	}

	/// <summary>
	/// Zip抽出
	/// </summary>
	public interface IZipExtractor : IDisposable
	{
		IZipEntry[] Entries{ get; }
		void ExtractAll( string path );
	}
}
