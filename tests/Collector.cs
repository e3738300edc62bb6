using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CoreLogCollector.DataModel.Util;
using LogServer;

namespace CoreLogCollector.Tests {
    /// <summary>
    /// The stand-in collector on a free 127.0.0.1 port, and a StorageCoreApi pointed at it.
    /// </summary>
    public sealed class Collector : IDisposable {
        public readonly string Url;
        public readonly CollectorServer Server;

        public Collector(bool start = true) {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port;
            Server = new CollectorServer(Url + "/");
            if (start) Server.Start();
        }

        public StorageCoreApi Api(string authKey = "key") {
            return new StorageCoreApi(Url, authKey, "2.0.0", "CH01", "channel-user", "member-1", "char-1",
                "Nick", "KR", "Android", "14", "device-1", "Model X", "127.0.0.1");
        }

        /// <summary>
        /// Waits until the requests to the path number at least count, and returns them all.
        /// </summary>
        public List<Received> WaitFor(string path, int count, int seconds = 10) {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            List<Received> found;
            while ((found = Server.Arrived().Where(r => r.Path == path).ToList()).Count < count && DateTime.Now < end) {
                Thread.Sleep(50);
            }
            return found;
        }

        public void Dispose() {
            Server.Stop();
        }
    }
}
