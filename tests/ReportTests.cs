using System;
using System.Collections.Generic;
using System.Threading;
using CoreLogCollector.DataModel.Models;
using CoreLogCollector.DataModel.Models.Enums;
using CoreLogCollector.DataModel.Models.NestedObject;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

namespace CoreLogCollector.Tests {
    /// <summary>
    /// Each report, sent through StorageCoreApi as a game calls it, as it reaches the collector.
    /// </summary>
    public class ReportTests {
        /// <summary>
        /// Waits for the nth request to the path and returns its one record.
        /// </summary>
        internal static JToken Sent(Collector collector, string path, int nth = 1) {
            // WaitFor returns once at least nth requests have arrived or ten seconds pass. The
            // equality check then fails on both too few and too many requests.
            var arrived = collector.WaitFor(path, nth);
            Assert.Equal(nth, arrived.Count);
            // A single report goes out as a one-element array.
            return Assert.Single(arrived[nth - 1].Records);
        }

        [Fact]
        public void ConnectInfosRenewKeysOnOpens() {
            const string path = "/api/connectInfos";
            using var collector = new Collector();
            var api = collector.Api();
            api.ConnectInfos(ConnectType.APP, "", FlowType.OUT);
            JToken before = Sent(collector, path, 1);
            api.ConnectInfos(ConnectType.APP, "", FlowType.IN);
            JToken app = Sent(collector, path, 2);
            api.ConnectInfos(ConnectType.CONTENT, "Stage 1", FlowType.IN);
            JToken content = Sent(collector, path, 3);
            api.ConnectInfos(ConnectType.CONTENT, "Stage 1", FlowType.OUT);
            JToken exit = Sent(collector, path, 4);

            // Only the first request is checked for the token header, which carries the auth key
            // given to the api.
            Assert.Equal("key", collector.Server.Arrived()[0].Token);
            Assert.Equal("member-1", (string)before["MemberID"]);
            // An OUT sent before any APP IN carries a null ConnectKey.
            Assert.Equal(JTokenType.Null, before["ConnectKey"].Type);
            Assert.Equal("IN", (string)app["EntryType"]);
            // An APP IN starts a new AuthSEQ and uses that same value as its ConnectKey.
            Assert.NotEqual((string)before["AuthSEQ"], (string)app["AuthSEQ"]);
            Assert.Equal((string)app["AuthSEQ"], (string)app["ConnectKey"]);
            Assert.Equal("CONTENT", (string)content["ConnectType"]);
            // A CONTENT IN keeps the session's AuthSEQ but gets a ConnectKey of its own.
            Assert.Equal((string)app["AuthSEQ"], (string)content["AuthSEQ"]);
            Assert.NotEqual((string)app["ConnectKey"], (string)content["ConnectKey"]);
            // The CONTENT OUT reuses both keys of the CONTENT IN before it.
            Assert.Equal((string)content["AuthSEQ"], (string)exit["AuthSEQ"]);
            Assert.Equal((string)content["ConnectKey"], (string)exit["ConnectKey"]);
        }

        [Fact]
        public void ContentActInfosCarryNestedListsAndEnumNames() {
            using var collector = new Collector();
            // The null passed between the wear items and the used items is expected back as a JSON
            // null UseSkillInfo, not as an empty array.
            collector.Api().ContentActInfos(StageType.PVP, "Arena", AutoType.AUTO, "HARD", "S", 95, ResultType.SUCCESS,
                new[] { new PartnersInfo { PartnerType = PartnerType.FRIEND, PartnerID = "p1" } }, 10, 5,
                new[] { new WearItemInfo { PartnerID = "p1", ItemCode = "SWORD" } }, null,
                new[] { new ItemInfo { PartnerID = "p1", ItemName = "Potion", ItemAmount = 2 } }, 3,
                new[] { new EnemyInfo { PartnerID = "p1", EnemyID = "slime" } });
            JToken record = Sent(collector, "/api/ContentActInfos");

            // Enum arguments arrive as their member names, also inside the nested lists.
            Assert.Equal("PVP", (string)record["StageType"]);
            Assert.Equal("AUTO", (string)record["IsAuto"]);
            Assert.Equal("SUCCESS", (string)record["StageResult"]);
            Assert.Equal("FRIEND", (string)record["StagePartnersInfo"][0]["PartnerType"]);
            Assert.Equal("SWORD", (string)record["WearItemInfo"][0]["ItemCode"]);
            Assert.Equal(JTokenType.Null, record["UseSkillInfo"].Type);
            Assert.Equal(2, (int)record["UseItemInfo"][0]["ItemAmount"]);
            Assert.Equal("slime", (string)record["EnemyKillInfo"][0]["EnemyID"]);
        }

