/*
 * Unpacks an export zip into a temp folder, reads its export.xml list of forms, then unpacks each
 * listed form zip into a second temp folder. For each form it loads info.xml into the info class
 * chosen by the form kind, registers any key pair with KinkoUtil, and copies the matching form XML
 * files into the folder given by RegisterExtSyoruiDir, recording the copies in ExtList. One lazily
 * created instance is shared, so the ExtSyorui folder, document set ID and _Export persist between
 * calls, and RegisterExtSyoruiDir must be called before Import.
 */
using Legal.Sikibetu.KeyPair;
using Legal.Sikibetu.Kenrisya.Model;
using Legal.Sikibetu.Util.Private;
using System;
using System.Collections.Generic;
using System.IO;

namespace Legal.Sikibetu.ExportData.Model
{
    class ImportUtil
    {
        private static ImportUtil _Instance;
        private ExportExportCtx _Export;
        private string _DocsetID = string.Empty;
        private string _ExtSyoruiDir = string.Empty;
        private List<string> _ExtList;
        /// <summary>
        /// Created on first access and returned on every later access.
        /// </summary>
        public static ImportUtil Instatnce
        {
            get 
            {
                if (_Instance == null)
                {
                    _Instance = new ImportUtil();
                }
                return _Instance;
            }
        }
        public List<string> ExtList
        {
            get
            {
                // Lazily created, so a caller reading it before any Import gets an empty list
                // rather than null.
                if (_ExtList == null) _ExtList = new List<string>();
                return _ExtList;
            }
        }
        public void RegisterExtSyoruiDir(string extSyoruiDir)
        {
            _ExtSyoruiDir = extSyoruiDir;
        }
        public long Import(string zippath, string docsetiD)
        {
            long rcode = -1;
            _DocsetID = docsetiD;
            // A fresh list on each call, so ExtList reflects only the forms of the latest import.
            _ExtList = new List<string>();
            // 一時ファイル格納ディレクトリ作成
            string randompath1 = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // 一時ファイル格納ディレクトリに展開
            ExportUtil.UnZip(zippath, randompath1);
            // 登記情報提供ファイルから、文書作成環境情報ファイルを読み込み（export.xml）
            string exportxml = Path.Combine(randompath1, "export.xml");
            LoadExportXML(exportxml);
            // 格納様式情報分繰り返す
            foreach (ExportYousikiJouhou i in _Export.YousikiList)
            {
                // 様式のzipファイルフルパス
                string fullzippath = Path.Combine(randompath1, i.FileName);
                // Entries whose FileName resolves outside the unpacked folder, such as a name
                // starting with ..\, are skipped without error.
                if (!IsUnderDirectory(randompath1, fullzippath))
                {
                    continue;
                }
                // 一時ファイル格納ディレクトリ作成
                string randompath2 = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                // 一時ファイル格納ディレクトリに展開
                ExportUtil.UnZip(fullzippath, randompath2);
                // Failures here are passed to the caller, for example File.Copy throwing when the
                // target already exists. The temp folders are deleted before the error is rethrown.
                try
                {
                    // info.xml
                    string info = Path.Combine(randompath2, "info.xml");
                    LoadInfoXML(i, info);
                    // 該当様式ファイル種別区分の拡張XMLファイルを探す
                    string[] files = Directory.GetFiles(randompath2, "*.xml");
                    foreach (string j in files)
                    {
                        // 様式ファイル種別が「申請書」「届出様式」「登記識別情報通知取得用届出様式」の場合
                        if (j.ToLower().Contains("offerform") || j.ToLower().Contains("claimform") || j.ToLower().Contains("rightspecific"))
                        {
                            // 拡張XMLのパスとファイル名を生成
                            string path1 = Path.Combine(randompath2, j);
                            // Files keep their names, so two forms that carry the same XML file
                            // name collide in the ExtSyorui folder.
                            string path2 = Path.Combine(_ExtSyoruiDir, Path.GetFileName(path1));
                            // ファイルコピー
                            System.IO.File.Copy(path1, path2);
                            ExtList.Add(path2);
                        }
                    }
                }
                catch
                {
                    Directory.Delete(randompath2,true);
                    Directory.Delete(randompath1,true);
                    throw;
                }
                // 一時ファイル格納ディレクトリを削除
                Directory.Delete(randompath2,true);
            }
            Directory.Delete(randompath1,true);
            return rcode;
        }

        private static bool IsUnderDirectory(string baseDir, string path)
        {
            // The trailing separator keeps a sibling folder from passing as inside: with base
            // C:\Temp\abc, C:\Temp\abc\x.zip matches but C:\Temp\abc1\x.zip does not. The
            // comparison ignores case, as Windows paths do.
            string basePath = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        private void LoadExportXML(string filepath)
        {
            if (_Export == null)
            {
                // _Export is created once and reused by later imports on the shared instance.
                _Export = new ExportExportCtx();
            }
            // 文書作成環境情報ファイルの読み込んで、_Exportに格納
            _Export.Import(filepath);
        }
        private void LoadInfoXML(ExportYousikiJouhou yousiki, string filepath)
        {
            // 様式情報ファイルを読み込んで、_yousikiInfoに格納
            IExportInfo _yousikiInfo = null;
            // Kinds 1, 2 and 3 map to the three info classes; any other kind leaves _yousikiInfo
            // null, so nothing is read and no key pair is registered.
            switch (yousiki.YousikiKubun)
            {
                case "1":        // 提供依頼
                    _yousikiInfo = new ExportTeikyouInfo();
                    break;
                case "2":        // 識別情報通知取得用届出
                    _yousikiInfo = new ExportTodokedeInfo();
                    break;
                case "3":        // 特定登記ファイル取得申出
                    _yousikiInfo = new ExportTokuteiFileInfo();
                    break;
            }
            if (_yousikiInfo != null)
            {
                _yousikiInfo.Import(filepath);
                // キーペア情報があれば、金庫へ登録する
                if (!string.IsNullOrEmpty(_yousikiInfo.KeyPairPublicKey) &&
                    !string.IsNullOrEmpty(_yousikiInfo.KeyPairPrivateKey))
                {
                    // The pair is stored under the current document set ID, together with the
                    // applicant name and address read from the same info file.
                    KeyPairCtx ctx = new KeyPairCtx();
                    ctx.DocsetID = _DocsetID;
                    ctx.PublicKey = _yousikiInfo.KeyPairPublicKey;
                    ctx.PrivateKey = _yousikiInfo.KeyPairPrivateKey;
                    ctx.SinseisyaJuusyo = _yousikiInfo.ShinseishaJusho;
                    ctx.SinseisyaSimei = _yousikiInfo.ShinseishaShimei;
                    KinkoUtil.Instance.SetKeyPair(ctx);
                }
            }
        }
        private void RegisterToKinko(string privatekey, string publickey, string simei, string juusyo)
        {
            // Builds the same KeyPairCtx as LoadInfoXML, but from separate arguments, and hands it
            // to KinkoUtil.
            KeyPairCtx ctx = new KeyPairCtx();
            ctx.DocsetID = _DocsetID;
            ctx.PublicKey = publickey;
            ctx.PrivateKey = privatekey;
            ctx.SinseisyaSimei = simei;
            ctx.SinseisyaJuusyo = juusyo;
            KinkoUtil.Instance.SetKeyPair(ctx);
            return;
        }
    }
}
