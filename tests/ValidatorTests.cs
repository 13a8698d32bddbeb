using System.IO;
using System.Linq;
using Legal.Security.Crypto;
using LXDSigValidator;
using Xunit;

namespace Legal.Tests
{
    // The signature validator (021) as App.Application_Startup joins it: the file (/TargetFile, or the first request
    // of /SessionFile + Shinsei\index.rdf) → ValidatorVM.Validate → the verdict and the report the window shows.
    public class ValidatorTests
    {
        // <case folder>\Shinsei\index.rdf, signed with a key pair the test makes into a PKCS#12 file when sign is set.
        private static string MakeCase(bool sign)
        {
            var caseFolder = SecurityTests.NewTempDir();
            var shinsei = Path.Combine(caseFolder, "Shinsei");
            Directory.CreateDirectory(shinsei);
            var indexRdf = SecurityTests.WriteIndexRdf(shinsei, string.Empty);
            if (sign)
            {
                using (WCKeyPairToken kpt = WCKeyPairToken.CreateFromFile(SecurityTests.MakePfx(caseFolder, "pfx-pw"), "pfx-pw"))
                {
                    SecurityTests.Sign(indexRdf, kpt);
                }
            }
            return caseFolder;
        }

        private static ValidatorVM Validate(string file)
        {
            var vm = new ValidatorVM();
            vm.FileName = file;
            vm.Validate();
            return vm;
        }

        [Fact]
        public void SignedCaseFromASessionFileIsValidAndTheReportNamesTheSigner()
        {
            var caseFolder = MakeCase(true);
            var sessionFile = Path.Combine(caseFolder, "session.xml");
            File.WriteAllText(sessionFile, "<Root><Requests><Request><AnkenFolder>" + caseFolder + "</AnkenFolder><AnkenID>A1</AnkenID></Request></Requests></Root>");

            var session = new ValidateSession();
            session.Load(sessionFile);
            ValidateRequest request = session.Requests.First();
            var vm = new ValidatorVM();
            vm.FileName = Path.Combine(request.AnkenFolder, @"Shinsei\index.rdf");
            vm.Request = request;
            vm.Validate();

            Assert.Equal("有効", vm.ResultAll);
            Assert.Equal("○", vm.Items.Single().VerifySigMark);
            Assert.Contains("検証結果：有効", vm.HtmlData);
            Assert.Contains("署名者　　　　：CN=署名者テスト", vm.HtmlData);
        }

        // 印刷: a validator started with a request hands the print its request's page settings (the margins, in inches, as
        // the browser's page setup takes them); without a request (/TargetFile) it hands on none and the browser prints as set.
        [Fact]
        public void PrintSettingsOfARequestCarryItsMargins()
        {
            var vm = new ValidatorVM();
            vm.Request = new ValidateRequest();
            var settings = vm.PageSettings;
            Assert.Equal(new[] { "0.70866", "1.18110", "0.70866", "0.39370" },
                new[] { settings.MarginLeft, settings.MarginTop, settings.MarginRight, settings.MarginBottom });
            Assert.Equal(string.Empty, settings.Header);

            Assert.Null(new ValidatorVM().PageSettings);
        }

        [Fact]
        public void ChangedSignedPartIsInvalid()
        {
            var indexRdf = Path.Combine(MakeCase(true), "Shinsei", "index.rdf");
            File.WriteAllText(indexRdf, File.ReadAllText(indexRdf).Replace("1234</申請書様式ID>", "9999</申請書様式ID>"));

            var vm = Validate(indexRdf);
            Assert.Equal("無効", vm.ResultAll);
            Assert.Equal("×", vm.Items.Single().VerifySigMark);
            Assert.Contains("検証結果：無効", vm.HtmlData);
        }

        [Fact]
        public void FileWithNoSignatureHasNone()
        {
            var vm = Validate(Path.Combine(MakeCase(false), "Shinsei", "index.rdf"));
            Assert.Equal("署名が一つもありません", vm.ResultAll);
            Assert.Contains("検証結果：署名が一つもありません", vm.HtmlData);
        }

        [Fact]
        public void UnreadableFileGivesAnError()
        {
            var vm = Validate(Path.Combine(SecurityTests.NewTempDir(), "missing.rdf"));
            Assert.StartsWith("エラー：", vm.ResultAll);
            Assert.Empty(vm.Items);
        }
    }
}