        [Fact]
        public void FileDownloadInfosTellWifiFromCarrierData() {
            const string path = "/api/FileDownloadInfos";
            using var collector = new Collector();
            var api = collector.Api();
            api.FileDownloadInfos("bundle-1", 1, "v1", "");
            // The stub's reachability starts at ReachableViaLocalAreaNetwork, which the api
            // reports as WIFI.
            Assert.Equal("WIFI", (string)Sent(collector, path, 1)["MethodType"]);
            // Reachability is a static field shared by every test, so the finally block puts it
            // back even if the call throws.
            Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
            try {
                api.FileDownloadInfos("bundle-2", 2, "v1", "timeout");
            } finally {
                Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            }
            // Reachability is restored before this wait, so the test expects the api to read it
            // during the call itself and not later.
            JToken data = Sent(collector, path, 2);
            Assert.Equal("DATA", (string)data["MethodType"]);
            Assert.Equal(2, (int)data["FileSeq"]);
            Assert.Equal("timeout", (string)data["ErrorMessage"]);
        }

        [Fact]
        public void AdPerformInfosCarryTheJoinSteps() {
            using var collector = new Collector();
            collector.Api().AdPerformInfos(ContentType.EVENT, AdsActType.CLICK, "Spring", "banner", "join-1",
                new[] { new JoinContent { JoinStep = 1, JoinChoice = 2 } }, "lobby");
            JToken record = Sent(collector, "/api/AdPerformInfos");

            // Enum members go out as names under the Promote fields, and the join steps keep their
            // integer values.
            Assert.Equal("EVENT", (string)record["PromoteContentType"]);
            Assert.Equal("CLICK", (string)record["PromoteAdsActType"]);
            Assert.Equal(2, (int)record["PromoteJoinContent"][0]["JoinChoice"]);
            Assert.Equal("lobby", (string)record["ReferrerPageName"]);
        }

        [Fact]
        public void InstallInfosDescribeTheDevice() {
            using var collector = new Collector();
            collector.Api().InstallInfos(InstallType.INSTALL, "market://app", "1.4", StateType.FINISH, ResultType.SUCCESS, "", "push-1");
            JToken record = Sent(collector, "/api/InstallInfos");

            // DeviceName comes from the constructor. The other device fields must match the
            // SystemInfo stub, with its int RAM size sent as a string, which is 0 outside the
            // engine.
            Assert.Equal("Model X", (string)record["DeviceName"]);
            Assert.Equal(SystemInfo.processorType, (string)record["DeviceCPU"]);
            Assert.Equal(SystemInfo.systemMemorySize.ToString(), (string)record["DeviceRAM"]);
            Assert.Equal(SystemInfo.graphicsDeviceName, (string)record["DeviceGPU"]);
            Assert.Equal(SystemInfo.operatingSystem, (string)record["DeviceOSVersion"]);
            Assert.Equal("FINISH", (string)record["DeviceInstallStateType"]);
            Assert.Equal("push-1", (string)record["PushToken"]);
        }

