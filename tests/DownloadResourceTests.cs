using System;
using System.IO;
using System.Linq;
using System.Reflection;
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

        // The finder in the stand-in fixture's AppDomain, whose config points MojResourceFeedURL at the stand-in's
        // web\WebMojResourceFeed.xml.
        public class FeedClient : MarshalByRefObject
        {
            // The next MojReresourceURLFinder.Instance is new and reads the feed again (no cached feed).
            internal static void UseFreshFinder()
            {
                FilingModelTests.UseSymbols();
                ForgetCachedFeed();
                typeof(MojReresourceURLFinder).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            }

            // The finder's feed cache (shared by every AppDomain) is dropped: the next finder reads the shipped feed.
            internal static void ForgetCachedFeed()
            {
                string cache = Path.Combine(Path.GetTempPath(), "Legal", "MojResourceURL");
                if (Directory.Exists(cache))
                {
                    Directory.Delete(cache, true);
                }
            }

            // A fresh finder (no feed read yet, no cached feed): the addresses of the form resource and the deposit
            // offices' site list, and whether it knows the registry gateway.
            public string[] FindUrls()
            {
                UseFreshFinder();
                MojReresourceURLFinder finder = MojReresourceURLFinder.Instance;
                return new[] { finder.GetURL(DownloadResourceType.Yoshiki), finder.GetURL(DownloadResourceType.SiteKyoutaku) }
                    .Select(url => url == null ? null : url.ToString()).Concat(new[] { (finder.GetToukiGatewayURL() != null).ToString() }).ToArray();
            }
        }

        // The stand-in serves a resource-URL feed of one item: http://www.legal.co.jp/id/Moj/Resource/<item> at link.
        internal static void ServeFeed(TokinetServerFixture fixture, string item, string link)
        {
            Directory.CreateDirectory(Path.Combine(fixture.DataFolder, "web"));
            File.WriteAllText(Path.Combine(fixture.DataFolder, "web", "WebMojResourceFeed.xml"),
                "<feed xmlns=\"http://www.w3.org/2005/Atom\"><id>f</id><title>t</title><updated>2024-04-01T00:00:00Z</updated>"
                + "<entry><id>http://www.legal.co.jp/id/Moj/Resource/" + item + "</id><title>y</title><updated>2024-04-01T00:00:00Z</updated>"
                + "<link href=\"" + link + "\"/></entry></feed>");
        }

        [Fact]
        public void ResourceAddressComesFromTheServedFeedAndFromTheShippedFeedWhileItCannotBeRead()
        {
            using (var fixture = new TokinetServerFixture())
            {
                FeedClient client = fixture.Create<FeedClient>();
                string[] shipped = client.FindUrls();
                Assert.Equal("http://www.vendor.example/LTApps/application/Moj/information_k.csv", shipped[1]);
                Assert.Equal("True", shipped[2]);

                string yoshiki = fixture.Server.BaseAddress + "Yoshiki.zip";
                ServeFeed(fixture, "Yoshiki", yoshiki);
                string[] served = client.FindUrls();
                Assert.Equal(yoshiki, served[0]);
                Assert.Null(served[1]);
            }
        }
    }
}
