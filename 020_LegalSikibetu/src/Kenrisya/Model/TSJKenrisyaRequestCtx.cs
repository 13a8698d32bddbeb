/*
 * Runs one request for a Kenrisya within a session folder. Load reads the access ID, address and
 * name from SikibetuSession.xml, and Validate checks the address and name. Exec writes two
 * attachment XML files into ExtSyorui and records them in the same session file, and SetKinkoInfo
 * passes the key pair and identity to KinkoUtil. Load must come first, since it creates _Todokede
 * and _TokuteiFile and sets the paths the other steps use. KenrisyaJuusyo and KenrisyaSimei are
 * public fields and may change between Load and Exec. Exec does not call Validate itself.
 */
using System;

using System.Xml;
using System.Windows;

using Legal.Sikibetu.Util.Private;
using Legal.Sikibetu.KeyPair;
using Legal.Sikibetu.Teikyou.Model;

using System.IO;

using Legal.FENROBEX.Tokinet.DataModel;

using Moj.Tokinet.Common.TokiShikibetsuJoho;

namespace Legal.Sikibetu.Kenrisya.Model
{
    public class TSJKenrisyaRequestCtx
    {
        /// <summary>
        /// Replaces both data objects on each call, so a key pair or file state from an earlier
        /// load is dropped. If the session file is missing or unreadable, the access ID, address
        /// and name keep their previous values.
        /// </summary>
        public void Load(string sessionpath)
        {
            _Todokede = new TSJTodokedeData();
            _TokuteiFile = new TSJTokuteiFileData();

            WorkPath = sessionpath;
            // Exec places both attachment files directly under this subfolder of the session path.
            _ExtPath = Path.Combine(sessionpath, "ExtSyorui");
            LoadSessionData(Path.Combine(WorkPath, "SikibetuSession.xml"));
        }

        private void LoadSessionData(string filepath)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                doc.Load(filepath);
            }
            catch
            {
                // Any load failure becomes a null document, so the method returns quietly instead
                // of throwing.
                doc = null;
            }
            if (doc == null)
            {
                return;
            }

