/*
 * Keeps two in-memory lists. TSJKenrisyaCollection holds TSJKenrisyaData entries identified only
 * by their trimmed Simei; Init builds it from a comma-separated string and GetSummaryStr joins it
 * back into one. TSJTeikyouDataCollection wraps a list of TSJTeikyouData. Each GetList returns the
 * live list, so a caller's changes show up in the collection.
 */
using System;
using System.Collections.Generic;


namespace Legal.Sikibetu.Teikyou.Model
{
    public class TSJKenrisyaCollection
    {
        /// <summary>
        /// コレクションデータにEditを設定した状態での文字列からリストを作りだす
        /// </summary>
        public void Init(string collectionstr)
        {
            if (!string.IsNullOrEmpty(collectionstr))
            {
                while (collectionstr.IndexOf(",") > 0)
                {
                    string wk = collectionstr.Substring(0, collectionstr.IndexOf(","));
                    collectionstr = collectionstr.Substring(collectionstr.IndexOf(",") + 1);
                    // Strips leading spaces one at a time; an entry made only of spaces ends up
                    // empty and is added as an empty name.
                    while (wk.Length > 0 && wk.Substring(0, 1) == " ")
                    {
                        wk = wk.Substring(1);
                    }
                    Add(wk);
                }
            }
        }
        public void Add( string simei )
        {
            TSJKenrisyaData sk = new TSJKenrisyaData();
            sk.Simei = simei;
            _List.Add(sk);
        }
        /// <summary>
        /// The argument is compared untrimmed against the stored trimmed names. If several match,
        /// the last one is removed; no match leaves the list unchanged.
        /// </summary>
        public void Remove( string simei )
        {
            TSJKenrisyaData target = null;
            foreach (TSJKenrisyaData sk in _List)
            {
                if (sk.Simei == simei)
                {
                    target = sk;
                }
            }
            if (target != null)
            {
                _List.Remove(target);
            }
        }
        public void Edit( string moto, string simei )
        {
            foreach (TSJKenrisyaData sk in _List)
            {
                if (sk.Simei == moto)
                {
                    sk.Simei = simei;
                }
            }
        }

        public List<TSJKenrisyaData> GetList()
        {
            return _List;
        }
        /// <summary>
        /// Joins with a bare comma, so A and B give "A,B". While the result is still empty no comma
        /// is added, so empty names at the start vanish: "" then B gives "B".
        /// </summary>
        public string GetSummaryStr()
        {
            string val = string.Empty;

            foreach (TSJKenrisyaData sk in _List)
            {
                if (!string.IsNullOrEmpty(val))
                {
                    val += ",";
                }
                val += sk.Simei;
            }

            return val;
        }
        private List<TSJKenrisyaData> _List = new List<TSJKenrisyaData>();
    }

    public class TSJKenrisyaData
    {
        public string Simei
        {
            get
            {
                return _Simei;
            }
            set
            {
                // Both ends are trimmed, so " A " is stored as "A".
                _Simei = value.Trim();
            }
        }
        private string _Simei = string.Empty;
    }

    public class TSJTeikyouDataCollection
    {
        public void Add(TSJTeikyouData data)
        {
            _List.Add(data);
        }
        public void Remove( TSJTeikyouData data )
        {
            _List.Remove(data);
        }

        public List<TSJTeikyouData> GetList()
        {
            return _List;
        }

        private List<TSJTeikyouData> _List = new List<TSJTeikyouData>();
    }
}
