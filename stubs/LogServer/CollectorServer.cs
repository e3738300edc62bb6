// Stand-in for the collector server, which can't be had here: a small working replacement on
// HttpListener. Each POST under /api/ must carry a JSON array of records; it keeps them with the
// path and token they came with, prints each record as one line on stdout, and answers an
// ApiResult (Success, Message, Errors).
// Run: dotnet run --project stubs/LogServer -- http://127.0.0.1:5000/
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LogServer {
    /// <summary>
    /// One accepted request: the records of its body, with the path and the token header.
    /// </summary>
    public class Received {
        public string Path;
        public string Token;
        public JArray Records;
    }

    public class CollectorServer {
        private readonly HttpListener listener = new HttpListener();
        private readonly List<Received> received = new List<Received>();

        public CollectorServer(string prefix) {
            listener.Prefixes.Add(prefix);
        }

        public static void Main(string[] args) {
            new CollectorServer(args[0]).Start();
            Console.WriteLine("collector listening on " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start() {
            listener.Start();
            Task.Run(Serve);
        }

        public void Stop() {
            listener.Close();
        }

        /// <summary>
        /// What arrived so far, in order of arrival.
        /// </summary>
        public List<Received> Arrived() {
            lock (received) {
                return new List<Received>(received);
            }
        }

        private async Task Serve() {
            while (listener.IsListening) {
                HttpListenerContext context;
                try {
                    context = await listener.GetContextAsync();
                } catch (Exception) {
                    return; // stopped
                }
                Handle(context);
            }
        }

        private void Handle(HttpListenerContext context) {
            HttpListenerRequest request = context.Request;
            HttpListenerResponse response = context.Response;
            string path = request.Url.AbsolutePath;
            if (request.HttpMethod != "POST" || !path.StartsWith("/api/")) {
                response.StatusCode = 404;
                response.Close();
                return;
            }
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8)) {
                body = reader.ReadToEnd();
            }
            string error = Accept(path, request.Headers["token"], body);
            string reply = JsonConvert.SerializeObject(new {
                Success = error == null,
                Message = error ?? "stored",
                Errors = error == null ? 0 : 1,
            });
            byte[] bytes = Encoding.UTF8.GetBytes(reply);
            response.ContentType = "application/json";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        /// <summary>
        /// Keeps the records of a JSON array body. Returns why the request fails, or null.
        /// </summary>
        private string Accept(string path, string token, string body) {
            JArray records;
            try {
                records = JToken.Parse(body) as JArray;
            } catch (JsonException) {
                records = null;
            }
            if (records == null) return "the body is not a JSON array";
            lock (received) {
                received.Add(new Received { Path = path, Token = token, Records = records });
                foreach (JToken record in records) {
                    Console.WriteLine(path + " " + record.ToString(Formatting.None));
                }
            }
            if (string.IsNullOrEmpty(token)) return "the token header is missing";
            return null;
        }
    }
}
