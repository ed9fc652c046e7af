using System;
using System.Text;
using System.Security.Authentication;
using System.Net;
using System.IO;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.ComponentModel;
using System.Web;
using System.Threading;



namespace clsWEB 
{
    /// <summary>
    /// SslProtocols
    /// </summary>
    public class SslProtocolsExtensions
    {
        /// <summary>
        /// 1.0 [IE: 4+]
        /// Transport Layer Security (TLS) provides encrypted communications and authentication of servers and may
        /// provide authentication of clients that is based on the TLS protocol described by RFC 2246.
        /// RFC 2246 defines a protocol that is similar to SSL 3.0 with minor differences.
        /// </summary>
        public const SslProtocols _Tls10 = SslProtocols.Tls;

        /// <summary>
        /// 1.1 [IE: 8+, Firefox: 2+, Chrome: 22+]
        /// Transport Layer Security (TLS) 1.1 provides encrypted communications and authentication of servers
        /// and may provide authentication of clients that is based on the TLS protocol described by RFC 4346.
        /// RFC 4346 defines a protocol that is similar to TLS version 1.0 with minor security enhancements.
        /// </summary>
        public const SslProtocols _Tls11 = SslProtocols.Tls11;

        /// <summary>
        /// 1.2 [IE: 11+ Firefox: 27+, Chrome: 30+]
        /// Transport Layer Security (TLS) 1.2 provides encrypted communications and authentication of servers and
        /// may provide authentication of clients that is based on the TLS protocol described by RFC 5246.
        /// RFC 5246 defines a protocol that is similar to TLS version 1.1 with minor security enhancements.
        /// </summary>
        public const SslProtocols _Tls12 = SslProtocols.Tls12;

        /// <summary>
        /// 1.3
        /// Transport Layer Security (TLS) 1.3.
        /// </summary>
        public const SslProtocols _Tls13 = (SslProtocols)0x00003000;


        /// <summary>
        /// TLS 1.0
        /// </summary>
        public const SecurityProtocolType Tls10 = SecurityProtocolType.Tls;

        /// <summary>
        /// TLS 1.1
        /// </summary>
        public const SecurityProtocolType Tls11 = SecurityProtocolType.Tls11;

        /// <summary>
        /// TLS 1.2
        /// </summary>
        public const SecurityProtocolType Tls12 = SecurityProtocolType.Tls12;

        /// <summary>
        /// TLS 1.3 
        /// </summary>
        public const SecurityProtocolType Tls13 = (SecurityProtocolType)0x3000;


        /// <summary>
        /// Replaces the process-wide protocol set for every later ServicePointManager connection,
        /// not just this class's. The 0x3000 TLS 1.3 value is only accepted where the runtime
        /// recognizes it.
        /// </summary>
        public static void SetSecurityProtocol(SecurityProtocolType securityProtocolType)
        {
            //SecurityProtocolType.Tls13 should not be set for versions .Net 4.7.1 and below
            ServicePointManager.SecurityProtocol = securityProtocolType;
        }
    }

    public class clsWEB
    {
        public const string g_szDomain = "https://www.dalmeTix.com";
        public const string g_szDomain_View = "www.dalmeTix.com";
        /// <summary>
        /// 10 seconds, in milliseconds, ready to pass as a request timeout.
        /// </summary>
        public const int g_DefaultInternetWaitingTime = (1000 * 10);

        clsLog.main refLog = new clsLog.main();

