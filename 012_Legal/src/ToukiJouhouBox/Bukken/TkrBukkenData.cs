/*
 * Reads a property register XML file into a title part plus two lists of rank entries, one for the
 * kouku section and one for the otsuku section. LoadBukkenXml reads the root element, and each
 * section's nodes go through TkrToukiRireki.ReadList. ReadList builds TkrToukiEntity objects with
 * TkrToukiEntity.Read, and Read calls ReadList again for the nested fuki/rireki nodes, so appended
 * entries form a tree of the same shape. The Text helper supplies a default wherever an element is
 * missing.
 */
using System.Collections.Generic;
using System.Xml;

namespace Legal.ToukiJouhouBox.Bukken
{
    /// <summary>
    /// 物件ファイル（セッションの Bukken\*.xml）の登記記録：表題部と、甲区・乙区の登記の履歴。
    /// <code>
    /// bukken
    ///   key/{type, syozai, bango, hdobango}            物件の照合キー
    ///   hyoudaibu/{syozai, chiban}                      表題部（なければ key の所在・番号）
    ///   kouku/rireki*, otsuku/rireki*                   甲区・乙区の順位ごとの履歴
    ///     rireki[@juni]/{hon, kari}                     順位番号と本登記・仮登記
    ///       hon|kari/{mokuteki, uketukedate, uketukebango, kenrisya*, fuki/rireki*}
    /// </code>
    /// </summary>
    public class TkrBukkenData
    {
        /// <summary>
        /// Starts with an empty title part and empty lists, so the properties can be used before
        /// LoadBukkenXml runs.
        /// </summary>
        public TkrBukkenData()
        {
            _hyoudaibu = new TkrHyoudaibu();
            _kouku = new List<TkrToukiRireki>();
            _otsuku = new List<TkrToukiRireki>();
        }

        /// <summary>
        /// 物件ファイルを読み込みます（読めないときは例外）。
        /// </summary>
        public void LoadBukkenXml(string path)
        {
            XmlDocument doc = new XmlDocument();
            // With XmlResolver set to null, Load does not fetch external resources such as a DTD
            // that the file refers to.
            doc.XmlResolver = null;
            doc.Load(path);
            // Matches only a root element named bukken; a file with any other root raises
            // XmlException.
            XmlNode root = doc.SelectSingleNode("bukken");
            if (root == null)
            {
                throw new XmlException("bukken がありません: " + path);
            }

            // A new title part is built so that no values from an earlier load remain.
            _hyoudaibu = new TkrHyoudaibu();
            // Each field falls back to the key element when hyoudaibu lacks it, and to empty when
            // both are missing. For example, with no hyoudaibu/chiban and key/bango of 12-3,
            // Chiban becomes 12-3.
            _hyoudaibu.Syozai = TkrToukiRireki.Text(root, "hyoudaibu/syozai", TkrToukiRireki.Text(root, "key/syozai", string.Empty));
            _hyoudaibu.Chiban = TkrToukiRireki.Text(root, "hyoudaibu/chiban", TkrToukiRireki.Text(root, "key/bango", string.Empty));
            // The lists are replaced rather than appended to, so loading twice does not pile up
            // entries; with no rireki nodes they are empty.
            _kouku = TkrToukiRireki.ReadList(root.SelectNodes("kouku/rireki"));
            _otsuku = TkrToukiRireki.ReadList(root.SelectNodes("otsuku/rireki"));
        }

        /// <summary>
        /// 表題部
        /// </summary>
        public TkrHyoudaibu Hyoudaibu { get { return _hyoudaibu; } }
        private TkrHyoudaibu _hyoudaibu;

        /// <summary>
        /// 甲区（所有権）の履歴
        /// </summary>
        public IEnumerable<TkrToukiRireki> Kouku { get { return _kouku; } }
        private List<TkrToukiRireki> _kouku;

        /// <summary>
        /// 乙区（所有権以外）の履歴
        /// </summary>
        public IEnumerable<TkrToukiRireki> Otsuku { get { return _otsuku; } }
        private List<TkrToukiRireki> _otsuku;
    }

    /// <summary>
    /// 表題部の所在と地番（家屋番号）
    /// </summary>
    public class TkrHyoudaibu
    {
        public string Syozai { get; set; }
        public string Chiban { get; set; }
    }

    /// <summary>
    /// 順位番号ひとつの登記の履歴（本登記と仮登記）
    /// </summary>
    public class TkrToukiRireki
    {
        public string JuniBangou { get; set; }
        public TkrToukiEntity HonTouki { get; set; }
        public TkrToukiEntity KariTouki { get; set; }

        /// <summary>
        /// Builds one entry per node, in document order. A node without a juni attribute gets an
        /// empty JuniBangou, and a missing hon or kari child leaves that entity null.
        /// </summary>
        internal static List<TkrToukiRireki> ReadList(XmlNodeList nodes)
        {
            List<TkrToukiRireki> list = new List<TkrToukiRireki>();
            foreach (XmlNode node in nodes)
            {
                TkrToukiRireki rireki = new TkrToukiRireki();
                XmlAttribute juni = node.Attributes["juni"];
                rireki.JuniBangou = (juni == null) ? string.Empty : juni.Value;
                rireki.HonTouki = TkrToukiEntity.Read(node.SelectSingleNode("hon"));
                rireki.KariTouki = TkrToukiEntity.Read(node.SelectSingleNode("kari"));
                list.Add(rireki);
            }
            return list;
        }

        /// <summary>
        /// Returns the InnerText of the first node that matches xpath relative to node, or
        /// defaultValue when nothing matches. An element that is present but empty gives an empty
        /// string, not the default.
        /// </summary>
        internal static string Text(XmlNode node, string xpath, string defaultValue)
        {
            XmlNode found = node.SelectSingleNode(xpath);
            return (found == null) ? defaultValue : found.InnerText;
        }
    }

    /// <summary>
    /// 登記一件（目的、受付年月日・受付番号、権利者、付記登記）
    /// </summary>
    public class TkrToukiEntity
    {
        public string Mokuteki { get; set; }
        public string UketukeNengappi { get; set; }
        public string UketukeBangou { get; set; }
        public List<string> Kenrisya { get; set; }
        public IEnumerable<TkrToukiRireki> FukiList { get; set; }

        /// <summary>
        /// Returns null for a missing node, so callers must check HonTouki and KariTouki before
        /// using them.
        /// </summary>
        internal static TkrToukiEntity Read(XmlNode node)
        {
            if (node == null)
            {
                return null;
            }
            TkrToukiEntity entity = new TkrToukiEntity();
            entity.Mokuteki = TkrToukiRireki.Text(node, "mokuteki", string.Empty);
            entity.UketukeNengappi = TkrToukiRireki.Text(node, "uketukedate", string.Empty);
            entity.UketukeBangou = TkrToukiRireki.Text(node, "uketukebango", string.Empty);
            // Kenrisya is always a new list that keeps document order, and it is empty when there
            // are no kenrisya children.
            entity.Kenrisya = new List<string>();
            foreach (XmlNode k in node.SelectNodes("kenrisya"))
            {
                entity.Kenrisya.Add(k.InnerText);
            }
            entity.FukiList = TkrToukiRireki.ReadList(node.SelectNodes("fuki/rireki"));
            return entity;
        }
    }
}
