/*
 * Declares string properties for a key pair, several record fields, and a source file and a
 * stylesheet, each given by name and path. It also declares Load, which takes a file path and a
 * stylesheet path, and Create and Import, which each take one file path.
 */
using System.Windows;


namespace Legal.Sikibetu.ExportData.Model
{
    public interface IExportInfo
    {
        string KeyPairPublicKey { get; set; }
        string KeyPairPrivateKey { get; set; }
        string KankeiYoshikiKubun { get; set; }
        string ShoriJokyoKubun { get; set; }
        string Kemmei { get; set; }
        string ShomeiUmuFlag { get; set; }
        string SakuseiNichiji { get; set; }
        string SaishuKoshinNichiji { get; set; }
        string ShinseishaShimei { get; set; }
        string ShinseishaJusho { get; set; }

        string BukkenKensu { get; set; }
        string SrcFileName { get; set; }
        string SrcFilePath { get; set; }
        string StyleSheetFileName { get; set; }
        string StyleSheetFilePath { get; set; }

        void Load(string filepath, string sspath);
        void Create(string filepath);
        void Import(string filepath);
    }
}
