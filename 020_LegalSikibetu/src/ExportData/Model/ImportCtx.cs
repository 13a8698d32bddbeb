using System.IO;
using Legal.Sikibetu.KeyPair;
using Legal.Sikibetu.Util.Private;

namespace Legal.Sikibetu.ExportData.Model
{
    public class ImportCtx
    {
        private string _SessionDir = string.Empty;
        private string _ExtSyoruiDir = string.Empty;
        private string _DocsetID = string.Empty;

        /// <summary>
        /// The ExtSyorui folder is created here so Import can copy form XML files into it.
        /// </summary>
        public void Init(string sessiondir, string docsetid)
        {
            _SessionDir = sessiondir;
            _ExtSyoruiDir = Path.Combine(_SessionDir, "ExtSyorui");
            if (!Directory.Exists(_ExtSyoruiDir)) Directory.CreateDirectory(_ExtSyoruiDir);
            _DocsetID = docsetid;
        }
        public long Import()
        {
            ImportUtil util = ImportUtil.Instatnce;
            util.RegisterExtSyoruiDir(_ExtSyoruiDir);
            string path = string.Empty;
            // Only the first zip found is imported, and GetFiles order is not guaranteed. If there
            // is none, an empty path is passed on.
            string[] files = Directory.GetFiles(_SessionDir, "*.zip");
            foreach(string f in files)
            {
                path = f;
                break;
            }
            string docsetid = string.Empty;
            docsetid = _DocsetID;
            util.Import(path, docsetid);
            return 0;
        }
    }
}
