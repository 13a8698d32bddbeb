/*
 * Holds a set of option values and a table of per-code on/off flags, filled with defaults by the
 * constructor and stored as XML at the path given by G2ConnectionPath. Load first resets the table
 * to a fresh default table, then replaces or adds entries from the file and reads each setting,
 * falling back to the constructor's defaults for missing elements. Save writes every table entry
 * and every setting in the same element names that Load reads. The Shortcut and WithApp pair is
 * mapped to one of three shared ExecMode presets through ExecuteSetting.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using Legal.Util.LXml;
using Legal.G2Bridge.G2ENV;
using Legal.Util.IO;


namespace Legal.G2Bridge.Tokinet.DataModel.Mihariban
{
    /// <summary>
    /// 見張り番オプション設定
    /// </summary>
    public class MiharibanOption
    {

        /// <summary>
        /// The defaults here match the fallbacks used in LoadFromTextReader, so an empty settings
        /// element gives the same values as a new instance. The table gets seventeen codes.
        /// </summary>
        public MiharibanOption()
        {
            this.ClientOnly = true;
            CommunicateTime = "01:00";
            SonotaCommunicateTime = "01:00";
            Interval = "01:00";
            WebCheck = true;
            // With AppID "MAMORU" both flags are false, which matches ExecModeNon. Otherwise
            // Shortcut is true and WithApp is false, which matches none of the three presets, so
            // the first read of ExecuteSetting switches the pair to ExecModeWin.
            if (LglTopicsService.Instance.AppID == "MAMORU")
            {
                this.Shortcut = false;
                this.WithApp = false;
            }
            else
            {
                this.Shortcut = true;
                this.WithApp = false;
            }
            WhatsNew = true;
            // The dictionary must exist before the SetDefaultSyorijokyo calls below, which write
            // into it.
            this._syoriJokyos = new Dictionary<string, SyorijokyoOptionItem>();

            // Each call stores the code under its decimal string. For example, (21, true) stores
            // key "21" with Value true, so CheckSyoriJokyo(21) returns true until a loaded file
            // says otherwise.
            SetDefaultSyorijokyo(20, false);
            SetDefaultSyorijokyo(21, true);
            SetDefaultSyorijokyo(22, false);
            SetDefaultSyorijokyo(23, false);

            SetDefaultSyorijokyo(30, true);
            SetDefaultSyorijokyo(31, false);
            SetDefaultSyorijokyo(32, false);
            SetDefaultSyorijokyo(33, false);

            SetDefaultSyorijokyo(40, true);
            SetDefaultSyorijokyo(41, false);
            SetDefaultSyorijokyo(42, false);

            SetDefaultSyorijokyo(49, true);

            SetDefaultSyorijokyo(50, true);
            SetDefaultSyorijokyo(51, true);
            SetDefaultSyorijokyo(52, true);
            SetDefaultSyorijokyo(53, true);
            SetDefaultSyorijokyo(54, true);

        }

        /// <summary>
        /// クライアントオンリー
        /// </summary>
        public bool ClientOnly { get; set; }

        /// <summary>
        /// 通信間隔
        /// </summary>
        public string CommunicateTime { get; set; }

        public string SonotaCommunicateTime { get; set; }

        /// <summary>
        /// 通信間隔
        /// </summary>
        public string Interval { get; set; }

        /// <summary>
        /// ウェブでチェック
        /// </summary>
        public bool WebCheck { get; set; }

        /// <summary>
        /// ショートカットを使用する
        /// </summary>
        public bool Shortcut { get; set; }

        public bool WithApp { get; set; }

        public bool WhatsNew { get; set; }

        private List<ExecMode> _execModes;
        /// <summary>
        /// Built on first read and cached per instance. The order Win, App, Non is the order in
        /// which ExecuteSetting searches.
        /// </summary>
        public List<ExecMode> ExecModes
        {
            get
            {
                if (this._execModes == null)
                {
                    this._execModes = new List<ExecMode>
                    {
                        ExecModeWin, ExecModeApp, ExecModeNon
                    };
                }
                return this._execModes;
            }
        }

        /// <summary>
        /// The getter returns the first preset whose Shortcut and WithApp both equal this object's
        /// flags. When none match, for example Shortcut true with WithApp false, it assigns
        /// ExecModeWin through the setter, so a read can change WithApp to true. The setter copies
        /// the two flags and keeps no reference to the preset.
        /// </summary>
        public ExecMode ExecuteSetting
        {
            get
            {
                foreach (var item in this.ExecModes)
                {
                    if (item.Shortcut == this.Shortcut &&
                        item.WithApp == this.WithApp)
                    {
                        return item;
                    }
                }

                this.ExecuteSetting = ExecModeWin;
                return ExecModeWin;
            }
            set
            {
                this.Shortcut = value.Shortcut;
                this.WithApp = value.WithApp;
            }
        }




        /// <summary>
        /// The presets are static, so every instance and every ExecModes list share them. Each is
        /// created on first access.
        /// </summary>
        private static ExecMode _execModeWin = null;
        public static ExecMode ExecModeWin
        {
            get
            {
                if (_execModeWin == null)
                {
                    _execModeWin = new ExecMode
                    {
                        Title = "Windows起動時に見張り番を起動する",
                        Shortcut = true,
                        WithApp = true
                    };
                }
                return _execModeWin;
            }
        }
        private static ExecMode _execModeApp = null;
        public static ExecMode ExecModeApp
        {
            get
            {
                if (_execModeApp == null)
                {
                    // The title reads AppName only when it is first built and keeps that text
                    // afterwards.
                    _execModeApp = new ExecMode
                    {
                        Title = LglTopicsService.Instance.AppName + "起動時に見張り番を起動する",
                        Shortcut = false,
                        WithApp = true
                    };
                }
                return _execModeApp;
            }
        }
        private static ExecMode _execModeNon = null;
        public static ExecMode ExecModeNon
        {
            get
            {
                if (_execModeNon == null)
                {
                    _execModeNon = new ExecMode
                    {
                        Title = "見張り番を使用しない",
                        Shortcut = false,
                        WithApp = false
                    };
                }
                return _execModeNon;
            }
        }
        #region　処理状況

        /// <summary>
        /// Keys are strings. Defaults are keyed by the code's decimal form, but loaded entries are
        /// keyed by their Name element, so a file entry whose Name differs from its Code's string
        /// adds a new key instead of replacing a default.
        /// </summary>
        private Dictionary<string, SyorijokyoOptionItem> _syoriJokyos = null;

        /// <summary>
        /// Returns a new array on each read, in dictionary order. The items are the table's own
        /// objects, so setting Value on one of them changes the table.
        /// </summary>
        public SyorijokyoOptionItem[] SyoriJokyos
        {
            get
            {
                return this._syoriJokyos.Values.ToArray();
            }
        }

        /// <summary>
        /// Returns false for a code that is not in the table, and otherwise returns the stored
        /// flag. The lookup uses code.ToString(), so it finds only entries whose key is that exact
        /// string.
        /// </summary>
        public bool CheckSyoriJokyo(int code)
        {
            return (this._syoriJokyos.ContainsKey(code.ToString()) &&
                this._syoriJokyos[code.ToString()].Value);
        }

        /// <summary>
        /// Overwrites any entry already stored under the same key.
        /// </summary>
        private void SetDefaultSyorijokyo(int code, bool value)
        {
            string name = code.ToString();
            this._syoriJokyos[name] =
                new SyorijokyoOptionItem { Name = name, Code = code, Value = value };
        }




        #endregion





        /// <summary>
        /// Does nothing when the file is missing, so every value keeps what it had before.
        /// </summary>
        public void Load()
        {
            string fileName = G2ConnectionPath.MiharibanLocalSetttingFilePath;
            this.Load(fileName);
        }
        private void Load(string fileName)
        {
            if (File.Exists(fileName))
            {
                // The stream is closed when the StreamReader in Load(Stream) is disposed.
                this.Load(IOUtils.GetInputStream(fileName));
            }
        }
        private void Load(Stream stream)
        {
            //StreamReader読み込み
            using (StreamReader outputReader = new StreamReader(stream))
            {
                LoadFromTextReader(outputReader);
            }
        }
        private void LoadFromTextReader(TextReader textreader)
        {
            try
            {
                // The table is reset to the defaults before parsing. If ShoriJokyos is missing, the
                // exception ends the load with the default table, so CheckSyoriJokyo returns the
                // default for every code. The settings below also keep their previous values,
                // because they are read after the table.
                this._syoriJokyos = new MiharibanOption()._syoriJokyos;

                XDocument doc = XDocument.Load(textreader);
                if (doc.Root == null) return;

                XElement elSyorijokyos = doc.Root.Element("ShoriJokyos");
                foreach (var el in elSyorijokyos.Elements("ShoriJokyo"))
                {
                    // A missing Code element gives 0, and a missing Value element gives true.
                    var item = new SyorijokyoOptionItem
                    {
                        Name = el.GetStringValue("Name"),
                        Code = el.GetInt32Value("Code", 0),
                        Value = el.GetBoolValue("Value", true),
                    };
                    // Replaces a default with the same key, or adds the entry under its Name.
                    this._syoriJokyos[item.Name] = item;
                }

                this.ClientOnly = doc.Root.GetBoolValue("ClientOnly", true);
                this.WebCheck = doc.Root.GetBoolValue("WebCheck", true);
                this.CommunicateTime = doc.Root.GetStringValue("CommunicateTime", "01:00");
                this.SonotaCommunicateTime = doc.Root.GetStringValue("SonotaCommunicateTime", "01:00");
                this.Interval = doc.Root.GetStringValue("Interval", "01:00");
                // The Shortcut and WithApp fallbacks follow the same AppID split as the
                // constructor.
                if (LglTopicsService.Instance.AppID == "MAMORU")
                {
                    this.Shortcut = doc.Root.GetBoolValue("Shortcut", false);
                    this.WithApp = doc.Root.GetBoolValue("WithApp", false);
                }
                else
                {
                    this.Shortcut = doc.Root.GetBoolValue("Shortcut", true);
                    this.WithApp = doc.Root.GetBoolValue("WithApp", false);
                }
                this.WhatsNew = doc.Root.GetBoolValue("WhatsNew", true);
            }
            catch
            {
                //Do nothing.
            }
        }

        public void Save()
        {
            this.Save(G2ConnectionPath.MiharibanLocalSetttingFilePath);
        }

        public void Save(string fileName)
        {
            // The stream opened here is disposed by the using block in Save(Stream).
            this.Save(IOUtils.GetOutputStream(fileName));
        }
        public void Save(Stream stream)
        {
            //StreamWriter書き込み
            using (TextWriter outputWriter = new StreamWriter(stream))
            {
                SaveToStreamImpl(outputWriter);
            }
        }
        /// <summary>
        /// Load reads only the children of the root, so the root name "MiharibanOption" is not
        /// checked when the file is read back. Booleans are written through XElement, which gives
        /// "true" or "false".
        /// </summary>
        private void SaveToStreamImpl(TextWriter outputWriter)
        {
            XElement src = new XElement
            ("MiharibanOption",

                new XElement
                ("ShoriJokyos"
                 , this._syoriJokyos.Values.Select(rep => new XElement
                 ("ShoriJokyo"
                    , new XElement("Name", rep.Name)
                    , new XElement("Code", rep.Code)
                    , new XElement("Value", rep.Value)
                  ))
                ),

                new XElement("ClientOnly", this.ClientOnly),
                new XElement("WebCheck", this.WebCheck),
                new XElement("CommunicateTime", this.CommunicateTime),
                new XElement("SonotaCommunicateTime", this.SonotaCommunicateTime),
                new XElement("Interval", this.Interval),
                new XElement("Shortcut", this.Shortcut),
                new XElement("WithApp", this.WithApp),
                new XElement("WhatsNew", this.WhatsNew)
            );

            src.Save(outputWriter);
        }
    }

    /// <summary>
    /// One row of the flag table. Code is the number, Name is the key under which the entry is
    /// stored, and Value is the flag that CheckSyoriJokyo returns.
    /// </summary>
    public class SyorijokyoOptionItem
    {
        public string Name { get; set; }
        public int Code { get; set; }
        public bool Value { get; set; }
    }
    /// <summary>
    /// A preset of the two flags with a display title. ExecuteSetting matches presets by flag
    /// values, not by reference.
    /// </summary>
    public class ExecMode
    {
        public string Title { get; set; }
        public bool Shortcut { get; set; }
        public bool WithApp { get; set; }
    }
}
