/*
 * Carries TotatsuNichiji and UketsukeKekka through XML alongside the ShinseiAnkenTraceItem fields.
 * TotatsuTsuchi is held as raw bytes in memory only, and the XML methods neither read nor write
 * it. SaveTotatsuTsuchiFileTo writes those bytes to disk, first moving any existing file at the
 * target path to the first free numbered backup name.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Legal.Util.LXml;
using System.IO;
using System;

namespace Legal.FENROBEX.Tokinet.DataModel
{
    public class ShinseiAnkenTotatsuJoho : ShinseiAnkenTraceItem
    {
        public DateTime? TotatsuNichiji { get; set; }
        public byte[] TotatsuTsuchi { get; set; }
        public int UketsukeKekka { get; set; }

        public override void SetXElementValues(XElement src)
        {
            base.SetXElementValues(src);
            TotatsuNichiji = src.GetNullableDateTimeValue("TotatsuNichiji");
            // The explicit int conversion throws when UketsukeKekka is missing or not an integer.
            UketsukeKekka = (int)src.Element("UketsukeKekka");
        }

        public override object[] GetXElementValues()
        {
            var lst = new List<object>(
                base.GetXElementValues());
            lst.Add(new XElement("TotatsuNichiji", TotatsuNichiji));
            lst.Add(new XElement("UketsukeKekka", UketsukeKekka));
            return lst.ToArray();
        }

        /// <summary>
        /// 到達通知（TotatsuTsuchi）を持っているかどうか。
        /// </summary>
        public bool HasTotatsuTsuchiOnMemory
        {
            get
            {
                // An empty array counts as absent, the same as null.
                if (this.TotatsuTsuchi == null || this.TotatsuTsuchi.Length < 1)
                {
                    return false;
                }
                return true;
            }
        }

        public void SaveTotatsuTsuchiFileTo(string fpath)
        {
            // The method throws before touching the disk, so no existing file is renamed when
            // there is nothing to write.
            if (!this.HasTotatsuTsuchiOnMemory)
            {
                throw new Exception("到達通知ファイル内容が設定されていません");
            }
            if (File.Exists(fpath))
            {
                //既に同名のファイルが存在する場合、backの連番にリネームする。
                string newName = string.Empty;
                // Tries the suffixes _bk1, _bk2 and so on. For example, with report.pdf and
                // report.pdf_bk1 both present, the old file becomes report.pdf_bk2. The loop ends
                // only once a free name is found.
                for (int i = 1; true; i++)
                {
                    string tmpNewName = fpath + "_bk" + i.ToString();
                    if (!File.Exists(tmpNewName))
                    {
                        newName = tmpNewName;
                        break;
                    }
                }
                try
                {
                    // Any failure to rename is swallowed, and the write below still goes ahead,
                    // replacing the existing file's contents.
                    File.Move(fpath, newName);
                }
                catch { }
            }
            File.WriteAllBytes(fpath, TotatsuTsuchi);
        }
    }
}
