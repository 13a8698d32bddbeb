/*
 * Turns a character code from a PDF page into a text result made by an external converter program,
 * using the font embedded for the page's current font. A BitmapCreator holds a PdfReader with a
 * current page and a current font. Setting CurrentPage reloads that page's font names through
 * TextSharpUtil and selects the first one. GetMojGaijiString writes the current font's embedded
 * bytes to a temp work folder, runs the converter on them and reads the .txt file found there
 * afterwards, which also acts as a cache on later calls. Dispose removes the extracted font files
 * from the work folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Windows;

using iTextSharp.text.pdf;
using iTextSharp.text.pdf.fonts.cmaps;
namespace Legal.Util.ToukiJouhouService.Parser
{
    public class BitmapCreator : IDisposable
    {
        private const string CONVERT_APP = "ToukiJohoImageCreator.exe";

        private PdfReader _reader;
        private int _currentPage;

        private string[] _fontNames;

        /// <summary>
        /// Part of each extracted font file's name, so two creators on different documents do not
        /// share a font file for the same font name and page.
        /// </summary>
        private readonly string _instanceId = Guid.NewGuid().ToString("N");

        public BitmapCreator(PdfReader reader)
        {
            _reader = reader;
            // _currentPage starts at 0, so this assignment always differs and loads page 1's font
            // names; the page must have at least one font, since the setter reads _fontNames[0].
            this.CurrentPage = 1;
        }

        #region public functions

        public int CurrentPage
        {
            get
            {
                return _currentPage;
            }
            set 
            {
                // Setting the same page again keeps CurrentFont as the caller left it; moving to a
                // new page resets it to that page's first font name.
                if (_currentPage != value)
                {
                    _currentPage = value;
                    _fontNames = TextSharpUtil.GetPageFontNames(_reader, _currentPage);
                    CurrentFont = _fontNames[0];
                }
            }
        }

        /// <summary>
        /// Holds a font name as PdfName text, which carries a leading slash; slashes are removed
        /// before each lookup and before building the file name.
        /// </summary>
        public string CurrentFont { get; set; }
     
        public string GetMojGaijiString(string charCode, string pdfCode)
        {
            // The result file is named from charCode alone and is kept between calls, so when it
            // already exists the converter is not run again.
            string path = Path.Combine(WorkFolder, charCode + ".txt");

            if (!File.Exists(path))
            {
                string file = GetCurrentTTFPath();

                // convert font doesn't exist, need to extract 
                if (!File.Exists(file))
                {
                    // Font files are keyed by font name, page and instance, so the same name on
                    // another page or document is extracted separately.
                    ExtactFont(CurrentPage, CurrentFont.Replace("/", ""), file);
                }
                // A font with no embedded font file gives no glyph data.
                if (!File.Exists(file))
                {
                    return String.Empty;
                }

                // The converter gets the font file, the work folder and both codes as arguments;
                // WaitForExit blocks until it ends, its exit code is not read, and the result is
                // judged only by whether charCode.txt then exists.
                Process p = new Process();
                p.StartInfo.FileName = AppPath;
                p.StartInfo.Arguments = "\"" + file + "\" \"" + WorkFolder + "\" " + QuoteArgument(charCode) + " " + QuoteArgument(pdfCode);
                p.StartInfo.WorkingDirectory = WorkFolder;
                p.Start();

                p.WaitForExit();
            }

            string hexCode = String.Empty;
            
            if (File.Exists(path))
            {
                
                // The result is read as Shift_JIS text.
                using (StreamReader sr = new StreamReader(path, Encoding.GetEncoding("Shift_JIS")))
                {
                    hexCode = sr.ReadToEnd();
                }

                // Results of 14 characters or fewer count as no data: the file is deleted so a
                // later call runs the converter again, and an empty string is returned.
                if (hexCode.Length <= 14)
                {
                    File.Delete(path);
                    hexCode = String.Empty;
                }
            }

            return hexCode;
        }

        

       
        public string[] FontNames
        {
            get
            {
                return _fontNames;
            }
        }

        #endregion

        #region privte properties

        public CMap GetCurrentCMap()
        {
            PrIndirectReference fontref = TextSharpUtil.GetDocumentFontRefFromName(_reader, CurrentPage, CurrentFont.Replace("/", ""));

            return TextSharpUtil.GetCMapFromFontRef(fontref);
        }

        private string AppPath
        {
            get
            {
                return Path.Combine(GetAppStartupPath(), CONVERT_APP);
            }
        }

        private string WorkFolder
        {
            get
            {
                // A fixed folder under the user's temp path, created on first access if it is
                // missing and shared by all instances.
                string path = Path.Combine(Path.GetTempPath(), @"Legal\TJS\PdfBmpCache");

                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                return path;
            }
        }
        #endregion

        #region private functions

        private string GetCurrentTTFPath()
        {
            string fontObjName = CurrentFont.Replace("/", "");

            // For example, font /F1 on page 3 gives F1_ followed by the instance id, then _3.ttf.
            return Path.Combine(WorkFolder, fontObjName + "_" + _instanceId + "_" + CurrentPage + ".ttf");

        }

        private static string GetAppStartupPath()
        {
            string path = string.Empty;
            // If the assembly location cannot be read, the path stays empty and AppPath becomes
            // the bare converter file name.
            try
            {
                path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            }
            catch
            {
            }
            return path;
        }

        private void ExtactFont(int pageNum, string fontObjName, string file)
        {
            // With no font file stream nothing is written, and GetMojGaijiString then returns an
            // empty string.
            byte[] bytes = TextSharpUtil.GetFontBytesFromName(_reader, pageNum, fontObjName);
            if (bytes == null)
            {
                return;
            }
            using (FileStream fileStream = new FileStream(file, FileMode.OpenOrCreate, FileAccess.Write))
            {
                fileStream.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// Quotes one argument by the Windows command-line rules, where backslashes are doubled
        /// only before a quote or the closing quote: a"b becomes "a\"b", and c:\dir\ becomes
        /// "c:\dir\\".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                // Null and empty give an empty string with no quotes, so the argument adds nothing
                // but a space to the command line.
                return value ?? string.Empty;
            }

            StringBuilder sb = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char ch in value)
            {
                // Backslashes are counted, not written, until the next character shows whether
                // they come before a quote.
                if (ch == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (ch == '"')
                {
                    sb.Append('\\', backslashes * 2 + 1);
                }
                else
                {
                    sb.Append('\\', backslashes);
                }
                backslashes = 0;
                sb.Append(ch);
            }
            // Trailing backslashes are doubled so that they do not escape the closing quote.
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }

        #endregion


        #region IDisposable メンバ

        /// <summary>
        /// Deletes every .ttf file directly in the work folder and ignores any error; the .txt
        /// result files stay as the cache.
        /// </summary>
        public void Dispose()
        {
            try
            {
                List<string> fileStr = new List<string>();
                foreach (string f in Directory.GetFiles(WorkFolder, "*.ttf", SearchOption.TopDirectoryOnly))
                {
                    fileStr.Add(f);
                }

                foreach (string f in fileStr)
                {
                    if (File.Exists(f))
                    {
                        File.Delete(f);
                    }
                }
            }
            catch 
            { 
            
            }
        }

        #endregion
    }
}
