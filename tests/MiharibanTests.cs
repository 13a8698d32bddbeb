using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel.Syndication;
using System.Threading;
using Legal.G2Bridge.G2ENV;
using Legal.G2Bridge.Tokinet.DataModel;
using Legal.G2Bridge.Tokinet.DataModel.Mihariban;
using Legal.Tokinet.Mihariban.MojNews.View;
using Legal.Tokinet.Model.Mihariban;
using Legal.UI.Util;
using Xunit;

namespace Legal.Tests
{
    // The watcher (017) as its start loads it: MiharibanManager reads the status guard file and the downloaded ministry
    // news, which the status list and the news view filter and sort (their view models hold WPF types, which Mono lacks),
    // and puts the status list's コピー on the clipboard; and the vendor's what's-new feed.
    [Collection("SymbolMap")]
    public class MiharibanTests : IDisposable
    {
        // The guard file's path is kept once read: each test starts and ends without it.
        private static void ForgetGuardPath()
        {
            typeof(ShoriJokyoGuard).GetField("_s_fpath", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        public void Dispose()
        {
            ForgetGuardPath();
        }

        // The settings symbols under a temp folder, installed as KitManifest.xml's LTApps (TIKARA).
        private static string UseWatcherSymbols()
        {
            string root = FilingModelTests.UseSymbols();
            Type type = typeof(G2ConnectionPath).Assembly.GetType("Legal.G2Bridge.G2ENV.SymbolMap");
            object map = type.GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            type.GetField("_kitmanifestappid", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(map, "LTApps");
            ForgetGuardPath();
            return root;
        }

        private static string Status(string bangou, string client, int shoriJokyo, string nofuJokyo, int tsusu, DateTime kakunin)
        {
            return "<ShoriJokyo><ShinseiBangou>" + bangou + "</ShinseiBangou><Client>" + client + "</Client>"
                + "<NewStatus><shoriJokyo>" + shoriJokyo + "</shoriJokyo><nofuJokyo>" + nofuJokyo + "</nofuJokyo><tsusu>" + tsusu + "</tsusu></NewStatus>"
                + "<saishuKoshinNichiji>" + kakunin.ToString("s") + "</saishuKoshinNichiji><kakuninNichiji>" + kakunin.ToString("s") + "</kakuninNichiji></ShoriJokyo>";
        }

        [Fact]
        public void StatusListRowsComeFromTheGuardFileAndTheClientOnlyChoiceIsSaved()
        {
            string root = UseWatcherSymbols();
            DateTime lastCheck = DateTime.Today.AddDays(-1);
            string guard = FilingModelTests.Symbol(root, "LglLcRootDir", @"ClientConfig\Mihariban\ShoriJokyoGuard.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(guard));
            File.WriteAllText(guard, "<ShoriJokyoGuard><KakuninNichiji>" + lastCheck.ToString("s") + "</KakuninNichiji><ShoriJokyos>"
                + Status("A-1", Environment.MachineName, 21, "1", 2, DateTime.Today.AddHours(9))
                + Status("A-2", "OTHERPC", 53, "", 0, DateTime.Today.AddDays(-10)) + "</ShoriJokyos></ShoriJokyoGuard>");

            var manager = new MiharibanManager();
            manager.Load();
            Assert.Equal(lastCheck, manager.ShoriJokyo.KakuninNichiji);
            AnkenShoriJokyoGuard[] rows = manager.ShoriJokyo.ShoriJokyos.ToArray();
            Assert.Equal(new[] { "A-1", "A-2" }, rows.Select(r => r.ShinseiBangou));
            // A-1 was seen after the last check (a new row, coloured by its status), from this machine, within the start day.
            Assert.True(rows[0].kakuninNichiji > lastCheck);
            Assert.Equal(Environment.MachineName, rows[0].Client);
            Assert.Equal("処理状況（21）", SyoriJokyoUtility.GetSyoriJokyoString(rows[0].NewStatus.shoriJokyo));
            Assert.Equal("未納", SyoriJokyoUtility.GetNofuJokyoString(int.Parse(rows[0].NewStatus.nofuJokyo)));
            Assert.Equal(2, rows[0].NewStatus.tsusu);
            // A-2 is older than the last check and than the default start day (today-7), from another machine, without a payment status.
            Assert.False(rows[1].kakuninNichiji > lastCheck);
            Assert.True(rows[1].saishuKoshinNichiji < DateTime.Today.AddDays(-7));
            Assert.True(string.IsNullOrEmpty(rows[1].NewStatus.nofuJokyo));

            // コピー: the chosen rows' application numbers go on the clipboard as one row, a tab between them
            // (on an STA thread, as WinForms' clipboard needs on Windows; under Mono it needs an X display).
            string clip = null;
            Exception error = null;
            var sta = new Thread(() =>
            {
                try
                {
                    MiharibanManager.SetConnectionData(rows.Select(r => r.ShinseiBangou).ToArray());
                    clip = System.Windows.Forms.Clipboard.GetText();
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            sta.SetApartmentState(ApartmentState.STA);
            sta.Start();
            sta.Join();
            Assert.Null(error);
            Assert.Equal("A-1\tA-2", clip);

            // The this-machine-only filter (on by default) is saved to the watcher's settings file.
            var option = new MiharibanOption();
            option.Load();
            Assert.True(option.ClientOnly);
            option.ClientOnly = false;
            option.Save();
            // Saving a download session leaves the watcher's settings file alone.
            new UpdateRequestSession().Save();
            var reloaded = new MiharibanOption();
            reloaded.Load();
            Assert.False(reloaded.ClientOnly);
            Assert.True(reloaded.CheckSyoriJokyo(21));
            // A file saved before a status existed keeps that status's default: 54 is watched.
            File.WriteAllText(G2ConnectionPath.MiharibanLocalSetttingFilePath, "<MiharibanOption><ShoriJokyos><ShoriJokyo><Name>21</Name><Code>21</Code>"
                + "<Value>false</Value></ShoriJokyo></ShoriJokyos></MiharibanOption>");
            var older = new MiharibanOption();
            older.Load();
            Assert.False(older.CheckSyoriJokyo(21));
            Assert.True(older.CheckSyoriJokyo(54));
        }

        private static string NewsItem(string title, DateTime published, DateTime? start, DateTime? end)
        {
            return "<item><title>" + title + "</title><description>本文</description><pubDate>" + published.ToUniversalTime().ToString("r") + "</pubDate>"
                + (start.HasValue ? "<StartDay>" + start.Value.ToString("yyyy-MM-dd") + "</StartDay>" : "")
                + (end.HasValue ? "<EndDay>" + end.Value.ToString("yyyy-MM-dd") + "</EndDay>" : "") + "</item>";
        }

        [Fact]
        public void MinistryNewsComeFromTheDownloadedResourceWithTheirDisplayPeriods()
        {
            string root = UseWatcherSymbols();
            var manager = new MiharibanManager();
            manager.Load();
            Assert.Null(manager.JuyoOsirase.Feed);

            string folder = FilingModelTests.LayResource(FilingModelTests.Symbol(root, "LglLcRootDir", @"DownloadResource\MojNews"), "20240401", DateTime.Today);
            File.WriteAllText(Path.Combine(folder, "notice.rdf"), "<rss version=\"2.0\"><channel><title>重要なお知らせ</title><link>http://127.0.0.1/</link><description>d</description>"
                + NewsItem("終了したお知らせ", DateTime.Today.AddDays(-20), DateTime.Today.AddDays(-20), DateTime.Today.AddDays(-7))
                + NewsItem("掲載中のお知らせ", DateTime.Today.AddDays(-1), DateTime.Today.AddDays(-1), DateTime.Today)
                + NewsItem("期間の無いお知らせ", DateTime.Today.AddDays(-2), null, null) + "</channel></rss>");
            manager.Load();

            MojNewsItemVM[] items = manager.JuyoOsirase.Feed.Items.Select(i => new MojNewsItemVM(i, null)).ToArray();
            Assert.Equal(new[] { "終了したお知らせ", "掲載中のお知らせ", "期間の無いお知らせ" }, items.Select(i => i.Item.Title.Text));
            Assert.Equal(new DateTime?[] { DateTime.Today.AddDays(-7), DateTime.Today, null }, items.Select(i => i.EndDay));
            Assert.Equal(new DateTime?[] { DateTime.Today.AddDays(-20), DateTime.Today.AddDays(-1), null }, items.Select(i => i.StartDay));
            Assert.Equal(new[] { "掲載中のお知らせ", "期間の無いお知らせ", "終了したお知らせ" },
                items.OrderByDescending(i => i.PublishDate).Select(i => i.Item.Title.Text));
        }

        [Fact]
        public void VendorNewsShowsAUserWithoutAMaintenanceContractOnlyTheGeneralEntries()
        {
            string root = UseWatcherSymbols();
            string atom = Path.Combine(root, "WhatsNew.xml");
            const string Base = "http://www.legal.co.jp/id/tikara/whatsNew/";
            File.WriteAllText(atom, "<feed xmlns=\"http://www.w3.org/2005/Atom\"><id>w</id><title>新着情報</title><updated>2024-04-02T00:00:00Z</updated>"
                + "<entry><id>" + Base + "contractor/1</id><title>保守のお知らせ</title><updated>2024-04-02T00:00:00Z</updated></entry>"
                + "<entry><id>" + Base + "general/1</id><title>一般のお知らせ</title><updated>2024-04-01T00:00:00Z</updated></entry>"
                + "<entry><id>" + Base + "general</id><title>見出し</title><updated>2024-04-03T00:00:00Z</updated></entry></feed>");

            var general = new LegalNewsFeed();
            general.Load(atom);
            Assert.False(general.IsHoshu);
            Assert.Equal(new[] { "一般のお知らせ" }, general.Items.Select(i => i.Title.Text));
            Assert.Equal("新着情報", general.Title);
            Assert.Equal(new DateTime(2024, 4, 1), general.SaishuKoshinNichiji);
        }
    }
}
