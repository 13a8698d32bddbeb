/*
 * Shows a preview dialog for an XML document by transforming it with the newest
 * shintakuDisplay.xsl into HTML. ShowPreview prepares a work folder and copies the stylesheet, the
 * source folder's .bmp files and the XML into it. When no work folder is given, it uses a new
 * GUID-named folder under the temp path. It stores the transform output in
 * PreviewCtx.SourceHtmlData, then opens ShintakuDialog with a ShintakuVM built over the same
 * context. PreviewCtx.ConvertHtmlData rewrites that HTML for font and image options and points
 * link hrefs into the work folder, where the copied bitmaps sit. A folder created by ShowPreview
 * is deleted once the dialog closes, and failures are logged instead of thrown.
 */
using System;
using System.Linq;

using Legal.FENROBEX.Tokinet.DataModel;
using Legal.Util;
using Legal.Util.Logging;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using Legal.G2Bridge.Tokinet.DataModel;
using Legal.Tokinet.UILib;
using System.Windows;
using System.Xml.XPath;
namespace Legal.Tokinet.Anken.Shinsei.Shintaku
{
    public class ShintakuUtility
    {
        private static ILog Log = Legal.Util.Logging.Logger.GetLog(typeof(ShintakuUtility));
        /// <summary>
        /// Created on the first read of Instance and returned unchanged on every later read.
        /// </summary>
        static ShintakuUtility _instance = null;
        public static ShintakuUtility Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ShintakuUtility();
                }
                return _instance;
            }
        }

        private string GetTempFolder()
        {
            // Each call yields a distinct GUID folder under the temp path's Legal folder, so
            // separate previews never share files.
            string tmpFolder = Path.Combine(Path.Combine(Path.GetTempPath(), "Legal"), Guid.NewGuid().ToString());
            if (!Directory.Exists(tmpFolder))
                Directory.CreateDirectory(tmpFolder);

            return tmpFolder;

        }

        public void ShowPreview(PreviewCtx ctx)
        {
            try
            {
                // Records whether this call created the work folder, so only such a folder is
                // deleted at the end. A caller's existing folder is left in place. A generated
                // path is written back into ctx, where ConvertHtmlData later resolves hrefs
                // against it.
                bool isMakeTmpFolder = false;
                if (string.IsNullOrEmpty(ctx.WorkFolder))
                {
                    ctx.WorkFolder = GetTempFolder();
                    isMakeTmpFolder = true;
                }
                if (!Directory.Exists(ctx.WorkFolder))
                {
                    Directory.CreateDirectory(ctx.WorkFolder);
                    isMakeTmpFolder = true;
                }

                string shinseiXmlPath = System.IO.Path.Combine(ctx.Folderpath, ctx.FileName);
                // XSLファイルを最新のものにして、作業フォルダにコピー
                string shinseiXslPath = Path.Combine(ResourceUpdateManager.Instance.GetLastestYoshikiFolder("信託目録"), "shintakuDisplay.xsl");
                // These copies do not overwrite. A name that already exists in the work folder
                // throws, which ends this block silently and leaves any remaining .bmp files
                // uncopied; the preview still proceeds.
                try
                {
                    if (File.Exists(shinseiXslPath))
                        File.Copy(shinseiXslPath, Path.Combine(ctx.WorkFolder, Path.GetFileName(shinseiXslPath)));
                    // Bitmaps go next to the XML copy because ConvertHtmlData rewrites links to
                    // paths inside the work folder.
                    var bmps = Directory.GetFiles(ctx.Folderpath, "*.bmp");
                    foreach (string s in bmps)
                    {
                        File.Copy(s, Path.Combine(ctx.WorkFolder, Path.GetFileName(s)));
                    }
                }
                catch
                {

                }

                {
                    string tmpen1 = Path.Combine(ctx.WorkFolder, ctx.FileName);
                    // An XML file already in the work folder is kept and used as it is; only a
                    // missing one is copied from the source folder.
                    if (!File.Exists(tmpen1))
                        File.Copy(shinseiXmlPath, tmpen1, true);

                    XPathDocument dataXml;
                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    // The document's DTD is processed, while a null XmlResolver stops external
                    // resources from being loaded during the read.
                    readerSettings.DtdProcessing = DtdProcessing.Parse;
                    readerSettings.XmlResolver = null;
                    using (XmlReader reader = XmlReader.Create(tmpen1, readerSettings))
                    {
                        dataXml = new XPathDocument(reader);
                    }

                    StringWriter resultText = new StringWriter();
                    XslCompiledTransform xslt = new XslCompiledTransform();
                    // Loads the stylesheet from the resource folder path rather than the
                    // work-folder copy. If that file is absent, Load throws and the outer handler
                    // logs it.
                    xslt.Load(shinseiXslPath);
                    xslt.Transform(dataXml, null, resultText);
                    ctx.SourceHtmlData = resultText.ToString();

                    ShintakuDialog dlg = new ShintakuDialog();
                    ShintakuVM vm = new ShintakuVM(ctx);

                    // The main window becomes the owner unless there is none or it is itself a
                    // ShintakuDialog; otherwise the dialog is centred on screen.
                    if (System.Windows.Application.Current.MainWindow != null && System.Windows.Application.Current.MainWindow.GetType() != typeof(ShintakuDialog))
                        dlg.Owner = System.Windows.Application.Current.MainWindow;
                    else
                        dlg.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    dlg.DataContext = vm;
                    // ShowDialog blocks until the user closes the preview, so the work folder is
                    // not deleted while the dialog still shows its files.
                    dlg.ShowDialog();
                    dlg.Dispose();
                    if (isMakeTmpFolder)
                    {
                        try
                        {
                            // Recursive delete whose failure is ignored, which can leave the
                            // folder on disk.
                            Directory.Delete(ctx.WorkFolder, true);
                        }
                        catch
                        {

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The caller gets no signal of failure; the exception only goes to the log.
                Log.Write(ex, "信託目録のプレビューに失敗しました");
            }
        }
    }

    /// <summary>
    /// Carries the source paths, the work folder, the transform result and the display options
    /// shared by ShowPreview, ShintakuVM and ConvertHtmlData.
    /// </summary>
    public class PreviewCtx
    {
        public string Folderpath { get; set; }
        public string WorkFolder { get; set; }
        public string FileName { get; set; }
        public string SourceHtmlData { get; set; }
        /// <summary>
        /// Recomputed from SourceHtmlData on every read, so changed options take effect on the next
        /// read.
        /// </summary>
        public string ConvertHtmlData
        {
            get
            {
                return ConvertToLglHtml(this, SourceHtmlData);
            }
        }

        /// <summary>
        /// Rewrites the first style element and every anchor in the HTML. With LargeFont on, every
        /// named rule except SMALL gets font-size 12pt. With it off, the BODY rule's font-size is
        /// picked up instead. Every named rule gets FontName as its font-family. When a size is
        /// known, an img rule of that width and height is appended. Anchors have their href
        /// combined with WorkFolder; Path.Combine leaves an already rooted href unchanged.
        /// </summary>
        private string ConvertToLglHtml(PreviewCtx ctx, string htmldata)
        {
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(htmldata);

            if (doc.DocumentNode != null)
            {
                // Large-font mode and resizing images to the text size are the same switch.
                bool imgEnabled = ctx.LargeFont;
                bool imgResized = false;


                HtmlAgilityPack.HtmlNode style = doc.DocumentNode.SelectSingleNode("//style");
                if (style != null)
                {
                    string fsize = string.Empty;
                    if (imgEnabled)
                    {
                        fsize = "12pt";
                    }

                    HtmlStyle hs = new HtmlStyle();
                    hs.SetInnerText(style.InnerText);

                    foreach (var item in hs.Styles)
                    {
                        if (!string.IsNullOrEmpty(item.Selector))
                        {
                            if (imgEnabled)
                            {
                                // Selector matching ignores case, so "small" and "SMALL" are both
                                // left at their own size.
                                if (item.Selector.ToUpper() != "SMALL")
                                    item.Styles["font-size"] = fsize;
                            }
                            else
                            {
                                // Example: with LargeFont off and a body rule of font-size 10pt,
                                // fsize becomes "10pt" and the added img rule is 10pt by 10pt.
                                if (item.Selector.ToUpper() == "BODY")
                                {
                                    fsize = item.GetValue("font-size");
                                }
                            }
                            // Applied to every named rule in both modes; the font name is wrapped
                            // in double quotes because names such as the default contain a space.
                            item.Styles["font-family"] = "\"" + ctx.FontName + "\"";
                        }
                    }

                    // The img rule is added only when a size was found, and imgResized lets the
                    // PrintImage branch put images inside links.
                    if (!string.IsNullOrEmpty(fsize))
                    {
                        var newitem = new HtmlStyleItem();
                        newitem.Selector = "img";
                        newitem.Styles["width"] = fsize;
                        newitem.Styles["height"] = fsize;
                        newitem.Styles["vertical-align"] = "top";
                        newitem.Styles["border"] = "none";
                        hs.Styles.Add(newitem);
                        imgResized = true;
                    }
                    // The style element's whole content is replaced by the regenerated rule text.
                    style.InnerHtml = hs.GetInnerText();
                }



                if (ctx.PrintImage)
                {
                    HtmlAgilityPack.HtmlNode body = doc.DocumentNode.SelectSingleNode("//body");
                    if (body != null)
                    {
                        // The query starts with "//", so it selects every anchor in the document,
                        // not just those below body.
                        HtmlAgilityPack.HtmlNodeCollection aliasitem = body.SelectNodes("//a");
                        if (aliasitem != null)
                        {
                            foreach (HtmlAgilityPack.HtmlNode node in aliasitem)
                            {
                                if (node.Attributes.Contains("href"))
                                {
                                    HtmlAgilityPack.HtmlAttribute att = node.Attributes["href"];
                                    string fullpath = Path.Combine(ctx.WorkFolder, att.Value);
                                    att.Value = fullpath;

                                    if (imgResized)
                                    {
                                        // The link's content becomes an image of the linked file,
                                        // but only when an img rule sized the images.
                                        node.InnerHtml = "<img src=\"" + fullpath + "\" />";
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    HtmlAgilityPack.HtmlNode body = doc.DocumentNode.SelectSingleNode("//body");
                    if (body != null)
                    {
                        HtmlAgilityPack.HtmlNodeCollection aliasitem = body.SelectNodes("//a");
                        if (aliasitem != null)
                        {
                            foreach (HtmlAgilityPack.HtmlNode node in aliasitem)
                            {
                                if (node.Attributes.Contains("href"))
                                {
                                    HtmlAgilityPack.HtmlAttribute att = node.Attributes["href"];
                                    // Without PrintImage, only the href changes and the link's
                                    // content stays as the transform produced it.
                                    att.Value = Path.Combine(ctx.WorkFolder, att.Value);
                                }
                            }
                        }
                    }
                }

            }

            return doc.DocumentNode.OuterHtml;
        }

        private bool largeFont;
        public bool LargeFont
        {
            get { return largeFont; }
            set { largeFont = value; }
        }
        private bool printImage;
        public bool PrintImage
        {
            get { return printImage; }
            set { printImage = value; }
        }

        /// <summary>
        /// Default used for font-family until a caller sets FontName.
        /// </summary>
        private string fontName = "ＭＳ 明朝";
        public string FontName
        {
            get { return fontName; }
            set { fontName = value; }
        }
    }


}
