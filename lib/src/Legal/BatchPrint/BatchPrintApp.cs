/*
 * Reads a session file of HTML print items into an IkkatuPrintVM, shows the batch print dialog
 * bound to it, and prints only when the dialog returns true.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

using Legal.Tokinet.Anken.HtmlPrint;
using Legal.UI.Util.Print.Html;
using Legal.Util;

namespace Legal.BatchPrint
{
    /// <summary>
    /// 一括印刷アプリケーション。
    /// 引数 /SessionFile=... のセッションファイルに並んだHTMLファイルを一括印刷ダイアログに出し、OK で印刷します。
    /// </summary>
    public class BatchPrintApp
    {
        /// <summary>
        /// 起動
        /// </summary>
        public void Run(string[] args)
        {
            // The view model is disposable and is released when Run leaves this block, including
            // when LoadSessionFile throws.
            using (IkkatuPrintVM vm = new IkkatuPrintVM())
            {
                // Items are loaded before the dialog is created. A missing session file or HTML
                // file throws here, so no dialog appears.
                LoadSessionFile(args, vm.PrintItems);

                // ダイアログを閉じてから印刷するので、ダイアログと一緒にアプリケーションが終わらないように（終了は App が行います）
                System.Windows.Application.Current.ShutdownMode = System.Windows.ShutdownMode.OnExplicitShutdown;
                IkkatuPrintDialog dialog = new IkkatuPrintDialog();
                dialog.DataContext = vm;
                // ShowDialog returns a nullable bool. Only an explicit true prints, so closing or
                // cancelling the dialog skips printing.
                if (dialog.ShowDialog() == true)
                {
                    vm.Print();
                }
            }
        }

        /// <summary>
        /// 引数 /SessionFile が指すセッションファイルを読み、その PrintItem を順に items へ加えます。
        /// セッションファイル：&lt;BatchPrintSession&gt;&lt;PrintItem&gt;&lt;Title&gt;表題&lt;/Title&gt;&lt;FilePath&gt;HTMLファイル&lt;/FilePath&gt;&lt;/PrintItem&gt;…&lt;/BatchPrintSession&gt;
        /// </summary>
        public void LoadSessionFile(string[] args, List<HtmlPrintItem> items)
        {
            string sessionFileName = AppStartupArgs.GetValue(args, "/SessionFile");
            if (!File.Exists(sessionFileName))
            {
                throw new FileNotFoundException(string.Format("セッションファイル({0})が存在しません", sessionFileName), sessionFileName);
            }

            XElement root = XElement.Load(sessionFileName);
            // Items are added in document order. The first missing file aborts the loop, and items
            // added before it remain in the list.
            foreach (XElement element in root.Elements("PrintItem"))
            {
                // A missing Title or FilePath element becomes an empty string. An empty FilePath
                // then fails the existence check below and throws.
                HtmlPrintItem item = new HtmlPrintItem
                {
                    Title = (string)element.Element("Title") ?? string.Empty,
                    FilePath = (string)element.Element("FilePath") ?? string.Empty
                };
                if (!File.Exists(item.FilePath))
                {
                    throw new FileNotFoundException(string.Format("印刷するファイル({0})が存在しません", item.FilePath), item.FilePath);
                }
                items.Add(item);
            }
        }
    }
}
