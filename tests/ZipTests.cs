/*
 * Round-trips a folder with Japanese names through ZipUtil's CP932 zip with a password, and checks
 * that IsZipFile goes by the content rather than the .zip extension. Each test works in its own
 * temp folder, so the tests don't share files.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Legal.Util.Zip;
using Xunit;

namespace Legal.Tests
{
    public class ZipTests
    {
        private static string NewTempDir()
        {
            // The "N" format gives 32 hex digits with no dashes, so every call gets a new folder.
            var dir = Path.Combine(Path.GetTempPath(), "ZipTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void FolderWithJapaneseNamesZipsWithPasswordAndUnzipsBack()
        {
            var root = NewTempDir();
            var src = Path.Combine(root, "src");
            Directory.CreateDirectory(Path.Combine(src, "添付"));
            File.WriteAllText(Path.Combine(src, "申請書.xml"), "<申請書/>", Encoding.UTF8);
            // The byte 250 is above 127, so the binary content is checked byte for byte as well as
            // the text.
            File.WriteAllBytes(Path.Combine(src, "添付", "図面１.pdf"), new byte[] { 1, 2, 3, 250 });
            var zip = Path.Combine(root, "案件.zip");

            var param = ZipUtil.GetCreateParam932();
            param.Password = "秘密pw";
            ZipUtil.CreateZipFile932(zip, src, null, param);

            // the names are stored in CP932 (Shift-JIS)
            var raw = File.ReadAllBytes(zip);
            var sjisName = Encoding.GetEncoding(932).GetBytes("申請書.xml");
            // Every start offset is tried against the name's Shift-JIS bytes; a UTF-8 name would
            // have other bytes for the kanji and fail.
            Assert.Contains(Enumerable.Range(0, raw.Length - sjisName.Length), i => raw.Skip(i).Take(sjisName.Length).SequenceEqual(sjisName));

            var outDir = Path.Combine(root, "out");
            ZipUtil.ExtractZipAll(zip, outDir, param);
            Assert.Equal("<申請書/>", File.ReadAllText(Path.Combine(outDir, "申請書.xml"), Encoding.UTF8));
            Assert.Equal(new byte[] { 1, 2, 3, 250 }, File.ReadAllBytes(Path.Combine(outDir, "添付", "図面１.pdf")));

            var wrong = ZipUtil.GetCreateParam932();
            wrong.Password = "違う";
            // A wrong password throws instead of leaving extracted files.
            Assert.Throws<ZipUtil.MyBadPasswordException>(() => ZipUtil.ExtractZipAll(zip, Path.Combine(root, "out2"), wrong));
            // the overload without a password is the callers' cue to ask for one
            Assert.Throws<ZipUtil.MyBadPasswordException>(() => ZipUtil.ExtractZipAll(zip, Path.Combine(root, "out3")));
        }

        [Fact]
        public void OnlyAZipIsAZip()
        {
            var root = NewTempDir();
            // The name ends in .zip but the content is plain text, so IsZipFile must reject it.
            var text = Path.Combine(root, "様式.zip");
            File.WriteAllText(text, "not a zip");
            Assert.False(ZipUtil.IsZipFile(text, ZipUtil.GetCreateParam932()));

            var zip = Path.Combine(root, "ok.zip");
            // The same text file, zipped, must then pass.
            ZipUtil.CreateZipFile932(zip, text, string.Empty);
            Assert.True(ZipUtil.IsZipFile(zip, ZipUtil.GetCreateParam932()));
        }
    }
}
