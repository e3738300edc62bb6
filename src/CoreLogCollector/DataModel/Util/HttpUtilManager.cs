/*
 * Posts JSON payloads to a server on background threads and retries failed uploads.
 * requestHttpPost starts a thread that sends the body with a token header and parses the reply as
 * ApiResult. An exception or a reply with Success false starts another thread that sleeps five
 * seconds and posts again with a higher retry count. Callers get no result; outcomes appear only
 * in Unity log output.
 */
using System;
using System.Net;
using System.Text;
using System.IO;
using System.Threading;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using Newtonsoft.Json;

namespace CoreLogCollector.DataModel.Util {
    class HttpUtilManager {
        public static HttpUtilManager getInstance() {
            return HttpUtilManager.instance;
        }

        private HttpUtilManager() {
        }

        /// <summary>
        /// Created at type initialization; the private constructor keeps this the single shared
        /// instance.
        /// </summary>
        private static HttpUtilManager instance = new HttpUtilManager();

        /// <summary>
        /// Returns at once without waiting for the request; the request and any retries run on new
        /// threads.
        /// </summary>
        public void requestHttpPost(string authkey, string url_prex, string url, string data, int retry_count = 0) {
            Thread thread = new Thread(() => requestHttpPostThreadHandler(authkey, url_prex, url, data, retry_count));
            thread.Start();
        }

        void requestHttpPostThreadHandler(string authkey, string url_prex, string url, string data, int retry_count) {
            string apiResult = "";
            HttpWebRequest webrequest = null;
            HttpWebResponse webresponse = null;
            StreamReader reader = null;

            try {
                string fullUrl = url_prex + url;
                // Wrapping in brackets sends data as a JSON array, e.g. {"a":1} becomes [{"a":1}].
                var tmpData = "[" + data + "]";
                byte[] bs = Encoding.UTF8.GetBytes(tmpData);

                // Sets a process-wide callback on every call, accepting a server certificate only
                // when validation reported no errors.
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback((sender, certificate, chain, sslPolicyErrors) => {
                    return sslPolicyErrors == SslPolicyErrors.None;
                });

                webrequest = (HttpWebRequest)WebRequest.Create(fullUrl);
                // In milliseconds; a slower response throws WebException, which the outer catch
                // turns into a retry.
                webrequest.Timeout = 10000;

                webrequest.Headers["token"] = authkey;
                webrequest.ContentType = "application/json";
                webrequest.Method = "POST";
                webrequest.ContentLength = bs.Length;

                var reqStream = webrequest.GetRequestStream();
                reqStream.Write(bs, 0, bs.Length);
                reqStream.Close();

                webresponse = (HttpWebResponse)webrequest.GetResponse();
                var resStream = webresponse.GetResponseStream();
                reader = new StreamReader(resStream, Encoding.UTF8);
                apiResult = reader.ReadToEnd();
                reader.Close();
                resStream.Close();
                webresponse.Close();
                webrequest = null;
                webresponse = null;
                resStream = null;
                reader = null;

                // An empty body or an unparsable body ends here without a retry; only Success
                // false retries.
                if (!apiResult.Equals("")) {
                    try {
                        ApiResult result = JsonConvert.DeserializeObject<ApiResult>(apiResult);
                        if (!result.Success) {
                            Thread retryThread = new Thread(() => retryHttpRequestThreadHandler(authkey, url_prex, url, data, retry_count));
                            retryThread.Start();
                        }
                    } catch (Exception ex1) {
                        UnityEngine.Debug.Log("result json parse failed: " + ex1);
                    }
                }
            } catch (Exception ex) {
                // Any failure in building, sending or reading the request is retried with the
                // unchanged count.
                UnityEngine.Debug.Log("http request failed[" + url + "]: " + ex);
                Thread thread = new Thread(() => retryHttpRequestThreadHandler(authkey, url_prex, url, data, retry_count));
                thread.Start();
            } finally {
                if (webresponse != null) {
                    webresponse.Close();
                }
                if (reader != null) {
                    reader.Close();
                }
            }
        }

        void retryHttpRequestThreadHandler(string authkey, string url_prex, string url, string data, int retry_count) {
            // The count is checked before incrementing: calls with 0, 1 and 2 retry and a call
            // with 3 stops, so a payload is sent at most four times.
            if (retry_count >= 3) return;

            Thread.Sleep(5000 /* 5 sec delay */);
            retry_count++;
            UnityEngine.Debug.Log("retry request http[" + url + "]: " + retry_count);
            requestHttpPost(authkey, url_prex, url, data, retry_count);
        }
    }
}