        [Fact]
        public void FriendshipInfosSetTheCharacterOfLaterReports() {
            using var collector = new Collector();
            var api = collector.Api();
            // The third argument, char-9, becomes the record's CharID and also replaces the
            // constructor's char-1 for later reports, as the FileDownloadInfos record shows.
            api.FriendshipInfos(RequestType.ASK, "member-2", "char-9", "Friend", "char-2", 7);
            JToken record = Sent(collector, "/api/FriendshipInfos");
            api.FileDownloadInfos("bundle-1", 1, "v1", "");
            JToken later = Sent(collector, "/api/FileDownloadInfos");

            Assert.Equal("ASK", (string)record["FriendRequestType"]);
            Assert.Equal("char-9", (string)record["CharID"]);
            Assert.Equal("char-2", (string)record["FriendCharId"]);
            Assert.Equal(7, (int)record["FriendLevel"]);
            Assert.Equal("char-9", (string)later["CharID"]);
        }

        /// <summary>
        /// After one single report to the path: a batch of two arrives as two filled records, a null
        /// batch posts nothing, and an empty batch posts an empty array.
        /// </summary>
        private static void CheckBatches<T>(Collector collector, string path, Action<IEnumerable<T>> send) where T : new() {
            // Exactly one report must already have reached the path, because the batch is read as
            // the second request and compared with the first.
            send(new List<T> { new T(), new T() });
            var arrived = collector.WaitFor(path, 2);
            Assert.Equal(2, arrived[1].Records.Count);
            foreach (JToken record in arrived[1].Records) {
                // The blank new T() items are filled from the api's state: its member, SDK version
                // 1.0.12 (not the 2.0.0 given to the constructor), the AuthSEQ of the earlier
                // single report, and a timestamp.
                Assert.Equal("member-1", (string)record["MemberID"]);
                Assert.Equal("1.0.12", (string)record["SDKVer"]);
                Assert.Equal((string)arrived[0].Records[0]["AuthSEQ"], (string)record["AuthSEQ"]);
                Assert.NotNull((string)record["EventDateTime"]);
            }
            // Both sends return before this method goes on. Any request they make is checked only
            // after the wait and the pause below.
            send(null);
            send(new List<T>());
            collector.WaitFor(path, 3);
            // The half-second pause lets a late fourth request land. Exactly three requests means
            // only one of the null and empty sends posted, and the third being empty ties that
            // request to the empty list.
            Thread.Sleep(500);
            arrived = collector.WaitFor(path, 3);
            Assert.Equal(3, arrived.Count);
            Assert.Empty(arrived[2].Records);
        }

        [Fact]
        public void ItemChangeInfosSingleAndBatch() {
            const string path = "/api/ItemChangeInfos";
            using var collector = new Collector();
            var api = collector.Api();
            api.ItemChangeInfos(FlowType.OUT, ChangeType.UPGRADE, "enhance", "Forge", "F01",
                new[] { new ItemsInfo { ItemUniqueCode = "SWORD", ItemAmount = 1 } });
            JToken single = Sent(collector, path);

            Assert.Equal("OUT", (string)single["ItemFlowType"]);
            Assert.Equal("UPGRADE", (string)single["ItemChangeType"]);
            Assert.Equal("SWORD", (string)single["ItemsInfo"][0]["ItemUniqueCode"]);
            // The method group binds to the overload that takes an enumerable of ItemChangeInfo
            // records.
            CheckBatches<ItemChangeInfo>(collector, path, api.ItemChangeInfos);
        }

        [Fact]
        public void VMoneyChangeInfosSingleAndBatch() {
            const string path = "/api/VMoneyChangeInfos";
            using var collector = new Collector();
            var api = collector.Api();
            api.VMoneyChangeInfos(FlowType.IN, "Gold", MoneyChangeType.QUESTREWARD, "quest 3", "Quest", "Q03",
                MoneyType.GOLD, 5000000000L, 5000000100L);
            JToken single = Sent(collector, path);

            Assert.Equal("QUESTREWARD", (string)single["MoneyChangeType"]);
            Assert.Equal("GOLD", (string)single["MoneyType"]);
            Assert.Equal(5000000000L, (long)single["Amount"]);
            Assert.Equal(5000000100L, (long)single["HoldAmount"]);
            CheckBatches<VMoneyChangeInfo>(collector, path, api.VMoneyChangeInfos);
        }

