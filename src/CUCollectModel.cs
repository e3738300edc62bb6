/*
 * Holds the identity, version and device block plus an EventID, and unlike the event records it
 * has no _id or CharID field.
 */
using Newtonsoft.Json;
using CoreLogCollector.DataModel.Models.Enums;

namespace CoreLogCollector.DataModel.Models
{
    public class CUCollectModel
    {

       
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

        public string NickName;

        public int AccountLevel;

        public string AuthIP;

        public string AuthSEQ;

        /// <summary>
        /// EventID is the only field outside the repeated block, and its format is left to callers.
        /// </summary>
        public string EventID;

    }
}
