/*
 * Looks up display strings by key for one case folder, reading them from the folder's trace file.
 * The trace is opened on the first lookup and reused by later calls. Each supported key picks one
 * value from the trace, formats it and passes it through StringUtil.HankakuToZenkaku. Unknown
 * keys, absent values and any exception thrown inside the key switch all return an empty string.
 */
using System;
using System.Linq;
using Legal.Util;
using Legal.FENROBEX.Tokinet.DataModel;
namespace Legal.Tokinet.Anken.Shinsei
{
    public class AnkenDataAnalyzer
    {
        private SdsAnkenFolder _ankenFolder;
        /// <summary>
        /// Opened lazily by GetKeyValue from ShinseiAnkenTraceFullPath with OPEN_EXISTING. The open
        /// happens before the try block, so a failure there reaches the caller.
        /// </summary>
        private ShinseiAnkenTrace _trace;
        public AnkenDataAnalyzer(SdsAnkenFolder ankenfolder)
        {
            _ankenFolder = ankenfolder;
        }
        public AnkenDataAnalyzer(string ankenfolderpath)
        {
            _ankenFolder = SdsAnkenFolder.Open(ankenfolderpath);
        }
        public string GetKeyValue(string key)
        {
            if (_trace == null)
            {
                _trace = ShinseiAnkenTrace.CreateFile(_ankenFolder.ShinseiAnkenTraceFullPath, ShinseiAnkenTrace.CreationDisposition.OPEN_EXISTING);
            }
            try
            {
                // Keys match case-insensitively, so "ShinseiBango" and "shinseibango" give the
                // same result. A null key throws here, is caught, and yields an empty string.
                switch (key.ToLower())
                {
                    case "uketsukenengappi":
                        // Only the last Jokyo is consulted; without it or without its date,
                        // control falls to break and the result is empty.
                        var lastJokyo = _trace.GetLastJokyo();
                        if (lastJokyo != null)
                        {
                            if (lastJokyo.UketsukeNengappi.HasValue)
                            {
                                return StringUtil.HankakuToZenkaku(DateTimeUtility.GetWarekiDateString( lastJokyo.UketsukeNengappi));
                            }
                        }
                        break;
                    case "shinseibango":
                        return StringUtil.HankakuToZenkaku(_trace.ShinseiBango);
                    case "uketsukebango":
                        // Only the first entry of UketsukeBangos is used; an empty collection
                        // makes First throw, which is caught and gives an empty string.
                        string strUketsukeBango = _trace.JuryoJoho.UketsukeBangos.First().GetUketsukeBangoString(_trace.JuryoJoho.ShogyoHojinKubun);
                        return StringUtil.HankakuToZenkaku(strUketsukeBango);
                    case "nofukingaku":
                    case "nofugakugokei":
                        ShinseiAnkenNofuJoho nofuJoho = null;
                        ShinseiAnkenNofuJoho[] arrNofus = _trace.GetLastNofuJohoResponse().GetNofuJohos();
                        // Keeps the entry with the latest NofuJohoHakkoNichiji. An undated current
                        // pick is replaced by the next entry, but an undated entry never replaces
                        // a dated one. Example: A (no time), B (t2), C (no time), D (t1 < t2)
                        // selects A, then B, keeps B, keeps B.
                        for (int i = 0; i < arrNofus.Length; i++)
                        {
                            var tmpen = arrNofus[i];
                            if (nofuJoho == null)
                            {
                                nofuJoho = tmpen;
                                continue;
                            }
                            if (nofuJoho.NofuJohoHakkoNichiji != null)
                            {
                                if (tmpen.NofuJohoHakkoNichiji != null)
                                {
                                    if (tmpen.NofuJohoHakkoNichiji > nofuJoho.NofuJohoHakkoNichiji)
                                        nofuJoho = tmpen;
                                }
                            }
                            else
                                nofuJoho = tmpen;

                        }
                        if (nofuJoho != null && nofuJoho.NofuGaku != null)
                        {
                            // An amount of 12500 formats as "12,500円" before conversion; a null
                            // amount falls through to an empty result.
                            return StringUtil.HankakuToZenkaku(nofuJoho.NofuGaku.Value.ToString("#,##0") + "円");
                        }
                        break;
                    default:
                        break;
                }
            }
            catch { }

            return string.Empty;
        }
    }

}
