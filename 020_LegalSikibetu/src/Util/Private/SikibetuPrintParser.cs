/*
 * Builds WPF FlowDocuments for viewing and printing the three forms. Each public CreateDocument
 * adds label/value rows from a view model to a Table through AddRow. The private
 * CreateDocument(title, table) then sets the columns and borders and puts a centred title above
 * the table. The offer form uses the view model's visibility properties to choose its rows. The
 * other two forms share CreateKenrisyaDocument and differ only in title and key label. Print shows
 * the system print dialog and sends a document sized to the chosen printer's printable area.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using Legal.Sikibetu.Viewer.VM;

namespace Legal.Sikibetu.Util.Private
{
    /// <summary>
    /// 登記識別情報の様式を閲覧・印刷用のドキュメント（表題と項目の表）にします。
    /// </summary>
    public class SikibetuPrintParser
    {
        /// <summary>
        /// 提供様式
        /// </summary>
        public FlowDocument CreateDocument(LTSViewerTeikyouVM vm)
        {
            Table table = new Table();
            AddRow(table, "目的", vm.Mokuteki);
            AddRow(table, "義務者の住所", vm.GimusyaJuusyo);
            AddRow(table, "義務者の氏名", vm.GimusyaSimei);
            AddRow(table, "権利者", vm.KenrisyaSummaryStr);
            AddRow(table, "物件の種類", vm.BukkenSyubetu);
            // A row is added only when the matching visibility is Visible, so Hidden and Collapsed
            // both drop it; 所在 and 地番・家屋番号 share one switch.
            if (vm.SyozaiVisibility == Visibility.Visible)
            {
                AddRow(table, "所在", vm.Syozai);
                AddRow(table, "地番・家屋番号", vm.Tiban);
            }
            if (vm.HdoBangouVisibility == Visibility.Visible)
            {
                AddRow(table, "不動産番号", vm.HdoBangou);
            }
            AddRow(table, "受付年月日", vm.UketukeDate);
            if (vm.UketukeVisibility == Visibility.Visible)
            {
                AddRow(table, "受付番号", vm.UketukeBangouStr);
            }
            if (vm.JuniVisibility == Visibility.Visible)
            {
                AddRow(table, "順位番号", vm.JuniBangouStr);
            }
            AddRow(table, "作成日", vm.SakuseiDate);
            return CreateDocument("登記識別情報提供様式", table);
        }

        /// <summary>
        /// 識別情報通知取得用届出
        /// </summary>
        public FlowDocument CreateDocument(LTSViewerTodokedeVM vm)
        {
            return CreateKenrisyaDocument("登記識別情報通知取得用届出", vm.KenrisyaJuusyo, vm.KenrisyaSimei, "公開鍵", vm.PublicKeyStr, vm.SakuseiDate);
        }

        /// <summary>
        /// 権利者特定情報
        /// </summary>
        public FlowDocument CreateDocument(LTSViewerTokuteiFileVM vm)
        {
            return CreateKenrisyaDocument("権利者特定情報", vm.KenrisyaJuusyo, vm.KenrisyaSimei, "権利者識別（公開鍵）", vm.PublicKeyStr, vm.SakuseiDate);
        }

        /// <summary>
        /// 届出を印刷します。
        /// </summary>
        public void Print(LTSViewerTodokedeVM vm)
        {
            // A new document is built on each call, so the page size and margins that Print sets
            // never touch a document shown elsewhere.
            Print(CreateDocument(vm));
        }

        /// <summary>
        /// 印刷ダイアログで選んだプリンタに印刷します。
        /// </summary>
        public void Print(FlowDocument doc)
        {
            PrintDialog dlg = new PrintDialog();
            // ShowDialog returns a nullable bool; cancel or closing the dialog ends here without
            // printing and without changing doc.
            if (dlg.ShowDialog() != true)
            {
                return;
            }
            // Page width and height are set to the printable area of the chosen printer.
            doc.PageWidth = dlg.PrintableAreaWidth;
            doc.PageHeight = dlg.PrintableAreaHeight;
            // A column width equal to the page width keeps the text in one column; otherwise the
            // FlowDocument could split the page into several columns.
            doc.ColumnWidth = dlg.PrintableAreaWidth;
            // 48 device-independent units at 1/96 inch each give half an inch of margin on every
            // side.
            doc.PagePadding = new Thickness(48);
            // The paginator comes from the IDocumentPaginatorSource interface; the second argument
            // is the job description shown in the print queue.
            dlg.PrintDocument(((IDocumentPaginatorSource)doc).DocumentPaginator, "登記識別情報");
        }

        /// <summary>
        /// Shared by the 届出 and 権利者特定情報 documents: four rows in fixed order, with only the title
        /// and the key row's label differing.
        /// </summary>
        private static FlowDocument CreateKenrisyaDocument(string title, string juusyo, string simei, string keyLabel, string keyStr, string sakuseiDate)
        {
            Table table = new Table();
            AddRow(table, "権利者の住所", juusyo);
            AddRow(table, "権利者の氏名", simei);
            AddRow(table, keyLabel, keyStr);
            AddRow(table, "作成日", sakuseiDate);
            return CreateDocument(title, table);
        }

        private static FlowDocument CreateDocument(string title, Table table)
        {
            // Columns are added after the rows; the label column is fixed at 180 units and the
            // value column gets no explicit width.
            table.Columns.Add(new TableColumn { Width = new GridLength(180) });
            table.Columns.Add(new TableColumn());
            // With no spacing between cells, each cell's border sits directly against its
            // neighbour's.
            table.CellSpacing = 0;
            table.BorderBrush = System.Windows.Media.Brushes.Black;
            table.BorderThickness = new Thickness(0.5);

            FlowDocument doc = new FlowDocument();
            // Body text is 14 and the title below is 20, both in the font given here by name.
            doc.FontFamily = new System.Windows.Media.FontFamily("MS Gothic");
            doc.FontSize = 14;
            Paragraph head = new Paragraph(new Run(title));
            head.FontSize = 20;
            head.TextAlignment = TextAlignment.Center;
            doc.Blocks.Add(head);
            doc.Blocks.Add(table);
            return doc;
        }

        private static void AddRow(Table table, string label, string value)
        {
            // The single row group is created on the first call, and every row goes into group 0
            // in the order AddRow is called.
            if (table.RowGroups.Count == 0)
            {
                table.RowGroups.Add(new TableRowGroup());
            }
            TableRow row = new TableRow();
            row.Cells.Add(Cell(label));
            row.Cells.Add(Cell(value));
            table.RowGroups[0].Rows.Add(row);
        }

        private static TableCell Cell(string text)
        {
            // A null value becomes an empty cell.
            TableCell cell = new TableCell(new Paragraph(new Run(text ?? string.Empty)));
            cell.BorderBrush = System.Windows.Media.Brushes.Black;
            cell.BorderThickness = new Thickness(0.5);
            cell.Padding = new Thickness(4);
            return cell;
        }
    }
}
