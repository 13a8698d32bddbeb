/*
 * Renders the preview context's HTML into a file in the work folder and exposes that file's Uri
 * for the view to bind to. The constructor calls RefreshView, and so does every real change of
 * IsPrintMode. RefreshView rewrites the file and raises TemporaryPath, so the bound view reloads.
 */
using System;
using Legal.UI.Util.MVVM;
using System.IO;
using Legal.Util.Logging;
using HtmlAgilityPack;

namespace Legal.Tokinet.Anken.Shinsei.Shintaku
{
    public class ShintakuVM : VMBase
    {
        #region properties
        private Uri path;
        public PreviewCtx Ctx { get; set; }

        public ShintakuVM(PreviewCtx ctx) {
            this.Ctx = ctx;
            this.RefreshView();
        }

        #endregion

        #region ViewModelProperties
        public Uri TemporaryPath
        {
            get
            {
                return this.path;
            }
            set
            {
                this.path = value;
                this.OnPropertyChanged("TemporaryPath");
            }
        }

        public Boolean IsPrintMode
        {
            get
            {
                return Ctx.PrintImage;
            }
            set
            {
                // Only a real change updates Ctx.PrintImage and rewrites the file; assigning the
                // current value does nothing.
                if (value != Ctx.PrintImage)
                {
                    Ctx.PrintImage = value;
                    this.OnPropertyChanged("IsPrintMode");
                    this.RefreshView();
                }
            }
        }
        #endregion

        #region private implements
        private void RefreshView() {
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(Ctx.ConvertHtmlData);
            string saveFileName = System.IO.Path.Combine(Ctx.WorkFolder, "view2.html");
            // An old copy is deleted first. If the delete fails, the error is ignored and Save is
            // still attempted.
            if (File.Exists(saveFileName))
            {
                try
                {
                    File.Delete(saveFileName);
                }
                catch  { }
            }
            doc.Save(saveFileName);
            TemporaryPath = new Uri(saveFileName);
        }

        #endregion


    }

}
