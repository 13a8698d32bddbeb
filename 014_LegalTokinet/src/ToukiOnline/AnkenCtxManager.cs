/*
 * Singleton that reads and writes a case folder's AnkenInfo.xml. Loading requires the Shinsei
 * subfolder to contain index.rdf; without it the result is null. The procedure ID is taken from
 * the application data. The other fields are filled from AnkenInfo.xml only if that file exists,
 * so a missing file gives a context with just the folder and procedure ID, and all three flags
 * false. Saving writes every info field and turns null strings into empty elements.
 */
using System.IO;
using System.Xml.Linq;
using Legal.FENROBEX.Tokinet.DataModel;
using Legal.Util.LXml;

namespace Legal.Tokinet.ToukiOnline
{
	/// <summary>
	/// 案件フォルダの案件の情報（<see cref="AnkenCtx"/>）を読み書きします。
	/// </summary>
	public class AnkenCtxManager
	{
		/// <summary>
		/// 入力支援ツールが案件フォルダに保存する案件の情報：
		/// &lt;AnkenInfo&gt;&lt;Kenmei/&gt;&lt;KanyosyaEx/&gt;&lt;Toukisyo/&gt;&lt;ToukisyoCode/&gt;&lt;ShinseiBi/&gt;&lt;Nofusya/&gt;&lt;NofuGaku/&gt;&lt;NoSign/&gt;&lt;Correct/&gt;&lt;Withdraw/&gt;&lt;/AnkenInfo&gt;
		/// （どれも省略できます）
		/// </summary>
		public const string AnkenInfoFileName = "AnkenInfo.xml";

		/// <summary>
		/// Created eagerly. The private constructor keeps this the only instance.
		/// </summary>
		private static readonly AnkenCtxManager _instance = new AnkenCtxManager();

		private AnkenCtxManager()
		{
		}

		public static AnkenCtxManager Instance
		{
			get { return _instance; }
		}

		/// <summary>
		/// 案件フォルダの案件の情報。申請データ（Shinsei\index.rdf）がなければ null です。
		/// </summary>
		public AnkenCtx LoadAnkenInfoXml(string ankenFolder)
		{
			string shinsei = Path.Combine(ankenFolder, SdsShinseiFolder.SHINSEI_DIRECTORY_NAME);
			// A null return tells callers the folder holds no application data. A folder with only
			// AnkenInfo.xml still counts as having none.
			if (!File.Exists(Path.Combine(shinsei, SdsIndexRDF.INDEX_RDF_FILENAME)))
			{
				return null;
			}
			// TetsudukiId always comes from index.rdf and never from AnkenInfo.xml.
			AnkenCtx ctx = new AnkenCtx { AnkenFolder = ankenFolder, TetsudukiId = SdsShinseiFolder.Open(shinsei).TetsuzukiID };
			string info = Path.Combine(ankenFolder, AnkenInfoFileName);
			if (File.Exists(info))
			{
				XElement root = XElement.Load(info);
				ctx.Kenmei = root.GetStringValue("Kenmei");
				ctx.KanyosyaEx = root.GetStringValue("KanyosyaEx");
				ctx.Toukisyo = root.GetStringValue("Toukisyo");
				ctx.ToukisyoCode = root.GetStringValue("ToukisyoCode");
				ctx.ShinseiBi = root.GetStringValue("ShinseiBi");
				ctx.Nofusya = root.GetStringValue("Nofusya");
				ctx.NofuGaku = root.GetStringValue("NofuGaku");
				// False is passed as the default for each flag.
				ctx.NoSign = root.GetBoolValue("NoSign", false);
				ctx.Correct = root.GetBoolValue("Correct", false);
				ctx.Withdraw = root.GetBoolValue("Withdraw", false);
			}
			return ctx;
		}

		/// <summary>
		/// 案件の情報を案件フォルダの AnkenInfo.xml に書きます。
		/// </summary>
		public void SaveAnkenInfoXml(AnkenCtx ctx)
		{
			// Uses the same element names that LoadAnkenInfoXml reads. Bools are written as "true"
			// or "false". AnkenFolder and TetsudukiId are not stored; they come back from the
			// folder path and index.rdf on load.
			new XElement("AnkenInfo",
				new XElement("Kenmei", ctx.Kenmei ?? string.Empty),
				new XElement("KanyosyaEx", ctx.KanyosyaEx ?? string.Empty),
				new XElement("Toukisyo", ctx.Toukisyo ?? string.Empty),
				new XElement("ToukisyoCode", ctx.ToukisyoCode ?? string.Empty),
				new XElement("ShinseiBi", ctx.ShinseiBi ?? string.Empty),
				new XElement("Nofusya", ctx.Nofusya ?? string.Empty),
				new XElement("NofuGaku", ctx.NofuGaku ?? string.Empty),
				new XElement("NoSign", ctx.NoSign),
				new XElement("Correct", ctx.Correct),
				new XElement("Withdraw", ctx.Withdraw)).Save(Path.Combine(ctx.AnkenFolder, AnkenInfoFileName));
		}
	}
}
