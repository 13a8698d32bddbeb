using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using Legal.G2Bridge.Tokinet.DataModel;
using Legal.G2Bridge.Tokinet.DataModel.DownloadResource;
using Xunit;

namespace Legal.Tests
{
    // The lookups that jobs make on downloaded resources: the latest resource folder (feed.xml beside the files, in the
    // local and the share folder) and the resource addresses from the resource-URL feed.
    [Collection("SymbolMap")]
    public class DownloadResourceTests
    {
        private static string Slashed(string path)
        {
            return path.Replace('\\', '/');
        }

        [Fact]
        public void LatestFolderIsTheNewerOfLocalAndShareAndEmptyWhenNoneIsThere()
        {
            string root = FilingModelTests.UseSymbols();
            Assert.Equal(string.Empty, ResourceUpdateManager.Instance.GetLastestResouceFolder(DownloadResourceType.Yoshiki));

            string v1 = FilingModelTests.LayResource(FilingModelTests.Symbol(root, "LglLcRootDir", @"DownloadResource\Yoshiki"), "20240401", new DateTime(2024, 4, 1));
            Directory.CreateDirectory(Path.Combine(v1, "信託目録"));
            Assert.Equal(Slashed(Path.Combine(v1, "信託目録")), Slashed(ResourceUpdateManager.Instance.GetLastestYoshikiFolder("信託目録")));

            string v2 = FilingModelTests.LayResource(FilingModelTests.Symbol(root, "LglDataRootDir", @"DownloadResource\Yoshiki"), "20241001", new DateTime(2024, 10, 1));
            Assert.Equal(Slashed(Path.Combine(v2, "信託目録")), Slashed(ResourceUpdateManager.Instance.GetLastestYoshikiFolder("信託目録")));
        }

        // The feed address that the test run's App.config names (MojResourceFeedURL).
        private const string FeedPrefix = "http://127.0.0.1:18931/";

        // A fresh finder (no feed read yet) with no cached feed.
        private static MojReresourceURLFinder NewFinder()
        {
            FilingModelTests.UseSymbols();
            string cache = Path.Combine(Path.GetTempPath(), "Legal", "MojResourceURL");
            if (Directory.Exists(cache))
            {
                Directory.Delete(cache, true);
            }
            typeof(MojReresourceURLFinder).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            return MojReresourceURLFinder.Instance;
        }

        [Fact]
        public void ResourceAddressComesFromTheServedFeedAndFromTheShippedFeedWhenTheServerIsDown()
        {
            string feed = "<feed xmlns=\"http://www.w3.org/2005/Atom\"><id>f</id><title>t</title><updated>2024-04-01T00:00:00Z</updated>"
                + "<entry><id>http://www.legal.co.jp/id/Moj/Resource/Yoshiki</id><title>y</title><updated>2024-04-01T00:00:00Z</updated>"
                + "<link href=\"" + FeedPrefix + "Yoshiki.zip\"/></entry></feed>";
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(FeedPrefix);
                listener.Start();
                var server = new Thread(() =>
                {
                    HttpListenerContext ctx = listener.GetContext();
                    byte[] body = Encoding.UTF8.GetBytes(feed);
                    ctx.Response.Headers["Last-Modified"] = new DateTime(2024, 4, 1, 0, 0, 0, DateTimeKind.Utc).ToString("R");
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                    ctx.Response.Close();
                });
                server.Start();
                MojReresourceURLFinder served = NewFinder();
                Assert.Equal(new Uri(FeedPrefix + "Yoshiki.zip"), served.GetURL(DownloadResourceType.Yoshiki));
                Assert.Null(served.GetURL(DownloadResourceType.SiteKyoutaku));
                Assert.True(server.Join(10000));
            }

            MojReresourceURLFinder down = NewFinder();
            Assert.Equal(new Uri("http://www.vendor.example/LTApps/application/Moj/information_k.csv"), down.GetURL(DownloadResourceType.SiteKyoutaku));
            Assert.NotNull(down.GetToukiGatewayURL());
        }
    }
}
