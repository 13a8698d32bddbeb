/*
 * Tests the registry-gateway launcher's session handling, URL building and office lookup without
 * its WPF windows. WriteSession lays a TokiGWSession.xml request. TokiGWSessionCtx loads it into
 * typed values, and SaveSessionInfo writes a Results element back from any ITokiGWSessionResult.
 * The URL test runs TokiGWUrlCreator inside the server fixture's AppDomain. The last test reads an
 * informer file and names its office from a laid site CSV. Like ShinseiEditorTests, it is in the
 * SymbolMap collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Legal.FENROBEX.Site;
using Legal.FENROBEX.TokiGW2;
using Legal.ToukiJouhouService.DataModel;
using Legal.TokiGWAppLib;
using Xunit;

namespace Legal.Tests
{
    // The registry-gateway launcher's non-UI parts (its search window and the gateway's browser are WPF): the session a
    // calling program writes and the Results it reads back, the gateway's address, and the informer's office.
    [Collection("SymbolMap")]
    public class TokiGWTests
    {
        /// <summary>
        /// The request always asks for 土地 with a district, number and site code. Only Kind varies,
        /// and the file already has an async Results that saving must replace.
        /// </summary>
        private static string WriteSession(string kind)
        {
            string dir = SecurityTests.NewTempDir();
            File.WriteAllText(Path.Combine(dir, "TokiGWSession.xml"),
                "<TokiGWSession><Request><ActionType>auto</ActionType><Kind>" + kind + "</Kind><Specific>any</Specific>"
                + "<AppCtx><Handle>1A2B</Handle></AppCtx><propertySearch><propertykind kind=\"土地\"/>"
                + "<whereabouts><district>千代田区霞が関一丁目</district><number>１番</number></whereabouts><hint><sitecode>0101</sitecode></hint>"
                + "</propertySearch></Request><Results><SyncType>async</SyncType></Results></TokiGWSession>");
            return dir;
        }

        /// <summary>
        /// Stands in for an automatic search: a sync result with one informer file.
        /// </summary>
        private class AutoResult : ITokiGWSessionResult
        {
            public bool ResultIsSync
            {
                get { return true; }
            }

            public string[] GetInformerFiles()
            {
                return new[] { "informer_0101.xml" };
            }
        }

        [Fact]
        public void AutoPropertyRequestIsReadAndTheInformerFileIsWrittenToResults()
        {
            string dir = WriteSession("PROPERTY");
            TokiGWSessionCtx ctx = new TokiGWSessionCtx { RootDirectory = dir };
            ctx.LoadSessionInfo();

            Assert.Equal(TokiGWAppActionType.Auto, ctx.ActionType);
            Assert.Equal(TokiGWKind.PROPERTY, ctx.Kind);
            // The session's Specific value "any" loads as Kogo; the URL test shows Kogo written
            // back as specific=any.
            Assert.Equal(TokiGWSpecific.Kogo, ctx.Specific);
            // The Handle text is read as hex, so 1A2B gives the pointer 0x1A2B.
            Assert.Equal(new IntPtr(0x1A2B), ctx.AppCtxHandle);
            TokiGWPropertySerarchCtx search = ctx.MakeClonePropertySearchCtx();
            Assert.Equal(TJSFudousanKind.Tochi, search.PropertyKind);
            Assert.Equal("千代田区霞が関一丁目", search.District);
            Assert.Equal("１番", search.Number);
            Assert.Equal("0101", search.Sitecode);

            // TokiGWAutoVM, once the search copied the informer into the session folder: the old Results are replaced.
            ctx.SaveSessionInfo(new AutoResult());
            // Single fails if the old Results element was kept beside the new one.
            XElement results = XElement.Load(Path.Combine(dir, "TokiGWSession.xml")).Elements("Results").Single();
            Assert.Equal("sync", (string)results.Element("SyncType"));
            Assert.Equal(new[] { "informer_0101.xml" }, results.Elements("InformerFile").Select(e => (string)e));
        }

        [Fact]
        public void CommerceRequestIsForcedToTheBrowserWhoseResultIsAsyncWithoutInformer()
        {
            string dir = WriteSession("COMMERCE");
            TokiGWSessionCtx ctx = new TokiGWSessionCtx { RootDirectory = dir };
            ctx.LoadSessionInfo();
            // The session says auto, but a COMMERCE request loads with the IE action.
            Assert.Equal(TokiGWAppActionType.IE, ctx.ActionType);
            Assert.Equal(TokiGWKind.COMMERCE, ctx.Kind);

            // As TokiGWIERunner.Run records it once the browser is open (TokiGWApp.Init, which picks the runner by the
            // action, also names the automatic search's WPF window, which Mono cannot load).
            ctx.SaveSessionInfo(new TokiGWIERunner(ctx));
            XElement results = XElement.Load(Path.Combine(dir, "TokiGWSession.xml")).Elements("Results").Single();
            Assert.Equal("async", (string)results.Element("SyncType"));
            Assert.Empty(results.Elements("InformerFile"));
        }

        // The gateway's address in the stand-in fixture's AppDomain, whose config points MojResourceFeedURL at the stand-in.
        public class GatewayClient : MarshalByRefObject
        {
            /// <summary>
            /// Derives from MarshalByRefObject, so fixture.Create can run it in the fixture's
            /// AppDomain. Calling UseFreshFinder first makes the URL come from the feed just
            /// served, not from an earlier lookup.
            /// </summary>
            public string GenerateUrl(TokiGWKind kind, string sitecode, TokiGWSpecific specific)
            {
                DownloadResourceTests.FeedClient.UseFreshFinder();
                return TokiGWUrlCreator.GenerateTokiGWUrl(kind, sitecode, specific);
            }
        }

        [Fact]
        public void GatewayUrlIsTheFeedsAddressWithTheRequestsKindSiteCodeAndSpecific()
        {
            using (var fixture = new TokinetServerFixture())
            {
                string gateway = fixture.Server.BaseAddress + "ToukiGateway/search";
                DownloadResourceTests.ServeFeed(fixture, "ToukiGateway", gateway);
                GatewayClient client = fixture.Create<GatewayClient>();

                string url = client.GenerateUrl(TokiGWKind.PROPERTY, "0101", TokiGWSpecific.Kogo);
                // The id is 32 lowercase hex digits and changes per call, so only its form is
                // matched.
                Assert.Matches("^" + gateway + "\\?id=[0-9a-f]{32}&kind=PROPERTY&sitecode=0101&specific=any&mode=0$", url);
                // A null site code is sent as 0000, and Otsugo as specific=true.
                Assert.EndsWith("&kind=COMMERCE&sitecode=0000&specific=true&mode=0", client.GenerateUrl(TokiGWKind.COMMERCE, null, TokiGWSpecific.Otsugo));
            }
        }

        [Fact]
        public void InformerSiteCodeNamesItsOfficeFromTheSiteCsv()
        {
            string root = FilingModelTests.UseSymbols();
            string site = FilingModelTests.LayResource(FilingModelTests.Symbol(root, "LglLcRootDir", @"DownloadResource\Site\information_f"), "v1", DateTime.Today);
            File.WriteAllText(Path.Combine(site, "site_information.csv"),
                "1,2,20240401,0,0,0\r\n1,0100,東京都,東京法務局,20000101,99999999\r\n2,0101,東京都,東京法務局 板橋出張所,20000101,99999999\r\n",
                Encoding.GetEncoding(932));
            string informer = Path.Combine(root, "informer.xml");
            File.WriteAllText(informer, "<property-rec><pono sitecode=\"0101\" district=\"板橋区\">１番</pono></property-rec>");

            // As the navigator's presenters take the informer into the request's KeyInfoBag.
            MojInformerF mojInfo = new MojInformerF();
            mojInfo.LoadFromInformerfXml(informer);
            Assert.Equal("0101", mojInfo.Sitecode);
            // The lookup for the 不動産 kind maps the informer's site code to the office name in the
            // CSV row.
            Assert.Equal("東京法務局 板橋出張所", SiteInfoCacheManager.GetSiteName(SiteInformationKubun.Fudousan, mojInfo.Sitecode));
        }
    }
}
