namespace Legal.Util.Zip
{
	/// <summary>
	/// Zip書庫内の一項目（IZipExtractor.Entries の要素）
	/// </summary>
	public interface IZipEntry
	{
		/// <summary>
		/// 書庫内のパス（区切りは '/'）
		/// </summary>
		string FileName{ get; }
	}
}
