/*
 * Static helpers that walk a page's resource dictionary in a PdfReader to reach its fonts. Each
 * lookup goes from the page to Resources, then to Font, and finds a font by its resource name
 * without the leading slash. From there the helpers list the names, return a font's indirect
 * reference, parse its ToUnicode CMap or follow its font descriptor to the bytes of the embedded
 * font file.
 */
using System;
using System.IO;


using iTextSharp.text.pdf;

using iTextSharp.text.pdf.fonts.cmaps;

namespace Legal.Util.ToukiJouhouService.Parser
{
    public class TextSharpUtil
    {
        #region static section

        /// <summary>
        /// Returns the entry cast to an indirect reference, the form that GetCMapFromFontRef takes.
        /// </summary>
        public static PrIndirectReference GetDocumentFontRefFromName(PdfReader reader, int pageNum, string fontObjName)
        {
            PdfDictionary fonts = GetFontCollectionDic(reader, pageNum);
            PdfName refName = new PdfName(fontObjName);
            return (PrIndirectReference)fonts.GetAsIndirectObject(refName);
        }

        public static string[] GetPageFontNames(PdfReader reader, int pageNum)
        {
            System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
            PdfDictionary fonts = GetFontCollectionDic(reader, pageNum);
            // Each name keeps the leading slash of PdfName text; BitmapCreator takes the first one
            // as its default font.
            foreach (PdfName fname in fonts.Keys)
            {
                names.Add(fname.ToString());
            }
            return names.ToArray();
        }

        /// <summary>
        /// Reads the font's ToUnicode stream and parses it as a CMap; a font without ToUnicode
        /// gives null.
        /// </summary>
        public static CMap GetCMapFromFontRef(PrIndirectReference fontRef)
        {
            PdfDictionary fontDic = (PdfDictionary)PdfReader.GetPdfObject(fontRef);
            
            PdfStream toUcode = fontDic.GetAsStream(PdfName.Tounicode);
            if (toUcode == null)
            {
                return null;
            }
            // GetStreamBytes gives the stream content after its filters are decoded, which is what
            // CMapParser reads.
            byte[] bytes = PdfReader.GetStreamBytes((PrStream)toUcode);
            CMapParser parser = new CMapParser();

            return parser.Parse(new System.IO.MemoryStream(bytes));
        }

        /// <summary>
        /// Follows the named font to its descriptor and returns the decoded bytes of whichever font
        /// file stream it holds, or null when it holds none.
        /// </summary>
        public static byte[] GetFontBytesFromName(PdfReader reader, int pageNum, string fontObjName)
        {
            PdfDictionary fonts = GetFontCollectionDic(reader, pageNum);

            PdfName refName = new PdfName(fontObjName);

            PdfDictionary currentFontDic = fonts.GetAsDict(refName);

            PdfDictionary fontDescDic = GetFontDescriptor(currentFontDic);
            PrStream fontStream = GetFontFileStream(fontDescDic);
            if (fontStream != null)
            {
                return PdfReader.GetStreamBytes(fontStream);
            }

            return null;
        }

        private static PdfDictionary GetFontDescriptor(PdfDictionary fontDic)
        {
            // A composite Type0 font keeps its descriptor on its descendant font, so the first
            // entry of DescendantFonts is resolved and searched; the loop returns on that entry,
            // and an empty array gives null.
            if (fontDic.Contains(PdfName.Descendantfonts))
            {
                PdfArray ary = fontDic.GetAsArray(PdfName.Descendantfonts);
                foreach (PdfObject obj in ary.ArrayList)
                {
                    PdfDictionary d = (PdfDictionary)PdfReader.GetPdfObject(obj);
                    return GetFontDescriptor(d);
                }
                return null;
            }
            else if (fontDic.Contains(PdfName.Fontdescriptor))
            {
                return fontDic.GetAsDict(PdfName.Fontdescriptor);
            }
            else
            {
                return null;
            }
        }

        private static PdfDictionary GetFontCollectionDic(PdfReader reader, int pageNum)
        {
            // Page numbers start at 1, as PdfReader.GetPageN expects.
            PdfDictionary page = reader.GetPageN(pageNum);
            PdfDictionary resources = page.GetAsDict(PdfName.Resources);
            PdfDictionary fonts = resources.GetAsDict(PdfName.Font);
            return fonts;
        }

        private static PrStream GetFontFileStream(PdfDictionary fontDescDic)
        {
            // Checks FontFile, FontFile2 and FontFile3 in that order, the PDF keys for Type 1,
            // TrueType and compact or OpenType font programs, and returns the first one present.
            if (fontDescDic.Contains(PdfName.Fontfile))
            {
                return (PrStream)fontDescDic.GetAsStream(PdfName.Fontfile);
            }
            else if (fontDescDic.Contains(PdfName.Fontfile2))
            {
                return (PrStream)fontDescDic.GetAsStream(PdfName.Fontfile2);
            }
            else if (fontDescDic.Contains(PdfName.Fontfile3))
            {
                return (PrStream)fontDescDic.GetAsStream(PdfName.Fontfile3);
            }
            else
            {
                return null;
            }
        }

        #endregion


    }
}
