/*
 * Base class for folder wrappers that hold one directory path and build file paths under it.
 * Subclasses create an instance and then call OpenFrom, which records the path only after checking
 * that the directory exists. Until OpenFrom has run, FolderPath is null. CloneCopyTo copies the
 * whole tree under that directory to another location.
 */
using System;
using System.IO;
using Legal.Util;

namespace Legal.FENROBEX.Tokinet.DataModel
{
    /// <summary>
    /// SDSにおけるフォルダ構造オブジェクト
    /// </summary>
    public abstract class SdsFolderObject
    {
        /// <summary>
        /// Set only by OpenFrom, and only after the directory check passes.
        /// </summary>
        private string _folderPath;

        /// <summary>
        /// 構築
        /// </summary>
        protected SdsFolderObject() { }

        /// <summary>
        /// フォルダを開く
        /// </summary>
        /// <param name="folderPath"></param>
        protected virtual void OpenFrom(string folderPath)
        {
            if (!Directory.Exists(folderPath))
            {
                // The path is not stored when this throws, so FolderPath keeps its earlier value.
                throw new DirectoryNotFoundException(folderPath + "が存在しません");
            }

            //フォルダを保持
            _folderPath = folderPath;
        }

        /// <summary>
        /// 対象フォルダ
        /// </summary>
        public string FolderPath
        {
            get { return _folderPath; }
        }

        /// <summary>
        /// 指定されたファイル名を含んだフォルダ上のフルパス
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public string MakeFullPath(string fileName)
        {
            // Path.Combine joins the name to the folder. For example, "C:\\case" and "index.rdf"
            // give "C:\\case\\index.rdf". If fileName is an absolute path, it is returned
            // unchanged.
            return Path.Combine(FolderPath, fileName);
        }

        /// <summary>
        /// 指定されたフォルダに対してクローンコピーする
        /// </summary>
        /// <param name="destinationDir"></param>
        public void CloneCopyTo(string destinationDir)
        {
            // Rejects a null or empty target before any directory is created.
            if (string.IsNullOrEmpty(destinationDir))
            {
                throw new ArgumentNullException("destinationDirが設定されていません");
            }

            CopyDirectory(FolderPath, destinationDir);
        }

        /// <summary>
        /// Depth-first recursive copy. Each level creates its target directory, copies its files,
        /// and then descends into each subdirectory under the same name.
        /// </summary>
        private static void CopyDirectory(string sourceDirName, string destDirName)
        {
            //コピー先のディレクトリがなければ作成する
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            //コピー元のディレクトリにあるファイルをコピー
            string[] files = Directory.GetFiles(sourceDirName);
            foreach (string file in files)
            {
                string destFile = Path.Combine(destDirName, Path.GetFileName(file));
                // The overwrite flag replaces files that already exist at the target. Files at the
                // target with no source counterpart are left in place.
                File.Copy(file, destFile, true);
            }

            //コピー元のディレクトリにあるサブディレクトリについて
            //再帰的に呼び出す。
            string[] directories = Directory.GetDirectories(sourceDirName);
            foreach (string directory in directories)
            {
                string destDirectory = Path.Combine(destDirName, Path.GetFileName(directory));
                CopyDirectory(directory, destDirectory);
            }
        }
    }
}
