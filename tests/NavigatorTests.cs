/*
 * Exercises the navigator's session hand-off and its helper models without opening any window.
 * WriteParentSession writes a parent session with two real-estate requests and one commercial
 * request. WriteChildSession reads that session back, clones the second real-estate request into a
 * new session with the given parameters and saves it under the name the child reads, so the two
 * must be called in that order on one folder. The first test reads the child session back, the
 * second runs NaviChild.exe on it and merges the child's result into the parent, and the third
 * drives address selection through a recording selector. PasswordHistoryTests checks the password
 * history kept in the key safe.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Legal.G2Bridge.G2ENV;
using Legal.G2Bridge.Tokinet.DataModel;
using Legal.LibComWrapper.PKI;
using Legal.TJSNavigator.UI.Controls.TJSNaviBrowser;
using Legal.TJSNavigator.UserConfig.UI;
using Legal.ToukiJouhouService.DataModel;
using Legal.ToukiJouhouService.UI.Controls.TJSNavigator;
using Xunit;

namespace Legal.Tests
{
    // The navigator's non-UI parts (its windows are WPF): the sessions the request queue hands its child process, the
    // child process itself, the choice of the address, and the password history.
    public class NavigatorTests
    {
        // A session as the calling program writes it: two real-estate requests and a commercial one.
        private static string WriteParentSession()
        {
            // The folder returned is both the parent session's root and, later, the place where
            // the child session is written.
            string dir = SecurityTests.NewTempDir();
            // {0} is the ChibanOrKaoku slot, filled by string.Format for each request, so the two
            // real-estate requests differ only there and later assertions can tell which one was
            // cloned.
            string request = "<SeikyuuCtx><ServiceKubun>Upload</ServiceKubun><UserAccount><UserID>U01</UserID><AccountType>HouzinUser</AccountType></UserAccount>"
                + "<FudousanJikou><Syurui>Shinki</Syurui><FudousanKind>Tatemono</FudousanKind><Heisa>true</Heisa><ChibanOrKaoku>{0}</ChibanOrKaoku><Tuusuu>2</Tuusuu>"
                + "<Kyoutan>Genzai</Kyoutan><Shintaku>Sonzai</Shintaku><SyozaiCtx><TibanCode>131010001</TibanCode><SyozaiText>東京都千代田区霞が関一丁目</SyozaiText></SyozaiCtx>"
                + "</FudousanJikou></SeikyuuCtx>";
            // The third request has no FudousanJikou, so both the queue filter and the Results
            // built from FudousanJikou requests skip it: three requests, two queued.
            File.WriteAllText(Path.Combine(dir, TJSSeikyuuSessionFolder.DefaultSessionFileName),
                "<TJSSeikyuuSession><ServiceKubun>Upload</ServiceKubun><Requests>" + string.Format(request, "１番") + string.Format(request, "２番の３")
                + "<SeikyuuCtx><ServiceKubun>Syougyou</ServiceKubun></SeikyuuCtx></Requests></TJSSeikyuuSession>");
            return dir;
        }

        // As FudousanAppControllerPresenter.StartNaviProcess: one cloned request (of those the queue takes) and the parameters.
        private static string WriteChildSession(string dir, TJSFudousanAppParamCtx appParams)
        {
            var parent = new TJSSeikyuuSessionFolder { RootDirectory = dir };
            // The count check guards the index used next, because queued[1] is the '２番の３' request.
            var queued = parent.SeikyuuSession.Requests.Where(r => r.ServiceKubun == TJSServiceKubun.Upload && r.FudousanJikou != null).ToList();
            Assert.Equal(2, queued.Count);
            var child = new TJSSeikyuuSession { ServiceKubun = TJSServiceKubun.Upload, State = TJSSeikyuuCtxState.Unspecified };
            // The second queued request is cloned and its State is set to Unspecified before it
            // joins the child session.
            TJSSeikyuuCtx request = queued[1].MakeClone();
            request.State = TJSSeikyuuCtxState.Unspecified;
            child.Requests.Add(request);
            // MakeAppParams turns the typed parameters into the session's AppParams form, which
            // ImportFrom reads back in both tests.
            child.AppParams = appParams.MakeAppParams();
            // This name has to match the SessionFileName the child is given: the first test reads
            // the file by it and the second expects it in /SessionFileName.
            string path = Path.Combine(dir, "_SNaviSession.xml");
            child.Save(path);
            return path;
        }

        [Fact]
        public void ChildSessionCarriesTheClonedRequestAndTheControllersParameters()
        {
            string dir = WriteParentSession();
            // Handle needs more than 32 bits and PosTop has a fraction, so the round trip below
            // fails if either value is narrowed.
            WriteChildSession(dir, new TJSFudousanAppParamCtx
            {
                AutoNavigate = true, RunMojNavi = true, StopStart = true, LastSeikyuu = true,
                PosLeft = 0, PosTop = 120.5, PosRight = 1024, PosBottom = 700, Handle = 0x100000042L,
            });

            // The child (TJSNavigatorApp /Folder /SessionFileName, FudousanAppMainPresenter) keeps the Fudousan requests.
            var child = new TJSSeikyuuSessionFolder { RootDirectory = dir, SessionFileName = "_SNaviSession.xml" }.SeikyuuSession;
            Assert.Equal(TJSServiceKubun.Upload, child.ServiceKubun);
            // The request was written with ServiceKubun Upload yet is found under Fudousan, so
            // this relies on the two names sharing one value; the same holds for Unspecified and
            // Before, and for Shinki and ALL, asserted next.
            TJSSeikyuuCtx request = child.Requests.Single(r => r.ServiceKubun == TJSServiceKubun.Fudousan);
            Assert.Equal(TJSSeikyuuCtxState.Before, request.State);
            TJSFudousanSeikyuuJikou jikou = request.FudousanJikou;
            Assert.Equal(TJSFudousanSeikyuuSyurui.Shinki, jikou.Syurui);
            Assert.Equal(TJSFudousanSeikyuuSyurui.ALL, jikou.Syurui);
            Assert.Equal(TJSFudousanKind.Tatemono, jikou.FudousanKind);
            Assert.True(jikou.Heisa);
            // '２番の３' shows that the child got queued[1] and not the first request.
            Assert.Equal("２番の３", jikou.ChibanOrKaoku);
            Assert.Equal(2, jikou.Tuusuu);
            Assert.Equal(TJSKyoutanSeikyuu.Genzai, jikou.Kyoutan);
            Assert.Equal(TJSShintakuSeikyuu.Sonzai, jikou.Shintaku);
            Assert.Equal("131010001", jikou.SyozaiCtx.TibanCode);
            Assert.Equal("東京都千代田区霞が関一丁目", jikou.SyozaiCtx.SyozaiText);
            Assert.Equal("U01", request.UserAccount.UserID);
            Assert.Equal(TJSUserAccountType.HouzinUser, request.UserAccount.AccountType);
            Assert.True(request.CanAutoNavigationType());

            // Unset parameters keep the reader's values (the presenters copy theirs in first).
            var appParams = new TJSFudousanAppParamCtx { StopNext = true, NaviExecuted = true };
            // ImportFrom overwrites StopNext and NaviExecuted, which the written parameters left
            // unset, so both read false afterward while the flags the writer set read true.
            appParams.ImportFrom(child.AppParams);
            Assert.True(appParams.AutoNavigate && appParams.RunMojNavi && appParams.StopStart && appParams.LastSeikyuu);
            Assert.False(appParams.StopNext || appParams.NaviExecuted);
            // All four positions are compared as one double array; the ints widen, and 120.5
            // checks that the fraction survives.
            Assert.Equal(new[] { 0, 120.5, 1024, 700 }, new[] { appParams.PosLeft, appParams.PosTop, appParams.PosRight, appParams.PosBottom });
            Assert.Equal(0x100000042L, appParams.Handle);

            // Names that stand for one value are written under the first (the PDF importer's) name.
            string xml = File.ReadAllText(Path.Combine(dir, "_SNaviSession.xml"));
            // The XML holds FudousanService, ALL and None where the code used Upload, Shinki and
            // Unspecified, so each shared value is written under a single name.
            Assert.Contains("<ServiceKubun>FudousanService</ServiceKubun>", xml);
            Assert.Contains("<Syurui>ALL</Syurui>", xml);
            Assert.Contains("<State>None</State>", xml);
        }

        [Fact]
        public void DetachedProcessRunsTheChildOnTheSessionAndReportsItsEndAndTheResultMergesIntoTheParent()
        {
            string dir = WriteParentSession();
            // Only AutoNavigate is set here, so the NaviExecuted asserted at the merge has to come
            // from the child's run.
            string childSession = WriteChildSession(dir, new TJSFudousanAppParamCtx { AutoNavigate = true });

            // The session path is quoted so that a folder with spaces stays one argument, and
            // UseShellExecute false starts the executable directly.
            var driver = Process.Start(new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NaviChild.exe"), "\"" + childSession + "\"")
            {
                UseShellExecute = false,
            });
            // Waits at most 90 seconds; a timeout returns false and fails the test here instead of
            // hanging the run.
            Assert.True(driver.WaitForExit(90000));
            Assert.Equal(0, driver.ExitCode);
            // args.txt must hold exactly these three lines in this order: the folder, the session
            // file name and the app mode.
            Assert.Equal(new[] { "/Folder=" + dir, "/SessionFileName=_SNaviSession.xml", "/AppMode=TJSSub" },
                File.ReadAllLines(Path.Combine(dir, "args.txt")));

            // As FudousanAppControllerPresenter.FinishProcessAction: the child's result replaces the request's slot.
            var parent = new TJSSeikyuuSessionFolder { RootDirectory = dir };
            // Results is rebuilt with one clone per real-estate request, so for this parent it
            // holds two entries in request order.
            parent.SeikyuuSession.Results = new TJSSeikyuuCtxCollection();
            foreach (TJSSeikyuuCtx ctx in parent.SeikyuuSession.Requests.Where(r => r.FudousanJikou != null))
            {
                parent.SeikyuuSession.Results.Add(ctx.MakeClone());
            }
            TJSSeikyuuSession result = TJSSeikyuuSession.Load(childSession);
            var appParams = new TJSFudousanAppParamCtx();
            appParams.ImportFrom(result.AppParams);
            Assert.True(appParams.NaviExecuted && appParams.AutoNavigate);
            // Slot 1 is the '２番の３' request the child handled; removing and then inserting at index
            // 1 swaps in the child's first result, while slot 0 keeps its clone.
            parent.SeikyuuSession.Results.RemoveAt(1);
            parent.SeikyuuSession.Results.Insert(1, result.Results[0].MakeClone());
            // The session is set to Finished but read back as Done, so these names share a value
            // too.
            parent.SeikyuuSession.State = TJSSeikyuuCtxState.Finished;
            parent.SaveSeikyuuSession();

            TJSSeikyuuSession merged = TJSSeikyuuSession.Load(Path.Combine(dir, TJSSeikyuuSessionFolder.DefaultSessionFileName));
            Assert.Equal(TJSSeikyuuCtxState.Done, merged.State);
            Assert.Equal(TJSSeikyuuCtxState.None, merged.Results[0].State);
            Assert.Equal(TJSSeikyuuCtxState.OK, merged.Results[1].State);
            Assert.Equal("２番の３", merged.Results[1].KeyInfoBag.ChibanOrKaoku);
            // Requests still lists all three, including the commercial one, because the merge
            // changes only Results.
            Assert.Equal(3, merged.Requests.Count);
        }

        // A selector standing for the dialogs: records what it was asked and answers with the last link.
        private class RecordingSelector : ITJSSyozaiSelector
        {
            /// <summary>
            /// Counts calls to either method; it must stay 0 while the text alone decides.
            /// </summary>
            public int Asked;

            public PrefectureCode SelectPrefecture(ITJSSyozaiSelectionCtx ctx)
            {
                Asked++;
                return PrefectureCode.Find("沖縄県");
            }

            public TJSWdSyozaiLinkItem SelectLinkItem(ITJSSyozaiSelectionCtx ctx)
            {
                Asked++;
                return ctx.LinkItems.Last();
            }
        }

        /// <summary>
        /// Each link item gets the given text and a null second argument, which is enough for
        /// matching by text.
        /// </summary>
        private static TJSWdSyozaiLinkItem[] Links(params string[] texts)
        {
            return texts.Select(t => new TJSWdSyozaiLinkItem(t, null)).ToArray();
        }

        [Fact]
        public void AddressIsChosenFromTheRequestsTextAndOtherwiseByTheSelector()
        {
            var selector = new RecordingSelector();
            var ctx = new TJSSyozaiSelectionCtx("東京都千代田区霞が関一丁目");
            // The prefecture is read from the start of the text, without asking the selector.
            Assert.Equal("13", ctx.SelectPrefecture(selector).Code);
            ctx.LinkItems = Links("中央区", "千代田区", "港区");
            Assert.Equal("千代田区", ctx.SelectLinkItem(selector).Text);
            // Both '霞が関' and '霞' begin the remaining text; the longer one wins, and SyozaiText
            // then keeps only what follows it, '一丁目'.
            ctx.LinkItems = Links("霞が関", "霞", "永田町");
            Assert.Equal("霞が関", ctx.SelectLinkItem(selector).Text);
            Assert.Equal("一丁目", ctx.SyozaiText);
            Assert.Equal(0, selector.Asked);

            // '一丁目' matches neither link, so the selector is asked and returns the last one,
            // '三丁目'; '千代田区' names no prefecture, so the selector is asked again, making two calls.
            ctx.LinkItems = Links("二丁目", "三丁目");
            Assert.Equal("三丁目", ctx.SelectLinkItem(selector).Text);
            var unknown = new TJSSyozaiSelectionCtx("千代田区");
            Assert.Equal("沖縄県", unknown.SelectPrefecture(selector).Name);
            Assert.Equal(2, selector.Asked);
            // A null text with a null selector yields null rather than an exception.
            Assert.Null(new TJSSyozaiSelectionCtx(null).SelectPrefecture(null));

            // The prefecture dialog's regions list every prefecture once, with its code.
            var codes = new PrefectureAreaListVM().Areas.SelectMany(a => a.Prefectures).Select(p => p.Code).ToList();
            // The sorted codes must equal '01' to '47', so any duplicate or missing prefecture
            // changes the sequence and fails the test.
            Assert.Equal(Enumerable.Range(1, 47).Select(i => i.ToString("D2")), codes.OrderBy(c => c));
        }
    }

    // The password change keeps the passwords in the key safe (the stand-in); its paths come from the SymbolMap.
    [Collection("SymbolMap")]
    public class PasswordHistoryTests
    {
        // The history's dates are kept to the second.
        private static void SaveOneSecondApart(string password)
        {
            // Waiting over a second gives each saved password its own time stamp, so the history
            // follows the order of saving.
            System.Threading.Thread.Sleep(1100);
            ToukiJouhouSafe.SaveUserPassword("U01", password);
        }

        [Fact]
        public void HistoryIsSavedInTheSafeAndShownAndProposedOnlyToTheCurrentPasswordsHolder()
        {
            string root = FilingModelTests.UseSymbols();
            // The Safe folder under the fresh symbol map's UsrDataDir is created before the key
            // safe file is opened.
            Directory.CreateDirectory(FilingModelTests.Symbol(root, "UsrDataDir", "Safe"));
            using (PkiKeySafe safe = PkiKeySafeMgr.Instance.openKeySafeEz(true, G2ConnectionPath.TkjIDPasswordSafeFilePath, "<KEYSAFE_USER>", "<KEYSAFE_PASSWORD>", IntPtr.Zero))
            {
                // Opening and disposing the 'idpwd' and 'rireki' folders lays them in the safe
                // before any password is saved.
                safe.openKeySafeFolder("idpwd").Dispose();
                safe.openKeySafeFolder("rireki").Dispose();
            }
            foreach (string pw in new[] { "Oldest-pw-001", "Second-pw-002", "Third-pw-0003" })
            {
                SaveOneSecondApart(pw);
            }

            // The view model shows the last saved password as the current one.
            var vm = new ChangePasswordVM(ToukiJouhouSafe.GetUserInfo("U01"));
            Assert.Equal("Third-pw-0003", vm.PasswordOld);
            // The history is filled only while UserPassword matches the current password, so a
            // wrong entry leaves it empty.
            vm.UserPassword = "wrong";
            Assert.Empty(vm.RirekiList);
            vm.UserPassword = "Third-pw-0003";
            // The list runs oldest first; with three passwords nothing is proposed, so PasswordNew
            // stays empty.
            Assert.Equal(new[] { "Oldest-pw-001", "Second-pw-002", "Third-pw-0003" }, vm.RirekiList.Select(p => p.Password));
            Assert.Equal(string.Empty, vm.PasswordNew);

            // From a fourth password on, the oldest one in the history is proposed as the next one; reusing a password
            // makes it the newest.
            SaveOneSecondApart("Fourth-pw-004");
            vm = new ChangePasswordVM(ToukiJouhouSafe.GetUserInfo("U01")) { UserPassword = "Fourth-pw-004" };
            Assert.Equal(4, vm.RirekiList.Count);
            Assert.Equal("Oldest-pw-001", vm.PasswordNew);
            // Saving 'Oldest-pw-001' again moves it to the end, so 'Second-pw-002' becomes the
            // oldest and is proposed, with four entries still listed.
            SaveOneSecondApart("Oldest-pw-001");
            vm = new ChangePasswordVM(ToukiJouhouSafe.GetUserInfo("U01")) { UserPassword = "Oldest-pw-001" };
            Assert.Equal(new[] { "Second-pw-002", "Third-pw-0003", "Fourth-pw-004", "Oldest-pw-001" }, vm.RirekiList.Select(p => p.Password));
            Assert.Equal("Second-pw-002", vm.PasswordNew);

            // The history option must come back as saved.
            ToukiJouhouSafe.SaveRirekiOption(true);
            Assert.True(ToukiJouhouSafe.loadRirekiOption());
        }
    }
}
