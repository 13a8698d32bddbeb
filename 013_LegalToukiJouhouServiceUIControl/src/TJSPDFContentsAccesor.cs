/*
 * Exposes a PDF file at a stored path as contents: it opens the file as a stream, reports an error
 * when the path is empty or the file is missing, and deletes the file when the object is
 * finalized.
 */
using System;
using Legal.Util.IO;
using System.IO;

namespace Legal.ToukiJouhouService.UI.Controls.TJSNavigator.WinForms.WebDoc
{
    internal class TJSPDFContentsAccesor : ITJSContentsAccesor
    {
        private String _pdf;

        public TJSPDFContentsAccesor(String pdf)
        {
            _pdf = pdf;
        }

        /// <summary>
        /// Deleting in the finalizer ties the file's lifetime to this object; IO and access errors
        /// are ignored, so a locked or protected file is simply left in place.
        /// </summary>
        ~TJSPDFContentsAccesor()
        {
            if (!String.IsNullOrEmpty(_pdf))
            {
                try
                {
                    File.Delete(_pdf);
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }
        #region ITJSAccesor メンバ

        public Stream GetToukiJouhouStream()
        {
            // A null or empty path gives null rather than a stream.
            if (String.IsNullOrEmpty(_pdf))
                return null;

            return IOUtils.GetInputStream(_pdf);
        }

        public Boolean IsErrorContents
        {
            get
            {
                // This is checked on every read, so it becomes true if the file is removed later.
                if (String.IsNullOrEmpty(_pdf) || !File.Exists(_pdf))
                    return true;

                return false;
            }
        }

        /// <summary>
        /// PDF contents have no HTML document form, so this always returns null.
        /// </summary>
        public object GetWindowsFormsHtmlDocumentImplementation()
        {
            return null;
        }

        #endregion
    }
}
