using System;
using System.IO;
using System.Linq;
using System.Xml;
using Legal.Sikibetu;
using Legal.Sikibetu.Teikyou.Model;
using Legal.Sikibetu.Util.Private;
using Moj.Tokinet.Common.TokiShikibetsuJoho;
using Xunit;

namespace Legal.Tests
{
    public class SikibetuTests
    {
        // A session folder as the calling program prepares it: a provision request for two properties.
        private static string MakeSession(string bukken)
        {
            var dir = Path.Combine(Path.GetTempPath(), "sikibetu-" + Guid.NewGuid());
            Directory.CreateDirectory(Path.Combine(dir, "ExtSyorui"));
            File.WriteAllText(Path.Combine(dir, "SikibetuSession.xml"),
                "<SikibetuSession><Request><RequestCtx><TemplateInfo><Mokuteki>所有権移転</Mokuteki>" +
                "<Gimusya><Juusyo>東京都千代田区</Juusyo><Simei>甲野太郎</Simei><BirthDate>19600101</BirthDate></Gimusya>" +
                "<KenrisyaSummary>乙野花子、丙野次郎</KenrisyaSummary><BukkenCollection>" + bukken +
                "</BukkenCollection></TemplateInfo></RequestCtx></Request></SikibetuSession>");
            return dir;
        }

        private const string TwoBukken =
            "<Bukken><Syubetu>土地</Syubetu><Syozai>千代田区一丁目</Syozai><Tiban>1番</Tiban></Bukken>" +
            "<Bukken><Syubetu>建物</Syubetu><HdoBangou>1234567890123</HdoBangou></Bukken>";

        [Fact]
        public void StartChoosesTheProvisionContextAndItsRequestLoadsTheProperties()
        {
            var dir = MakeSession(TwoBukken);
            var app = new LTSikibetuApp();
            app.Init(new[] { "/folder=" + dir });
            Assert.Equal(LTSikibetuActionType.Teikyou, app.ActionType);
            Assert.Equal(dir, app.SessionPath);

            var ctx = new TSJTeikyouRequestCtx(app.SessionPath);
            var list = ctx.Collection.GetList();
            Assert.Equal(new[] { "所在", "不動産番号" }, list.Select(d => d.BukkenKind));
            Assert.Equal("1234567890123", list[1].HdoBangou);
            Assert.All(list, d => Assert.Equal("甲野太郎", d.GimusyaSimei));
            Assert.Equal("乙野花子,丙野次郎", list[0].KenrisyaSummaryStr);

            var none = new LTSikibetuApp();
            none.Init(new[] { "/Folder=" + Path.Combine(dir, "ExtSyorui") });
            Assert.Equal(LTSikibetuActionType.None, none.ActionType);
        }

        [Fact]
        public void SavedRecordKeepsHashAndEncryptedIdAndFinishReportsTheCreatedOfferform()
        {
            var dir = MakeSession(TwoBukken);
            var ctx = new TSJTeikyouRequestCtx(dir);
            var item = ctx.Collection.GetList()[0];
            item.UketukeHonban = "123";
            item.TSJHashAlgorizm = "MD5";
            item.TSJHashValue = SikibetuUtil.CompHashValue("ABC123DEF456");
            item.CryptSikibetu = TokiShikibetsuJohoUtil.Encrypt("ABC123DEF456");
            ctx.CreateSikibetuDataXMLImpl(item);

            var again = new TSJTeikyouRequestCtx(dir).Collection.GetList();
            Assert.Equal(2, again.Count);
            Assert.Equal(item.TSJHashValue, again[0].TSJHashValue);
            Assert.Equal(item.CryptSikibetu, again[0].CryptSikibetu);
            Assert.Equal("123", again[0].UketukeHonban);

            // The editor writes the row's offerform into ExtSyorui, then Finish reports it to the caller.
            var name = "offerform_20240101090000.xml";
            SikibetuUtil.CreateOfferform(item, Path.Combine(item.ExtWorkPath, name));
            item.ExtFile = item.NewExtFile = name;
            item.IsCreated = true;
            ctx.CreateSikibetuDataXMLImpl(item);
            ctx.Finish(ctx.Collection.GetList());

            var session = new XmlDocument();
            session.Load(Path.Combine(dir, "SikibetuSession.xml"));
            Assert.Equal("1", session.SelectSingleNode("SikibetuSession/Result/State").InnerText);
            var ext = session.SelectSingleNode("SikibetuSession/Result/ResultCtx/ExtResult/ExtFile");
            Assert.Equal(name, ext.InnerText);
            Assert.Equal("Append", ext.Attributes["Mode"].Value);

            // Reopened, the row is matched with its offerform and is no longer editable.
            var created = new TSJTeikyouRequestCtx(dir).Collection.GetList()[0];
            Assert.True(created.IsCreated);
            Assert.Equal(name, created.ExtFile);
            Assert.Equal(item.CryptSikibetu, created.CryptSikibetu);
        }

        [Fact]
        public void PropertiesWithAnotherRealEstateNumberKeepTheirOwnRecords()
        {
            var dir = MakeSession(
                "<Bukken><Syubetu>土地</Syubetu><HdoBangou>1111111111111</HdoBangou></Bukken>" +
                "<Bukken><Syubetu>土地</Syubetu><HdoBangou>2222222222222</HdoBangou></Bukken>");
            var ctx = new TSJTeikyouRequestCtx(dir);
            foreach (var item in ctx.Collection.GetList())
            {
                item.UketukeHonban = "5";
                item.TSJHashValue = SikibetuUtil.CompHashValue(item.HdoBangou);
                ctx.CreateSikibetuDataXMLImpl(item);
            }
            var doc = new XmlDocument();
            doc.Load(Path.Combine(dir, "SikibetuData.xml"));
            Assert.Equal(2, doc.SelectNodes("SikibetuData/Sikibetu").Count);
            var again = new TSJTeikyouRequestCtx(dir).Collection.GetList();
            Assert.Equal(SikibetuUtil.CompHashValue("2222222222222"), again[1].TSJHashValue);
        }
    }
}
