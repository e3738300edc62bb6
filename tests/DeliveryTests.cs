using System.Threading;
using Xunit;

namespace CoreLogCollector.Tests {
    /// <summary>
    /// Retries: on a Success false answer and while the collector is down.
    /// </summary>
    public class DeliveryTests {
        private const string Path = "/api/FileDownloadInfos";

        [Fact]
        public void RefusedReportIsSentFourTimesInAll() {
            using var collector = new Collector();
            // An empty key sends an empty token header. The collector answers Success false but
            // still stores each try, so every retry is counted.
            collector.Api(authKey: "").FileDownloadInfos("bundle-1", 1, "v1", "");
            Assert.Equal(4, collector.WaitFor(Path, 4, 25).Count);
            Thread.Sleep(6000);
            Assert.Equal(4, collector.Server.Arrived().Count);
        }

        [Fact]
        public void ReportSentWhileTheCollectorIsDownArrivesOnceItIsUp() {
            using var collector = new Collector(start: false);
            collector.Api().FileDownloadInfos("bundle-1", 1, "v1", "");
            Thread.Sleep(1000);
            collector.Server.Start();
            Assert.Single(collector.WaitFor(Path, 1, 15));
        }
    }
}
