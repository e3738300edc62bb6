/*
 * Records one connection event: the identity, version and device block, then connection type,
 * content name, entry direction and a key. IStorageCoreApi.ConnectInfos takes all of these except
 * ConnectKey.
 */
using Newtonsoft.Json;
using CoreLogCollector.DataModel.Models.Enums;

namespace CoreLogCollector.DataModel.Models
{
    public class ConnectInfo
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

        /// <summary>
        /// If this field is never set it holds APP, the zero member of ConnectType.
        /// </summary>
        public ConnectType ConnectType;

        public string ContentName;

        public FlowType EntryType;

        public string ConnectKey;

    }
}
