/*
 * Declares an internal disposable interface for a web resource, with an optional publication time
 * and a method that downloads it to a file, and a two-value Zip/File enum.
 */
using System;
using System.IO;

using Legal;
using Legal.Util.LXml;
using Legal.Util.IO;
using Legal.LibComWrapper;
using Legal.G2Bridge.G2ENV;

namespace Legal.G2Bridge.Tokinet.DataModel.DownloadResource
{
    internal interface IWebResource : IDisposable
    {
        DateTime? Published { get; }
        void DownloadResource(string file);
    }


    /// ダウンロード情報ファイル
    public enum DownloadResourceFileType
    {
        Zip,
        File,
    }
}