        /// <summary>
        /// When the ServerUrl setting (appSettings of the exe's config) is not empty, it takes the
        /// place of the scheme and host of every address this class posts to or downloads from.
        /// </summary>
        static string MapServerUrl(string szURL)
        {
            string szServerUrl = System.Configuration.ConfigurationManager.AppSettings["ServerUrl"];
            if (string.IsNullOrEmpty(szServerUrl)) return szURL;
            return szServerUrl.TrimEnd('/') + new Uri(szURL).PathAndQuery;
        }

       
        public bool IsConnectedToWEB()
        {
            return NetworkInterface.GetIsNetworkAvailable() ? true : false;
        }

       
        public bool GetDataFromWEB(string szURL, string szQuery, int dwTimeout, ref string szRetData, ref string ErrorString)
        {
            // 셋톱박스 업데이트시 불안정한 도메인 연결 문제 때문에 연결이 지연되는 문제가 있음. 원인을 파악할 수 없으며 대신, 윈도우의 유휴시간 만큼 폴링하여 처리하는 방식으로로 전환함. 
            #region Last Internet Check

            int dwRefreshWebTimeEveryTime = 20;
            // In milliseconds, because it is assigned to WebRequest.Timeout. 50 ms is far too
            // short for a full HTTPS round trip, so this warm-up request often ends in the silent
            // catch.
            int dwWebTimeout = 50;
            // The warm-up request runs only when the previous call was less than 20 seconds ago.
            // The timestamp is refreshed on every call, whatever the outcome.
            TimeSpan ts = DateTime.Now - clsGlobal.clsGlobal.g_PrevWebConnectTime;
            if (ts.TotalSeconds < dwRefreshWebTimeEveryTime)
            {
                refLog.WriteLogFile(string.Format("[F-MEDIA] Reset Internet connection.. last seconds interval {0}", ts.TotalSeconds), clsLog.main.LogType.Information);
                try
                {
                    string szDummyUrl = "https://www.dalmeTix.com/prg/sp_CheckServerDummy.asp";
                    string szDummyStr = "PC=" + clsGlobal.clsGlobal.g_ProductType.ToString();
                    WebRequest dummyRequest = WebRequest.Create(MapServerUrl(szDummyUrl));
                    dummyRequest.Method = "POST";
                    dummyRequest.Credentials = CredentialCache.DefaultCredentials;
                    dummyRequest.Timeout = dwWebTimeout;
                    // UrlPathEncode leaves "=" and "&" as they are and encodes spaces as %20, so
                    // the form fields stay split the way the caller wrote them.
                    string szDummyData1 = HttpUtility.UrlPathEncode(szDummyStr);
                    byte[] byteDummyArray1 = Encoding.UTF8.GetBytes(szDummyData1);
                    dummyRequest.ContentType = "application/x-www-form-urlencoded";
                    dummyRequest.Proxy = new WebProxy();
                    dummyRequest.ContentLength = byteDummyArray1.Length;
                    Stream dataDummyStream1 = dummyRequest.GetRequestStream();
                    dataDummyStream1.Write(byteDummyArray1, 0, byteDummyArray1.Length);
                    dataDummyStream1.Close();
                    WebResponse dummyResponse = dummyRequest.GetResponse();
                    refLog.WriteLogFile(string.Format("[F-MEDIA] Status of GetDataFromWEB  [{0}] [{1}]", ((HttpWebResponse)dummyResponse).StatusDescription, szURL), clsLog.main.LogType.Information);
                    Stream dummyResponseStream = dummyResponse.GetResponseStream();
                    StreamReader dummyReader = new StreamReader(dummyResponseStream);
                    string dummyResponseFromServer = dummyReader.ReadToEnd();
                    // If the main request below fails, szRetData still holds the warm-up response.
                    szRetData = dummyResponseFromServer;
                    dummyReader.Close();
                    dummyResponseStream.Close();
                    dummyResponse.Close();
                }
                catch(System.Exception)
                {

                }
            }
            clsGlobal.clsGlobal.g_PrevWebConnectTime = DateTime.Now;

            #endregion

            // Create a request using a URL that can receive a post. 
            try
            {
                WebRequest request = WebRequest.Create(MapServerUrl(szURL));
                // Set the Method property of the request to POST.
                request.Method = "POST";
                // Create POST data and convert it to a byte array.
                request.Credentials = CredentialCache.DefaultCredentials;
                // dwTimeout is in milliseconds and covers obtaining the request stream and the
                // response. Stream reads use the separate ReadWriteTimeout.
                request.Timeout = dwTimeout;
                string szData1 = HttpUtility.UrlPathEncode(szQuery);
                byte[] byteArray1 = Encoding.UTF8.GetBytes(szData1);
                // Set the ContentType property of the WebRequest.
                request.ContentType = "application/x-www-form-urlencoded";
                // An empty WebProxy makes the request go directly to the server, bypassing the
                // system proxy settings.
                request.Proxy = new WebProxy();
                request.ContentLength = byteArray1.Length;
                // Get the request stream.
                Stream dataStream1 = request.GetRequestStream();
                // Write the data to the request stream.
                dataStream1.Write(byteArray1, 0, byteArray1.Length);
                // Close the Stream object.
                dataStream1.Close();
                // Get the response.
                WebResponse response = request.GetResponse();
                // Assumes an HTTP(S) URL. Any other scheme makes this cast throw, which is
                // reported as failure.
                refLog.WriteLogFile(string.Format("[F-MEDIA] Status of GetDataFromWEB  [{0}] [{1}]", ((HttpWebResponse)response).StatusDescription, szURL), clsLog.main.LogType.Information);
                // Get the stream containing content returned by the server.
                Stream dataStream = response.GetResponseStream();
                // Open the stream using a StreamReader for easy access.
                StreamReader reader = new StreamReader(dataStream);
                // Read the content.
                string responseFromServer = reader.ReadToEnd();
                szRetData = responseFromServer;
                // Clean up the streams.
                reader.Close();
                dataStream.Close();
                response.Close();
                response = null;

                return true;
            }
            catch (System.Exception e)
            {
                // ErrorString is only set on failure, so it keeps any earlier contents after a
                // success.
                ErrorString = e.Message;
                refLog.WriteLogFile(string.Format("exception on GetDataFromWEB  Message=[{0}] [{1}]", e.Message,szURL), clsLog.main.LogType.Error);
                return false;
            }
        }

