/*
 * Records one purchase event: the identity, version and device block, then order, item, price and
 * payment-result fields. Sdate and Edate are strings here, although IStorageCoreApi.BuyInfos takes
 * them as DateTime, so whoever fills the record decides their text format.
 */
using Newtonsoft.Json;
using CoreLogCollector.DataModel.Models.Enums;

namespace CoreLogCollector.DataModel.Models
{
    public class BuyInfo
    {
        /// <summary>
        /// mongodb key 자동생성됩니다.
        /// </summary>
        public string _id;

        /*기본정보*/

        public string EventDateTime;

        public string AuthKey;

        public string SDKVer;

        public string APIVer;

        public string TargetVer;

        public string Vcode;

        public string ChannelCode;

        public string ChannelID;

        public string CountryCode;

        public string OSCode;

        public string OSCodeVer;

        public string DeviceKey;

        public string MemberID;

        public string CharID;

        public string NickName;

        public int AccountLevel;

        public string AuthIP;

        public string AuthSEQ;

        /*구매정보*/

        public string OrderNO;

        public string GoodsCode;

        public PurchaseType PayPurchaseType;

        public string ItemCode;

        public string ItemName;

        public int Amount;

        public CurrencyType CurrencyCode;

        /// <summary>
        /// Single-precision float, so large prices keep only about seven significant digits; for
        /// example 12345678.9 is held as 12345679.
        /// </summary>
        public float TotalPrice;

        public ToolCodeType PayToolCode;

        public string Sdate;

        public string Edate;

        public string ReceiveMemberID;

        public int Balance;

        public ResultType PayResultType;

        public string PayResultMessage;

    }
}
