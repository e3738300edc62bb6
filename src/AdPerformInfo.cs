/*
 * Records one promotion event as public fields: the identity, version and device block repeated
 * across these records, then the promotion fields. Its enum fields are written to JSON as member
 * names through their StringEnumConverter attribute.
 */
using Newtonsoft.Json;
using CoreLogCollector.DataModel.Models.Enums;
using CoreLogCollector.DataModel.Models.NestedObject;
using System.Collections.Generic;

namespace CoreLogCollector.DataModel.Models
{
    public class AdPerformInfo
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

   /*광고노출정보*/

        public ContentType PromoteContentType;

        public AdsActType PromoteAdsActType;

        public string PromoteContentName;

        public string PromoteContent;

        public string PromoteJoinKey;

        /// <summary>
        /// Stays null unless a caller assigns it, so a reader sees a missing list as null rather
        /// than as an empty one.
        /// </summary>
        public IEnumerable<JoinContent> PromoteJoinContent = null;

        public string ReferrerPageName;

    }
}
