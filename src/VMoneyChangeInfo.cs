/*
 * Records one currency change: the identity, version and device block, then direction, currency
 * name and kind, change reason, content, the amount moved and the balance held. IStorageCoreApi
 * takes it field by field or as batches of whole records.
 */
using Newtonsoft.Json;
using CoreLogCollector.DataModel.Models.Enums;

namespace CoreLogCollector.DataModel.Models
{
    public class VMoneyChangeInfo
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

  /*VMONEY증감정보*/

        public FlowType MoneyFlowType;

        public string MoneyName;

        public MoneyChangeType MoneyChangeType;

        public string MoneyChangeDetail;

        public string ContentName;

        public string ContentCode;

        public MoneyType MoneyType;

        /// <summary>
        /// Amount and HoldAmount are long, so balances beyond the int limit of 2,147,483,647 still
        /// fit.
        /// </summary>
        public long Amount;

        public long HoldAmount;

        public string MoneyChangeName;
    }
}