        ProgressBar myProgressBar = null;
        DateTime timeCur;
        /// <summary>
        /// timeCur restarts on every progress event, so the timeout in downloadFile measures time
        /// without progress, not the total download time.
        /// </summary>
        private void wc_DownloadProgressChanged(object sender, System.Net.DownloadProgressChangedEventArgs e)
        {
            // Runs on the UI thread because DoEvents in downloadFile pumps the WebClient
            // callbacks, which were captured from this thread's context.
            if (this.myProgressBar != null)
            {
                myProgressBar.Value = e.ProgressPercentage;
            }
            this.timeCur = DateTime.Now;
        }

        int iDownloadStatus = 0;
        /// <summary>
        /// 0 means still running, 1 means done and -1 means failed or cancelled.
        /// </summary>
        void wc_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                this.iDownloadStatus = 1;  //success
            }
            else
            {
                this.iDownloadStatus = -1; //Error
            }
        }

        /// <summary>
        /// Blocks the caller while pumping Windows messages until the download completes, or until
        /// dwTimeOutSec seconds pass with no progress. State lives in instance fields, so one
        /// instance must not run two downloads at once. A progress bar passed to an earlier call
        /// stays attached when null is passed.
        /// </summary>
        public bool downloadFile(string szURL, string szLocalFile, int dwTimeOutSec, ProgressBar appProgressBar)
        {
            if (appProgressBar != null)
            {
                this.myProgressBar = appProgressBar;
            }

            using (System.Net.WebClient wc = new System.Net.WebClient())
            {
                wc.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(wc_DownloadProgressChanged);
                wc.DownloadFileCompleted += new AsyncCompletedEventHandler(wc_DownloadFileCompleted);
                // The status is reset after the async start. It would be unsafe if the completion
                // callback could run before the loop, but it can only run inside DoEvents, so that
                // cannot happen.
                wc.DownloadFileAsync(new System.Uri(MapServerUrl(szURL)), szLocalFile);
                this.timeCur = DateTime.Now;
                this.iDownloadStatus = 0;

                while (true)
                {
                    if (this.iDownloadStatus != 0)
                    {
                        break;
                    }
                    if ((DateTime.Now - this.timeCur).TotalSeconds >= dwTimeOutSec)
                    {
                        this.refLog.WriteLogFile(string.Format("TimeOut on downloadFile URL={0} LocalFile={1}", szURL, szLocalFile), clsLog.main.LogType.Error);
                        break;
                    }
                    // DoEvents both keeps the form responsive and delivers the progress and
                    // completion callbacks. Without it the loop would always time out.
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(1);
                }

                // After a timeout this cancels the transfer, which can leave a partial file at
                // szLocalFile. The cancel-time completion event is never pumped here, so the
                // status stays 0 and the call reports failure.
                wc.CancelAsync();
                if (this.iDownloadStatus == 1)
                {
                    this.refLog.WriteLogFile(string.Format("Download Finished on downloadFile URL={0} LocalFile={1}", szURL, szLocalFile), clsLog.main.LogType.Information);
                    return true;
                }
                else
                {
                    refLog.WriteLogFile(string.Format("Download Error on downloadFile URL={0} LocalFile={1}", szURL, szLocalFile), clsLog.main.LogType.Error);
                    return false;
                }
            }
        }
    }
}
