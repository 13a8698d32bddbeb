/*
 * Opens the web payment site for a case's NofuJoho record. EncryptNofuJoho checks the record and
 * the trace's SubmitInformation, then logs in to Tokinet as the submitting user with the stored
 * password. The session then encrypts NofuBango and KakuninBango. LaunchWebPaymentSite fills
 * WPTemplate.html, found beside the entry assembly, with the payment URL and the encrypted value,
 * writes the page to the temp folder, and opens it through LMSIELauncher.exe.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using Legal.FENROBEX.Tokinet.DataModel;
using Legal.FENROBEX.Tokinet.WSClient;
using Legal.Util.Logging;

namespace Legal.G2Bridge.Tokinet.DataModel
{
    public static class WebPayment
    {
        static ILog Log = Logger.GetLog(typeof(WebPayment));

        public static TokinetEncryptedNofuJoho EncryptNofuJoho(ShinseiAnkenTrace aTrace, ShinseiAnkenNofuJoho targetNofuJoho)
        {
            if (targetNofuJoho == null)
            {
                throw new ArgumentNullException("targetNofuJoho");
            }
            // Only records whose NofuJokyo is 1 can be encrypted; the record checks run before the
            // trace checks.
            if (targetNofuJoho.NofuJokyo != 1)
            {
                string msg = string.Format("納付情報({0})の状態で暗号化はできません", targetNofuJoho.NofuJokyo);
                throw new Exception(msg);
            }

            if (aTrace == null)
            {
                throw new ArgumentNullException("aTrace");
            }
            if (aTrace.SubmitInformation == null)
            {
                throw new ArgumentNullException("SubmitInformationが得られません");
            }

            string tokinetLoginUserName = aTrace.SubmitInformation.UserName;
            string tokinetLoginPassword = TokinetShinseiUserSafe.GetShinseiUserPassword(tokinetLoginUserName);
            // The session lasts only for the encrypt call and is disposed right after it.
            using (TokinetSession session = TokinetSession.Create(aTrace.SubmitInformation.EndPoint, tokinetLoginUserName, tokinetLoginPassword))
            {
                return session.EncryptNofuJoho(targetNofuJoho.NofuBango, targetNofuJoho.KakuninBango);
            }
        }

        public static TokinetEncryptedNofuJoho LaunchWebPaymentSite(ShinseiAnkenTrace aTrace, ShinseiAnkenNofuJoho targetNofuJoho)
        {
            TokinetEncryptedNofuJoho nofuJoho = EncryptNofuJoho(aTrace, targetNofuJoho);
            // An empty encrypted value returns the result without opening anything. Otherwise the
            // status returned in the result must also be 1, or the method throws.
            if (!string.IsNullOrEmpty(nofuJoho.EncryptedNofuJokyo))
            {
                if (nofuJoho.NofuJokyo == 1)
                {
                    RunIEWebPaymentSite(nofuJoho.EncryptedNofuJokyo);
                }
                else
                {
                    string msg = string.Format("暗号化の結果、納付情報({0})なのでサイトを起動できません", nofuJoho.NofuJokyo);
                    throw new Exception(msg);
                }
            }
            return nofuJoho;
        }

        private static void RunIEWebPaymentSite(string bill)
        {

            string url = TokinetClinetSettings.GetWebPaymentUrl();
            string tempHtml = GetPaymentPosterHTML();
            // Each placeholder is replaced wherever it occurs in the template.
            string postHtml = tempHtml.Replace("【POSTURL】", url);
            postHtml = postHtml.Replace("【BILL】", bill);
            string tempDir = Path.GetTempPath();
            // The same file name is used every time, so each launch overwrites the previous page.
            string postHtmlPath = Path.Combine(tempDir, "NofuPoster.html");

            File.WriteAllText(postHtmlPath, postHtml, Encoding.UTF8);

            System.Reflection.Assembly a = Assembly.GetEntryAssembly();
            string startfolder = a.Location;
            string launchIEPath = Path.Combine(Path.GetDirectoryName(startfolder), "LMSIELauncher.exe");

            string arguments = string.Format("/StartHTMLFile=\"{0}\"", postHtmlPath);

            // The launcher is started and not waited on.
            Process.Start(launchIEPath, arguments);
        }

        private static string GetPaymentPosterHTML()
        {
            try
            {
                System.Reflection.Assembly a = Assembly.GetEntryAssembly();
                string startfolder = a.Location;

                string templatePath = Path.Combine(Path.GetDirectoryName(startfolder), "WPTemplate.html");

                return File.ReadAllText(templatePath);
            }
            catch (Exception ex)
            {
                // The failure is logged and thrown again wrapped, so callers see one message with
                // the original error as the inner exception.
                Log.Write(ex);
                throw new Exception("納付連携テンプレートを取得できませんでした", ex);
            }
        }
    }
}
