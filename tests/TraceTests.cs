/*
 * Writes a case trace beside a package's Shinsei folder, then reads it back through a newly opened
 * SdsAnkenFolder, checking that the submit information, the extra data and the status history all
 * survive the save.
 */
using System;
using System.IO;
using System.Linq;
using Legal.FENROBEX.Tokinet.DataModel;
using Xunit;

namespace Legal.Tests
{
    // The case trace (ShinseiAnkenTrace.xml beside the case's Shinsei folder) as the submit and status jobs write it
    // and 014's case views read it back through SdsAnkenFolder.
    public class TraceTests
    {
        [Fact]
        public void TraceSavedAndReopenedKeepsItsSubmitInformationAndStatusHistory()
        {
            string dir = SecurityTests.NewTempDir();
            FilingModelTests.WritePackage(Path.Combine(dir, "Shinsei"));
            SdsAnkenFolder folder = SdsAnkenFolder.Open(dir);
            // Before any trace has been saved, LoadAnkenTrace returns null rather than an empty
            // trace.
            Assert.Null(folder.LoadAnkenTrace());

            // The trace is created at the path the folder reports, so the second Open of the same
            // directory finds it.
            ShinseiAnkenTrace trace = ShinseiAnkenTrace.CreateFile(folder.ShinseiAnkenTraceFullPath, ShinseiAnkenTrace.CreationDisposition.OPEN_ALWAYS);
            trace.SubmitInformation = new ShinseiAnkenSubmitInformation { EndPointID = "1", UserName = "user01", TokishoCode = "0100", ShinseiBango = "2024000123" };
            trace.ExtraData["KobunsyoTuchi"] = "2";
            // Each status value also sets its update date that many days ahead, so status 4's
            // entry is dated today+4 and GetLastJokyo should return it.
            foreach (int jokyo in new[] { 1, 4 })
            {
                trace.AddShoriJokyoShokai(new ShinseiAnkenShoriJokyoShokai { ShinseiBango = "2024000123", ShoriJokyo = jokyo, SaishuKoshinNichiji = DateTime.Today.AddDays(jokyo) });
            }
            trace.Save();

            ShinseiAnkenTrace again = SdsAnkenFolder.Open(dir).LoadAnkenTrace();
            // ShinseiBango is set only in the submit information and the status entries, yet the
            // reloaded trace is expected to report it itself.
            Assert.Equal("2024000123", again.ShinseiBango);
            Assert.Equal("user01", again.SubmitInformation.UserName);
            Assert.Equal("2", again.ExtraData["KobunsyoTuchi"]);
            Assert.Equal(new[] { 1, 4 }, again.GetShoriJokyoShokais().Select(s => s.ShoriJokyo));
            Assert.Equal(DateTime.Today.AddDays(4), again.GetLastJokyo().SaishuKoshinNichiji);
        }
    }
}
