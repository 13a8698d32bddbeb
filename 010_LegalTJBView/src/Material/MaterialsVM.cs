/*
 * Keeps a folder of attached files and an observable list of their destination paths; ImportFiles
 * copies files in and adds new paths. The list starts empty and is not filled from files already
 * in the folder.
 */
using System.Collections.ObjectModel;
using System.IO;
using Legal.UI.Util.MVVM;

namespace Legal.TJBView.Material
{
    /// <summary>
    /// 登記情報ボックスの添付資料のビューモデル。資料はボックスの資料フォルダに置いたファイルです。
    /// </summary>
    public class MaterialsVM : VMBase
    {
        private ObservableCollection<string> _collection = new ObservableCollection<string>();
        private string _folderPath;

        /// <param name="folderPath">資料フォルダ（なければ取り込むときに作ります）</param>
        public MaterialsVM(string folderPath)
        {
            _folderPath = folderPath;
        }

        /// <summary>
        /// 取り込んだ資料（資料フォルダ内のファイルのパス）
        /// </summary>
        public ObservableCollection<string> Collection
        {
            get { return _collection; }
        }

        /// <summary>
        /// ファイルを資料フォルダへコピーして資料に加えます。同じ名前の資料は置き換えます。フォルダは取り込みません。
        /// </summary>
        public void ImportFiles(string[] files)
        {
            Directory.CreateDirectory(_folderPath);
            foreach (string file in files)
            {
                // Missing paths are skipped silently, and so are directories, since File.Exists is
                // false for a directory.
                if (!File.Exists(file))
                {
                    continue;
                }
                string dest = Path.Combine(_folderPath, Path.GetFileName(file));
                File.Copy(file, dest, true);
                // An overwrite reuses the same destination path, so the list keeps one entry per
                // file name.
                if (!_collection.Contains(dest))
                {
                    _collection.Add(dest);
                }
            }
        }
    }
}