            // Only the first AccessID element anywhere in the document is used; the loop breaks
            // after one.
            XmlNodeList nl = doc.GetElementsByTagName("AccessID");
            if (nl != null)
            {
                foreach (XmlElement elm in nl)
                {
                    KinkoAccessID = elm.InnerText;
                    break;
                }
            }
            // Address and name come from the direct children Juusyo and Simei of the first
            // Kenrisya element. A missing child gives an empty string rather than null, so
            // Validate's Contains calls still have a string to work on.
            nl = doc.GetElementsByTagName("Kenrisya");
            if (nl != null)
            {
                foreach (XmlElement elm in nl)
                {
                    KenrisyaJuusyo = GetNodeValue(elm, "Juusyo");
                    KenrisyaSimei = GetNodeValue(elm, "Simei");
                    break;
                }
            }
        }
        private string GetNodeValue(XmlNode node, string xpath)
        {
            if (node.SelectSingleNode(xpath) != null)
            {
                return node.SelectSingleNode(xpath).InnerText;
            }
            return string.Empty;
        }

        private string WorkPath = string.Empty;
        private string _ExtPath = string.Empty;

        /// <summary>
        /// Validate checks these and Exec copies them into both data objects.
        /// </summary>
        public string KenrisyaJuusyo = string.Empty;
        public string KenrisyaSimei = string.Empty;

        private TSJTodokedeData _Todokede;
        private TSJTokuteiFileData _TokuteiFile;

        private string _ValidateErrorStr = string.Empty;

        private string KinkoAccessID = string.Empty;
        /// <summary>
        /// Address, name and keys are copied from _Todokede, not from the public fields. Only Exec
        /// copies the public fields into _Todokede, so before Exec they are the empty defaults set
        /// by Load. An exception while filling kpc shows one message and kpc is still passed on. An
        /// exception from creating kpc or from SetKeyPair shows the other message.
        /// </summary>
        public void SetKinkoInfo()
        {
            try
            {
                KeyPairCtx kpc = new KeyPairCtx();
                try
                {
                    kpc.PrivateKey = _Todokede.PrivateKey;
                    kpc.PublicKey = _Todokede.PublicKey;
                    kpc.DocsetID = KinkoAccessID;
                    kpc.SinseisyaJuusyo = _Todokede.KeinrisyaJuusyo;
                    kpc.SinseisyaSimei = _Todokede.KenrisyaSimei;
                }
                catch
                {
                    MessageBox.Show("KeyPairの作成に失敗");
                }
                KinkoUtil.Instance.SetKeyPair(kpc);
           }
            catch
            {
                MessageBox.Show("金庫の処理に失敗しました");
            }
        }

        /// <summary>
        /// Checks one character at a time with CharCheckUtil.CheckShinseishaJusho and stops at the
        /// first whose IsOk is false; an empty string is never rejected.
        /// </summary>
        private bool IsIncludeMojGaiji( string st )
        {
            bool isInclude = false;
            for( int i = 0; i < st.Length; i++ )
            {
                CharCheckResult cr = CharCheckUtil.CheckShinseishaJusho(st.Substring(i, 1), true);
                if (cr.IsOk == false)
                {
                    isInclude = true;
                    break;
                }
            }
            return isInclude;
        }
        /// <summary>
        /// バリデーションチェック
        /// </summary>
        public bool Validate()
        {
            // Clears the last message first so ValidateErrorStr reflects only this call. Checking
            // stops at the first failure, so at most one message is set.
            _ValidateErrorStr = string.Empty;
            // A ■ anywhere, or any character the checker rejects, fails the address.
            if (KenrisyaJuusyo.Contains("■") || IsIncludeMojGaiji(KenrisyaJuusyo))
            {
                _ValidateErrorStr += "住所に使用できない文字が含まれています。";
                return false;
            }
            // The name goes through the same address checker as the address.
            if (KenrisyaSimei.Contains("■") || IsIncludeMojGaiji(KenrisyaSimei))
            {
                _ValidateErrorStr += "氏名に使用できない文字が含まれています。";
                return false;
            }

            return true;
        }

        public string ValidateErrorStr
        {
            get
            {
                return _ValidateErrorStr;
            }
        }
        public string AnnexClaimformFilePath { get; set; }
        public string AnnexRightSpecificFilePath { get; set; }
      
        public void Exec()
        {
            // 添付ファイルの作成
            DateTime dt = DateTime.Now;;
            // Both names use the same dt, so the pair share one yyyyMMddHHmmss stamp from
            // SikibetuUtil.GetGlobalDateTime: claimform_<stamp>.xml and rightspecific_<stamp>.xml.
            string claimformfn = GetClaimformName(SikibetuUtil.GetGlobalDateTime(dt, "yyyyMMddHHmmss"));
            string claimformpath = Path.Combine(_ExtPath, claimformfn);
            string rightspecificfn = GetRightSpecificName(SikibetuUtil.GetGlobalDateTime(dt, "yyyyMMddHHmmss"));
            string rightspecificpath = Path.Combine(_ExtPath, rightspecificfn);


            _Todokede.KeinrisyaJuusyo = KenrisyaJuusyo;
            _Todokede.KenrisyaSimei = KenrisyaSimei;

            _TokuteiFile.KenrisyaJuusyo = KenrisyaJuusyo;
            _TokuteiFile.KenrisyaSimei = KenrisyaSimei;
            // The public key is empty unless it was set on the object returned by GetTodokedeData
            // before Exec, for example by GenerateKeyPair.
            _TokuteiFile.KenrisyaSikibetu = _Todokede.PublicKey;
            
            
            SikibetuUtil.CreateClaimform(_Todokede, claimformpath);

            SikibetuUtil.CreateRightspecific(_TokuteiFile, rightspecificpath);
            
            // The data objects keep only the bare file names, which CreateResultSession writes to
            // the session; the full paths go to the two public properties.
            _Todokede.ExtFile = claimformfn;
            _TokuteiFile.ExtFile = rightspecificfn;
            
            AnnexClaimformFilePath = claimformpath;
            AnnexRightSpecificFilePath = rightspecificpath;
            
            // Must run last, because the session entries are built from the ExtFile and IsCreated
            // values on the data objects.
            CreateResultSession();
        }

        /// <summary>
        /// Rewrites the Result section of the existing session file and saves the file in place.
        /// Any old Result is removed. A new Result is added with State set to 1 and a
        /// ResultCtx/ExtResult holding one ExtFile element per data object whose IsCreated is true.
        /// If the session file does not exist, nothing is written.
        /// </summary>
        private void CreateResultSession()
        {
            string sessionpath = Path.Combine(WorkPath, "SikibetuSession.xml");
            XmlDocument xdoc = new XmlDocument();
            xdoc.XmlResolver = null;
            try
            {
                if (File.Exists(sessionpath))
                {
                    xdoc.Load(sessionpath);
                }
                else
                {
                    return;
                }
            }
            catch
            {
                // 何もしない
            }
            if (xdoc == null)
            {
                return;
            }
            XmlNode rnode = xdoc.SelectSingleNode("SikibetuSession");

            if (rnode.SelectSingleNode("Result") != null)
            {
                rnode.RemoveChild(rnode.SelectSingleNode("Result"));
            }
            XmlNode resnode = rnode.AppendChild(xdoc.CreateElement("Result"));
            SetNodeDataValue(xdoc, resnode, new NVPare { Name = "State", Value = "1" }, null);

            XmlNode resctxnode = resnode.AppendChild(xdoc.CreateElement("ResultCtx"));
            XmlNode extresnode = resctxnode.AppendChild(xdoc.CreateElement("ExtResult"));
            if (_Todokede.IsCreated)
            {
                // VName is the file name and the name run together with no separator:
                // claimform_<stamp>.xml and A give claimform_<stamp>.xmlA.
                string fltitlestr = _Todokede.ExtFile + _Todokede.KenrisyaSimei;
                // bForce is true, so a new ExtFile element is appended even if one exists; this
                // lets both attachments sit side by side under ExtResult.
                SetNodeDataValueImpl(xdoc, extresnode, 
                    new NVPare { Name = "ExtFile", Value = _Todokede.ExtFile }, 
                    new NVPare[] {
                        new NVPare { Name = "Mode", Value = "Append" },
                        new NVPare { Name = "Path", Value = "" },
                        new NVPare { Name = "VName", Value = fltitlestr },
                   }, true);
            }
            if (_TokuteiFile.IsCreated)
            {
                string fltitlestr = _TokuteiFile.ExtFile + _TokuteiFile.KenrisyaSimei;
                SetNodeDataValueImpl(xdoc, extresnode,
                    new NVPare { Name = "ExtFile", Value = _TokuteiFile.ExtFile },
                    new NVPare[] {
                        new NVPare { Name = "Mode", Value = "Append" },
                        new NVPare { Name = "Path", Value = "" },
                        new NVPare { Name = "VName", Value = fltitlestr },
                   }, true);
           }

            xdoc.Save(sessionpath);
        }

        private void SetNodeDataValue(XmlDocument doc, XmlNode node, NVPare nodeinfo, NVPare[] attrsinfo)
        {
            SetNodeDataValueImpl(doc, node, nodeinfo, attrsinfo, false);
        }
        /// <summary>
        /// nodeinfo.Name is a slash-separated path under node, so "A/B" finds or creates A, then B
        /// below it. An empty value only clears the text of an element already at that path and
        /// adds nothing, attributes included. With bForce, earlier segments are reused but the last
        /// is always appended anew.
        /// </summary>
        private void SetNodeDataValueImpl(XmlDocument doc, XmlNode node, NVPare nodeinfo, NVPare[] attrsinfo, bool bForce)
        {
            // Add
            string nodestr = nodeinfo.Name;
            string nodeval = nodeinfo.Value;

            if (string.IsNullOrEmpty(nodeval))
            {
                if (node.SelectSingleNode(nodestr) != null)
                {
                    node.SelectSingleNode(nodestr).InnerText = string.Empty;
                }
                return;
            }
            XmlNode targetnode = null;
            if (bForce || node.SelectSingleNode(nodestr) == null)
            {
                targetnode = node;
                // Takes one segment per pass: for "A/B" the first pass takes A and leaves B, and
                // the second takes B and leaves nothing.
                while (!string.IsNullOrEmpty(nodestr))
                {
                    string nodechildstr = string.Empty;
                    if (nodestr.Contains("/"))
                    {
                        nodechildstr = nodestr.Substring(0, nodestr.IndexOf("/"));
                        nodestr = nodestr.Substring(nodestr.IndexOf("/") + 1);
                    }
                    else
                    {
                        nodechildstr = nodestr;
                        nodestr = string.Empty;
                    }

                    if (!string.IsNullOrEmpty(nodechildstr))
                    {
                        // Only the last segment is forced new; earlier ones fall through to
                        // reuse-or-create, and empty segments from a leading or doubled slash are
                        // skipped.
                        if (bForce && string.IsNullOrEmpty(nodestr))
                        {
                            targetnode = targetnode.AppendChild(doc.CreateElement(nodechildstr));
                        }
                        else if (targetnode.SelectSingleNode(nodechildstr) == null)
                        {
                            targetnode = targetnode.AppendChild(doc.CreateElement(nodechildstr));
                        }
                        else
                        {
                            targetnode = targetnode.SelectSingleNode(nodechildstr);
                        }
                    }
                }
                targetnode.InnerText = nodeval;
            }
            else
            {
                targetnode = node.SelectSingleNode(nodestr);
                targetnode.InnerText = nodeval;
            }
            // Attributes go on the final element. An existing attribute of the same name gets its
            // text replaced, otherwise a new one is appended, so no name appears twice.
            if (targetnode != null && attrsinfo != null)
            {
                // Add
                foreach (NVPare nv in attrsinfo)
                {
                    XmlAttribute att = doc.CreateAttribute(nv.Name);
                    att.InnerText = nv.Value;
                    bool bappend = false;
                    foreach (XmlAttribute cur in targetnode.Attributes)
                    {
                        if (cur.Name == att.Name)
                        {
                            cur.InnerText = att.Value;
                            bappend = true;
                            break;
                        }
                    }
                    if (!bappend)
                    {
                        targetnode.Attributes.Append(att);
                    }
                }
            }
        }

        /// <summary>
        /// 添付フォルダに置く claimform ファイル名を取得
        /// </summary>
        private string GetClaimformName(string dtstr)
        {
            // Falls back to the current time when dtstr is null or empty; the result is always
            // claimform_ plus the stamp plus .xml, and GetRightSpecificName follows the same
            // scheme.
            string val = "claimform_";
            if (string.IsNullOrEmpty(dtstr))
            {
                DateTime dt = DateTime.Now;
                val += SikibetuUtil.GetGlobalDateTime( dt, "yyyyMMddHHmmss");
            }
            else
            {
                val += dtstr;
            }
            val += ".xml";

            return val;
        }

        /// <summary>
        /// 添付フォルダに置く rightspecific ファイル名を取得
        /// </summary>
        private string GetRightSpecificName(string dtstr)
        {
            string val = "rightspecific_";
            if (string.IsNullOrEmpty(dtstr))
            {
                DateTime dt = DateTime.Now;
                val += SikibetuUtil.GetGlobalDateTime(dt, "yyyyMMddHHmmss");
            }
            else
            {
                val += dtstr;
            }
            val += ".xml";

            return val;
        }

        /// <summary>
        /// Returns the live object, so changes made through it, such as GenerateKeyPair, are what
        /// Exec and SetKinkoInfo later use; it is null before Load.
        /// </summary>
        public TSJTodokedeData GetTodokedeData()
        {
            return _Todokede;
        }
        public TSJTokuteiFileData GetTokuteiFileData()
        {
            return _TokuteiFile;
        }

        private struct NVPare
        {
            public string Name;
            public string Value;
        }
    }

    /// <summary>
    /// Holds the keys, identity and attachment state; IsCreated decides whether CreateResultSession
    /// records its ExtFile.
    /// </summary>
    public class TSJTodokedeData
    {
        public bool IsCreated = false;
        public bool IsSigned = false;

        public string KeinrisyaJuusyo = string.Empty;
        public string KenrisyaSimei = string.Empty;
        public string KenrisyaBirthDate = string.Empty;

        public string PublicKey = string.Empty;
        public string PrivateKey = string.Empty;
        public string ExtCreateDate = string.Empty;
        public string SignedDate = string.Empty;
        public string ExtFile = string.Empty;
        public string ModDate = string.Empty;
        public void GenerateKeyPair(string passphrase)
        {
            TokiShikibetsuJohoUtil.KeyPair pair = new TokiShikibetsuJohoUtil.KeyPair();
            pair = TokiShikibetsuJohoUtil.GenerateKeyPair(passphrase);

            PublicKey = pair.publicKey;
            PrivateKey = pair.privateKey;
        }

        /// <summary>
        /// 識別と登記事項等の証明署名のクラスより特定情報通知クラスにデータをセットする
        /// </summary>
        public void DataSetSikibetuTeikyou(ISikibetuKenrisya sk )
        {
            sk.KeinrisyaJuusyo = KeinrisyaJuusyo;
            sk.KenrisyaBirthDate = KenrisyaBirthDate;
            sk.KenrisyaSimei = KenrisyaSimei;
        }
        
    }
}
