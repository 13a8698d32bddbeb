/*
 * Collects the Kobunsho data sets already expanded for a session's case requests into a
 * KobunshoCollectionVM and shows them in a modal KobunshoDialog. Run goes through the requests and
 * stops at the first one whose trace has an existing expansion directory, wrapping each data set
 * directory listed there in a KobunshoVM. If nothing was found, it shows a message and returns
 * before the option file is touched. Otherwise it applies the optional target folder selection,
 * copies PrintKensyouNaiyou from the saved case option into the view model, shows the dialog, and
 * writes the value back to the option file afterwards.
 */
using System;
using System.IO;
using System.Windows;

using Legal.Util;

using Legal.FENROBEX.Tokinet.DataModel;

using G2BridgeAnken = Legal.G2Bridge.Tokinet.DataModel.Anken;

namespace Legal.Tokinet.Anken
{
    /// <summary>
    /// Application context for the Kobunsho viewer; ExitCode is fixed at 0 whatever Run does.
    /// </summary>
    public class AnkenAppKobunshoViewCtx : IAnkenAppCtx
    {
        /// <summary>
        /// トキオンセッション
        /// </summary>
        public AnkenSession Session { get; set; }

        /// <summary>
        /// フォーカスを与えるフォルダ
        /// </summary>
        public String TargetFolder { get; set; }

        public void Run()
        {
            Kobunsho.KobunshoCollectionVM col = new Kobunsho.KobunshoCollectionVM();
            // With a null Session no request is read, the collection stays empty, and the "not
            // acquired" message path below is taken.
            if (Session != null)
            {
                foreach (AnkenRequest request in Session.Requests)
                {   // 案件数分繰り返し(基本は１ｗ)
                    // フォルダ
                    SdsAnkenFolder DataSetFolder = SdsAnkenFolder.Open(request.AnkenFolder);
                    // 情報
                    ShinseiAnkenTrace trace = ShinseiAnkenTrace.CreateFile(DataSetFolder.ShinseiAnkenTraceFullPath, ShinseiAnkenTrace.CreationDisposition.OPEN_ALWAYS);

                    // A request adds data sets only when its expansion directory exists, and the
                    // break below ends the loop after the first such request, so later requests
                    // are never read.
                    if (Directory.Exists(trace.KobunshoExpandDirFullPath))
                    {   // 展開先フォルダが存在する

                        // データセットコレクション
                        KobunshoDataSetInfoCollection setcol = KobunshoArchive.GetKobunshoDataSetCollection(trace.KobunshoExpandDirFullPath);  // データセットコレクションを取得

                        // データセットフォルダ
                        foreach (KobunshoDataSetInfo setinfo in setcol)
                        {
                            // Each data set directory is resolved under the expansion directory by
                            // the DirectoryName that the archive listing reports.
                            KobunshoDataSetDirectory folder = KobunshoDataSetDirectory.Open(Path.Combine(trace.KobunshoExpandDirFullPath, setinfo.DirectoryName));
                            col.Collection.Add(new Kobunsho.KobunshoVM(request, folder, trace));
                        }
                        break;
                    }
                }
            }
            // An empty collection ends Run here, so the dialog is not shown and the option file is
            // neither loaded nor saved.
            if (col.Collection.Count == 0)
            {
                MessageBox.Show("公文書は未取得です", "公文書");
                return;
            }

            // ターゲットフォルダ
            if (!string.IsNullOrEmpty(TargetFolder))
            {
                // Selection is attempted only when a non-empty target folder was supplied.
                col.SelectKobunsho(TargetFolder);
            }

            //=======================================
            //  オプションファイルの読み込み
            //=======================================
            //  案件オプションをロードする
            G2BridgeAnken.AnkenOption option = new G2BridgeAnken.AnkenOption();
            // The option is loaded from the same file path that is saved to below, so the dialog
            // opens with the last stored PrintKensyouNaiyou setting.
            option.Load(G2BridgeAnken.AnkenOption.GetOptionFile());
            col.PrintKensyouNaiyou = option.PrintKensyouNaiyou;

            // 表示する
            {
                Window win = new Kobunsho.KobunshoDialog();
                win.DataContext = col;
                win.ShowDialog();
                // 案件オプションに反映する
                option.PrintKensyouNaiyou = col.PrintKensyouNaiyou;
                // This runs after ShowDialog returns however the dialog was closed, so the
                // checkbox state is persisted even without OK.
                option.Save(G2BridgeAnken.AnkenOption.GetOptionFile());
            }
        }

        /// <summary>
        /// 成功を返す
        /// </summary>
        public int ExitCode
        {
            get
            {
                return 0;
            }
        }
    }
}
