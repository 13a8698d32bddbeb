/*
 * Stores a downloaded official-document zip, extracts it, and then reads the extraction folder
 * into a list of data sets. Saving and expanding are independent static steps; Open only scans the
 * folder, so it works on any folder laid out the same way. Each call to Open or
 * GetKobunshoDataSetCollection rescans the disk and builds a new collection.
 */
using System;
using System.IO;
using Legal.Util.Zip;

namespace Legal.FENROBEX.Tokinet.DataModel
{
    /// <summary>
    /// 取得した公文書のZIPファイルと、その展開先フォルダ。
    /// 展開先フォルダの直下にあるデータセットフォルダ（フォルダ名.xml の鏡文書を持つもの）が公文書です。
    /// </summary>
    public class KobunshoArchive
    {
        private KobunshoDataSetInfoCollection _informations;

        private KobunshoArchive()
        {
        }

        /// <summary>
        /// 公文書のZIPデータをファイルに保存します。
        /// </summary>
        public static void SaveKobunshoZip(string zipPath, byte[] data)
        {
            string dir = Path.GetDirectoryName(zipPath);
            // A bare file name has no directory part, so nothing is created and the file is
            // written relative to the current directory; an existing file is overwritten.
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            File.WriteAllBytes(zipPath, data);
        }

        /// <summary>
        /// 公文書のZIPファイルを指定フォルダに展開します（ファイル名は Shift_JIS）。
        /// </summary>
        public static void ExpandKobunshoZip(string zipPath, string expandDir)
        {
            if (!Directory.Exists(expandDir))
            {
                Directory.CreateDirectory(expandDir);
            }
            ZipUtil.ExtractZipAll(zipPath, expandDir);
        }

        /// <summary>
        /// 展開先フォルダを開き、データセットを読み取ります。
        /// </summary>
        public static KobunshoArchive Open(string expandDir)
        {
            if (!Directory.Exists(expandDir))
            {
                throw new DirectoryNotFoundException(expandDir + "がありません");
            }
            KobunshoArchive arch = new KobunshoArchive();
            arch._informations = new KobunshoDataSetInfoCollection();
            foreach (string dir in Directory.GetDirectories(expandDir))
            {
                if (File.Exists(Path.Combine(dir, Path.GetFileName(dir) + ".xml")))
                {
                    arch._informations.Add(KobunshoDataSetInfo.CreateFromDirectory(dir));
                }
            }
            return arch;
        }

        /// <summary>
        /// 展開先フォルダにある公文書データセットの一覧を返します。
        /// </summary>
        public static KobunshoDataSetInfoCollection GetKobunshoDataSetCollection(string expandDir)
        {
            return Open(expandDir).KobunshoInformations;
        }

        /// <summary>
        /// 公文書データセットの一覧
        /// </summary>
        public KobunshoDataSetInfoCollection KobunshoInformations
        {
            get { return _informations; }
        }
    }
}
