// Stand-in for the PKI middleware's key safe (電子金庫: Legal.LibComWrapper.PKI.PkiKeySafeMgr, PkiKeySafe,
// PkiKeySafeFolder, PkiEnumDataToken, PkiDataToken, PkiFileType). The real safe is a file of the middleware; this one
// is a file of its own format that does the work for real: its folders and data tokens are kept as XML, encrypted
// with AES-256 (CBC) under a key derived from the safe's password (PBKDF2), and authenticated with HMAC-SHA256, so a
// wrong password fails to open it. Every change is written to the file at once.
using System;
using System.IO;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace Legal.LibComWrapper.PKI
{
    /// <summary>
    /// データトークンの種類
    /// </summary>
    public enum PkiFileType : uint
    {
        /// <summary>メモ（名前と文字列）</summary>
        DTO_MEMO = 1,
        /// <summary>ファイル</summary>
        DTO_FILE = 2,
    }

    /// <summary>
    /// 電子金庫の管理
    /// </summary>
    public class PkiKeySafeMgr : IDisposable
    {
        /// <summary>
        /// 呼ぶたびに新しい管理オブジェクトを返す（呼び出し側は using で破棄する）
        /// </summary>
        public static PkiKeySafeMgr Instance
        {
            get { return new PkiKeySafeMgr(); }
        }

        /// <summary>
        /// 電子金庫を開く。create が true なら空の金庫を作ってファイルに書く（既存のファイルは置き換える）。
        /// false ならファイルを開き、パスワードか利用者名が違えば CryptographicException。
        /// </summary>
        public PkiKeySafe openKeySafeEz(bool create, string safeFile, string user, string password, IntPtr hParentWnd)
        {
            if (create)
            {
                return PkiKeySafe.Create(safeFile, user, password);
            }
            return PkiKeySafe.Open(safeFile, user, password);
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// 電子金庫（暗号化されたファイル）
    /// </summary>
    public class PkiKeySafe : IDisposable
    {
        private static readonly byte[] Magic = Encoding.ASCII.GetBytes("LKSAFE01");
        private const int SaltSize = 16;
        private const int IvSize = 16;
        private const int MacSize = 32;
        private const int Iterations = 10000;

        private string _file;
        private byte[] _salt;
        private byte[] _encKey;
        private byte[] _macKey;
        private XmlDocument _doc;

        private PkiKeySafe(string file, byte[] salt, string password)
        {
            _file = file;
            _salt = salt;
            using (var kdf = new Rfc2898DeriveBytes(password ?? string.Empty, salt, Iterations))
            {
                _encKey = kdf.GetBytes(32);
                _macKey = kdf.GetBytes(32);
            }
        }

        internal static PkiKeySafe Create(string file, string user, string password)
        {
            byte[] salt = new byte[SaltSize];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(salt);
            }
            var safe = new PkiKeySafe(file, salt, password);
            safe._doc = new XmlDocument();
            XmlElement root = safe._doc.CreateElement("KeySafe");
            root.SetAttribute("User", user ?? string.Empty);
            safe._doc.AppendChild(root);
            string dir = Path.GetDirectoryName(Path.GetFullPath(file));
            Directory.CreateDirectory(dir);
            safe.Save();
            return safe;
        }

        internal static PkiKeySafe Open(string file, string user, string password)
        {
            byte[] all = File.ReadAllBytes(file);
            int head = Magic.Length + SaltSize + IvSize;
            if (all.Length < head + MacSize || !Same(all, 0, Magic, Magic.Length))
            {
                throw new CryptographicException("電子金庫のファイルではありません: " + file);
            }
            byte[] salt = new byte[SaltSize];
            Buffer.BlockCopy(all, Magic.Length, salt, 0, SaltSize);
            var safe = new PkiKeySafe(file, salt, password);

            byte[] mac;
            using (var hmac = new HMACSHA256(safe._macKey))
            {
                mac = hmac.ComputeHash(all, 0, all.Length - MacSize);
            }
            byte[] stored = new byte[MacSize];
            Buffer.BlockCopy(all, all.Length - MacSize, stored, 0, MacSize);
            if (!Same(stored, 0, mac, MacSize))
            {
                throw new CryptographicException("電子金庫のパスワードが違います");
            }

            byte[] iv = new byte[IvSize];
            Buffer.BlockCopy(all, Magic.Length + SaltSize, iv, 0, IvSize);
            byte[] plain;
            using (var aes = Aes.Create())
            using (var dec = aes.CreateDecryptor(safe._encKey, iv))
            {
                plain = dec.TransformFinalBlock(all, head, all.Length - head - MacSize);
            }
            safe._doc = new XmlDocument();
            using (var ms = new MemoryStream(plain))
            {
                safe._doc.Load(ms);
            }
            if (!string.Equals(safe._doc.DocumentElement.GetAttribute("User"), user ?? string.Empty))
            {
                throw new CryptographicException("電子金庫の利用者名が違います");
            }
            return safe;
        }

        private static bool Same(byte[] a, int offset, byte[] b, int count)
        {
            int diff = 0;
            for (int i = 0; i < count; i++)
            {
                diff |= a[offset + i] ^ b[i];
            }
            return diff == 0;
        }

        /// <summary>
        /// 内容を暗号化してファイルに書く（IVは毎回新しくする）
        /// </summary>
        internal void Save()
        {
            byte[] plain;
            using (var ms = new MemoryStream())
            {
                _doc.Save(ms);
                plain = ms.ToArray();
            }
            using (var aes = Aes.Create())
            {
                aes.GenerateIV();
                byte[] cipher;
                using (var enc = aes.CreateEncryptor(_encKey, aes.IV))
                {
                    cipher = enc.TransformFinalBlock(plain, 0, plain.Length);
                }
                using (var ms = new MemoryStream())
                {
                    ms.Write(Magic, 0, Magic.Length);
                    ms.Write(_salt, 0, _salt.Length);
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    ms.Write(cipher, 0, cipher.Length);
                    using (var hmac = new HMACSHA256(_macKey))
                    {
                        byte[] mac = hmac.ComputeHash(ms.ToArray());
                        ms.Write(mac, 0, mac.Length);
                    }
                    File.WriteAllBytes(_file, ms.ToArray());
                }
            }
        }

        /// <summary>
        /// 名前でフォルダを探す。無ければ null。
        /// </summary>
        public PkiKeySafeFolder findKeySafeFolderByName(string name)
        {
            foreach (XmlElement f in _doc.DocumentElement.ChildNodes)
            {
                if (f.GetAttribute("Name") == name)
                {
                    return new PkiKeySafeFolder(this, f);
                }
            }
            return null;
        }

        /// <summary>
        /// フォルダを開く。無ければ作る。
        /// </summary>
        public PkiKeySafeFolder openKeySafeFolder(string name)
        {
            PkiKeySafeFolder found = findKeySafeFolderByName(name);
            if (found != null)
            {
                return found;
            }
            XmlElement f = _doc.CreateElement("Folder");
            f.SetAttribute("Name", name);
            _doc.DocumentElement.AppendChild(f);
            Save();
            return new PkiKeySafeFolder(this, f);
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// 電子金庫のフォルダ
    /// </summary>
    public class PkiKeySafeFolder : IDisposable
    {
        private PkiKeySafe _safe;
        private XmlElement _folder;

        internal PkiKeySafeFolder(PkiKeySafe safe, XmlElement folder)
        {
            _safe = safe;
            _folder = folder;
        }

        /// <summary>
        /// データトークンの列挙（この時点の並び）
        /// </summary>
        public PkiEnumDataToken getEnumDataToken()
        {
            var tokens = new List<XmlElement>();
            foreach (XmlElement t in _folder.ChildNodes)
            {
                tokens.Add(t);
            }
            return new PkiEnumDataToken(_safe, tokens);
        }

        /// <summary>
        /// ファイルの内容を加える。Title はファイル名（拡張子なし）、Ext は拡張子（ドットなし）。
        /// </summary>
        public void addFileDataToken(string filePath, IntPtr hParentWnd)
        {
            string ext = Path.GetExtension(filePath);
            AddToken(PkiFileType.DTO_FILE, Path.GetFileNameWithoutExtension(filePath),
                ext.StartsWith(".") ? ext.Substring(1) : ext, File.ReadAllBytes(filePath));
        }

        /// <summary>
        /// メモ（Title と文字列）を加える
        /// </summary>
        public void addMemoDataToken(string title, string memo, IntPtr hParentWnd)
        {
            AddToken(PkiFileType.DTO_MEMO, title, string.Empty, new UTF8Encoding(false).GetBytes(memo ?? string.Empty));
        }

        private void AddToken(PkiFileType type, string title, string ext, byte[] data)
        {
            XmlElement t = _folder.OwnerDocument.CreateElement("Token");
            t.SetAttribute("Type", ((uint)type).ToString());
            t.SetAttribute("Title", title);
            t.SetAttribute("Ext", ext);
            t.InnerText = Convert.ToBase64String(data);
            _folder.AppendChild(t);
            _safe.Save();
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// データトークンの列挙子
    /// </summary>
    public class PkiEnumDataToken : IDisposable
    {
        private PkiKeySafe _safe;
        private List<XmlElement> _tokens;
        private int _index;

        internal PkiEnumDataToken(PkiKeySafe safe, List<XmlElement> tokens)
        {
            _safe = safe;
            _tokens = tokens;
        }

        public bool isEndData()
        {
            return _index >= _tokens.Count;
        }

        public void nextData()
        {
            _index++;
        }

        /// <summary>
        /// 現在のトークンの名前付き文字列（Title、Ext）。無ければ空文字列。
        /// </summary>
        public string getNVStr(string name)
        {
            return _tokens[_index].GetAttribute(name);
        }

        public PkiDataToken getData()
        {
            return new PkiDataToken(_safe, _tokens[_index]);
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// データトークン（メモまたはファイル）
    /// </summary>
    public class PkiDataToken : IDisposable
    {
        private PkiKeySafe _safe;
        private XmlElement _token;

        internal PkiDataToken(PkiKeySafe safe, XmlElement token)
        {
            _safe = safe;
            _token = token;
        }

        /// <summary>
        /// 種類（PkiFileType の値）
        /// </summary>
        public uint getDataTokenType()
        {
            return uint.Parse(_token.GetAttribute("Type"));
        }

        /// <summary>
        /// 内容のバイト列（メモはUTF-8）
        /// </summary>
        public byte[] exportTo()
        {
            return Convert.FromBase64String(_token.InnerText);
        }

        /// <summary>
        /// 金庫から削除する
        /// </summary>
        public void destroy()
        {
            _token.ParentNode.RemoveChild(_token);
            _safe.Save();
        }

        public void Dispose()
        {
        }
    }
}