        [Fact]
        public void ResourceChangeInfosCarryBothSides() {
            using var collector = new Collector();
            // SeqCode is passed as a long and TargetSeqCode as a string, and each keeps its own
            // JSON type in the record.
            collector.Api().ResourceChangeInfos(ObjectType.CARD, "CARD-1", 42L, "Knight", "CARD-2", "43", "Squire",
                ChangeActType.COMPOSE, "3", "4", "three", "four", ResultType.FAIL, "STONE", "Stone", 12);
            JToken record = Sent(collector, "/api/ResourceChangeInfos");

            Assert.Equal("CARD", (string)record["ChangeObjectType"]);
            Assert.Equal(42L, (long)record["SeqCode"]);
            Assert.Equal("43", (string)record["TargetSeqCode"]);
            Assert.Equal("COMPOSE", (string)record["ResourceChangeStateType"]);
            Assert.Equal("3", (string)record["BeforeLevel"]);
            Assert.Equal("four", (string)record["AfterLevelDesc"]);
            Assert.Equal("FAIL", (string)record["ChangeResultType"]);
            Assert.Equal(12, (int)record["MoneyAmount"]);
        }

        [Fact]
        public void BuyInfosFormatTheValidityDates() {
            using var collector = new Collector();
            collector.Api().BuyInfos("ORDER-1", "GEMS", PurchaseType.CHARGE, "GEM", "Gem", 100, CurrencyType.USD, 9.99f,
                ToolCodeType.CARD, new DateTime(2026, 1, 2, 3, 4, 5), new DateTime(2026, 2, 3, 14, 5, 6), "", 0, ResultType.SUCCESS, "ok");
            JToken record = Sent(collector, "/api/BuyInfos");

            // Dates go out as yyyy-MM-dd HH:mm:ss in 24-hour time, so 14:05:06 stays 14 and does
            // not become 02.
            Assert.Equal("2026-01-02 03:04:05", (string)record["Sdate"]);
            Assert.Equal("2026-02-03 14:05:06", (string)record["Edate"]);
            Assert.Equal("USD", (string)record["CurrencyCode"]);
            Assert.Equal("CARD", (string)record["PayToolCode"]);
            // TotalPrice is compared as a float, so 9.99f must survive the JSON round trip as the
            // same float.
            Assert.Equal(9.99f, (float)record["TotalPrice"]);
        }

        [Fact]
        public void SettersChangeLaterReports() {
            const string path = "/api/FileDownloadInfos";
            using var collector = new Collector();
            var api = collector.Api();
            api.FileDownloadInfos("bundle-1", 1, "v1", "");
            JToken before = Sent(collector, path, 1);
            // Setters affect only reports made after them. The first record shows the
            // constructor's values and an AccountLevel of 0, since the constructor takes no level.
            api.SetAccountLevel(12);
            api.SetCharacterID("char-2");
            api.SetMemberID("member-2");
            api.SetNickName("Nick2");
            api.SetChannelID("channel-2");
            api.SetChannelCode("CH02");
            api.FileDownloadInfos("bundle-2", 2, "v1", "");
            JToken after = Sent(collector, path, 2);

            Assert.Equal(0, (int)before["AccountLevel"]);
            Assert.Equal("member-1", (string)before["MemberID"]);
            Assert.Equal(12, (int)after["AccountLevel"]);
            Assert.Equal("char-2", (string)after["CharID"]);
            Assert.Equal("member-2", (string)after["MemberID"]);
            Assert.Equal("Nick2", (string)after["NickName"]);
            Assert.Equal("channel-2", (string)after["ChannelID"]);
            Assert.Equal("CH02", (string)after["ChannelCode"]);
        }
    }
}
