/*
 * Records one item gain or loss: the identity, version and device block, then direction, change
 * reason, content and a list of ItemsInfo entries. IStorageCoreApi takes it either field by field
 * or as a sequence of whole records.
 */
using Newtonsoft.Json;
using CoreLogCollector.DataModel.Models.Enums;
using CoreLogCollector.DataModel.Models.NestedObject;
using System.Collections.Generic;

namespace CoreLogCollector.DataModel.Models
{
    public class ItemChangeInfo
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

   /*아이템증감정보*/

        public FlowType ItemFlowType;

        /// <summary>
        /// Uses ChangeType, which lacks members that MoneyChangeType has, such as REPAIR and
        /// GUILDCREATE.
        /// </summary>
        public ChangeType ItemChangeType;

        public string ChangeDetail;

        public string ContentName;

        public string ContentCode;

        public IEnumerable<ItemsInfo> ItemsInfo = null;

        public string ChangeName;
    }
}
