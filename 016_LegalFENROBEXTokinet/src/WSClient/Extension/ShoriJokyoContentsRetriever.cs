/*
 * Compares a newly received status with the trace stored for one case and fetches only the content
 * the status now offers that the trace lacks. The order is fixed: arrival notice, receipt
 * information, payment information, each notice with its attachment, then the official document.
 * Each fetch is stored in the trace as soon as it returns, and an exception stops the method, so
 * items stored before the failure stay stored and the missing ones are tried on a later call.
 * Changed and HasDownloadError are never reset, so they add up over all calls on one instance.
 */
using System;
using Legal.FENROBEX.Tokinet.DataModel;

namespace Legal.FENROBEX.Tokinet.WSClient.Extension
{
    /// <summary>
    /// 処理状況がもたらす内容の取得: 到達通知、受領情報 (受付番号)、納付情報、お知らせとその添付ファイル、公文書。
    /// 取得したものは追跡情報のメソッドで保存し (保存済みのものは取り直しません)、変わったかを Changed に残します。
    /// </summary>
    internal class ShoriJokyoContentsRetriever
    {
        /// <summary>
        /// これより大きい処理状況は公文書をもたらします (ShoriJokyoShokaiRequest はその取得に失敗した処理状況を記録せず、次の照会で取り直します)。
        /// </summary>
        private const int KobunshoShoriJokyo = 50;

        /// <summary>
        /// Set once in the constructor; it decides for every case handled by this instance whether
        /// receipt information is skipped.
        /// </summary>
        private bool _isHosei;

        /// <param name="isHosei">補正の申請 (受付番号は初回の申請のものなので、受領情報は取りません)</param>
        public ShoriJokyoContentsRetriever(bool isHosei)
        {
            _isHosei = isHosei;
        }

        /// <summary>
        /// 何かを取得して追跡情報に加えたとき true
        /// </summary>
        public bool Changed { get; private set; }

        /// <summary>
        /// お知らせの添付ファイルか公文書の取得に失敗したとき true
        /// </summary>
        public bool HasDownloadError { get; private set; }

        /// <param name="forceRetrieveKacho">処理状況が前回と同じでも内容を確かめに行く</param>
        /// <param name="isFromSendInfo">公文書の通知を送信情報から取る案件 (付加情報 KobunsyoTuchi が 2)。取得する内容は変わりません。</param>
        public void RetrieveContents(TokinetSession session, ShinseiAnkenShoriJokyoShokai jokyo, ShinseiAnkenTrace trace, bool forceRetrieveKacho, bool isFromSendInfo)
        {
            // The status recorded in the trace before this one; it is used both for the skip test
            // and to detect a change in the payment status.
            ShinseiAnkenShoriJokyoShokai last = trace.GetLastJokyo();
            if (!forceRetrieveKacho && jokyo.Equals(last))
            {
                return;
            }
            string shinseiBango = jokyo.ShinseiBango;

            // The arrival notice is fetched once per case; once the trace holds it, it is never
            // fetched again.
            if (trace.TotatsuJoho == null)
            {
                ShinseiAnkenTotatsuJoho totatsu = session.RetrieveTotatsuJoho(shinseiBango);
                if (totatsu.HasTotatsuTsuchiOnMemory)
                {
                    totatsu.SaveTotatsuTsuchiFileTo(trace.GetTotatsuTsuchiFullPath());
                }
                trace.TotatsuJoho = totatsu;
                Changed = true;
            }

            // Receipt information is requested only after the service reports an acceptance date,
            // and only once.
            if (!_isHosei && jokyo.UketsukeNengappi.HasValue && trace.JuryoJoho == null)
            {
                trace.JuryoJoho = session.RetrieveJuryoJoho(shinseiBango);
                Changed = true;
            }

            // 納付状況が付いたとき、変わったとき
            if (!string.IsNullOrEmpty(jokyo.NofuJokyo) && (trace.GetLastNofuJohoResponse() == null || last == null || last.NofuJokyo != jokyo.NofuJokyo))
            {
                // For example, if the last status had payment status "1" and this one has "2", a
                // new response is appended, so earlier payment responses are kept as history.
                trace.NofuJohoResponses.Add(session.RetrieveNofuJoho(shinseiBango));
                Changed = true;
            }

            // お知らせは通番 1 から通数まで
            for (int tsuban = 1; tsuban <= jokyo.Tsusu; tsuban++)
            {
                // With Tsusu 3 and notices 1 and 2 already stored, only notice 3 is requested.
                if (trace.Oshirases.GetOshiraseByTsuban(tsuban) != null)
                {
                    continue;
                }
                ShinseiAnkenOshirase oshirase = session.RetrieveOshirase(shinseiBango, tsuban);
                if (oshirase.TempuFileUmu)
                {
                    // A fresh local for each pass gives the lambda its own copy instead of the
                    // shared loop variable.
                    int n = tsuban;
                    // A failed attachment throws before the Add below, so the notice stays
                    // unrecorded and is fetched again on the next call.
                    Download(() => trace.SaveOshiraseTempu(n, session.RetrieveOshiraseTempu(shinseiBango, n)));
                }
                trace.Oshirases.Add(oshirase);
                Changed = true;
            }

            // Only statuses of 51 and above qualify; 50 itself does not.
            if (jokyo.ShoriJokyo > KobunshoShoriJokyo && trace.Kobunsho == null)
            {
                byte[] kobunsho = null;
                Download(() => kobunsho = session.RetrieveKobunsho(shinseiBango));
                // A null or empty reply means the document is not issued yet; nothing is recorded,
                // so a later call asks again.
                if (kobunsho != null && kobunsho.Length > 0)
                {
                    Download(() => trace.SetDownloadedKobunshoZip(kobunsho));
                    // Completion is reported only after the ZIP has been saved; if saving throws,
                    // the service is not told.
                    trace.TetsuzukiComplete = session.CompleteTetsuzuki(shinseiBango);
                    Changed = true;
                }
            }
        }

        /// <summary>
        /// ファイルの取得と保存。失敗したら HasDownloadError を立てて例外をそのまま投げます。
        /// </summary>
        private void Download(Action download)
        {
            // The failure flag is set before the rethrow, so a caller that catches the exception
            // can still read HasDownloadError.
            try
            {
                download();
            }
            catch
            {
                HasDownloadError = true;
                throw;
            }
        }
    }
}
