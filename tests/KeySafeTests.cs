/*
 * Stores a staged XML file of IDs and passwords in a password-protected key safe file, under a
 * folder named "tokinet". The test deletes the staged copy, reopens the safe, walks its data
 * tokens to find the file by title and extension, and parses it. A wrong safe password makes the
 * open throw CryptographicException.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Xml;
using Legal.LibComWrapper.PKI;
using Xunit;

namespace Legal.Tests
{
    // The key safe as 005's TokinetShinseiUserSafe uses it: an idpassword.xml file kept in the "tokinet" folder.
    public class KeySafeTests
    {
        [Fact]
        public void IdAndPasswordStoredInTheSafeComeBackAndAWrongSafePasswordFails()
        {
            // A fresh GUID folder per run keeps runs from sharing a safe file.
            var dir = Path.Combine(Path.GetTempPath(), "KeySafeTests", Guid.NewGuid().ToString("N"));
            var safeFile = Path.Combine(dir, "Safe", "tokinet");
            Directory.CreateDirectory(dir);
            var staged = Path.Combine(dir, "idpassword.xml");
            File.WriteAllText(staged, "<IDPassword><Item id=\"申請者01\" password=\"p@ss 秘密\" hidden=\"0\" /></IDPassword>");

            // The first open passes true and later opens pass false; the folder is created here
            // and found by name when the safe is reopened.
            using (PkiKeySafe safe = PkiKeySafeMgr.Instance.openKeySafeEz(true, safeFile, "user", "safe-pw", IntPtr.Zero))
            using (PkiKeySafeFolder folder = safe.openKeySafeFolder("tokinet"))
            {
                folder.addFileDataToken(staged, IntPtr.Zero);
            }
            // With the staged copy deleted, the XML read below can only come from the safe.
            File.Delete(staged);
            Assert.DoesNotContain("申請者01", File.ReadAllText(safeFile));

            XmlDocument found = null;
            using (PkiKeySafe safe = PkiKeySafeMgr.Instance.openKeySafeEz(false, safeFile, "user", "safe-pw", IntPtr.Zero))
            using (PkiKeySafeFolder folder = safe.findKeySafeFolderByName("tokinet"))
            using (PkiEnumDataToken datas = folder.getEnumDataToken())
            {
                for (; !datas.isEndData(); datas.nextData())
                {
                    // The token's Title and Ext together match idpassword.xml: the name without
                    // its extension, and the extension.
                    if (datas.getNVStr("Title") == "idpassword" && datas.getNVStr("Ext") == "xml")
                    {
                        using (PkiDataToken data = datas.getData())
                        {
                            Assert.Equal((uint)PkiFileType.DTO_FILE, data.getDataTokenType());
                            found = new XmlDocument();
                            found.Load(new MemoryStream(data.exportTo()));
                        }
                    }
                }
            }
            // Takes the last Item whose hidden is "0".
            var item = (XmlElement)found.SelectSingleNode("//Item[@hidden=\"0\"][last()]");
            Assert.Equal("申請者01", item.GetAttribute("id"));
            Assert.Equal("p@ss 秘密", item.GetAttribute("password"));

            Assert.Throws<CryptographicException>(() => PkiKeySafeMgr.Instance.openKeySafeEz(false, safeFile, "user", "wrong-pw", IntPtr.Zero));
        }
    }
}
