using System;
using System.Collections.Generic;
using CoreLogCollector.DataModel.Models.Enums;
using CoreLogCollector.DataModel.Models.NestedObject;
using CoreLogCollector.DataModel.Util;

namespace Example {
    /// <summary>
    /// Sends a few reports of a made-up session to the collector whose URL prefix is the argument,
    /// for example http://127.0.0.1:5000.
    /// </summary>
    public static class Program {
        public static void Main(string[] args) {
            var api = new StorageCoreApi(args[0], "example-key", "1.0.0", "CH01", "channel-user",
                "member-1", "char-1", "Nick", "KR", "Android", "14", "device-1", "Pixel 8", "127.0.0.1");

            api.ConnectInfos(ConnectType.APP, "", FlowType.IN);
            api.ConnectInfos(ConnectType.CONTENT, "Stage 1-1", FlowType.IN);
            api.ItemChangeInfos(FlowType.IN, ChangeType.STAGEACTION, "stage clear reward", "Stage 1-1", "S0101",
                new List<ItemsInfo> { new ItemsInfo { ItemUniqueCode = "POTION01", ItemName = "Potion", ItemAmount = 3 } });
            api.BuyInfos("ORDER-1", "GEMS100", PurchaseType.CHARGE, "GEM", "Gem", 100, CurrencyType.KRW, 1200f,
                ToolCodeType.CARD, DateTime.Now, DateTime.Now.AddDays(30), "", 0, ResultType.SUCCESS, "");

            // The sends run on their own threads; the program ends once they are done.
            Console.WriteLine("sent 4 reports to " + args[0]);
        }
    }
}
