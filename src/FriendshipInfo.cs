/*
 * Records one friend request step: the identity, version and device block, then the request type
 * and the other member's id, nickname, character id and level.
 */
using Newtonsoft.Json;
using CoreLogCollector.DataModel.Models.Enums;

namespace CoreLogCollector.DataModel.Models
{
    public class FriendshipInfo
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
        /// If this field is never set it serializes as ASK, the zero member of RequestType.
        /// </summary>
        public RequestType FriendRequestType;

        public string FriendMemberId;

        public string FriendNickName;

        /// <summary>
        /// Newtonsoft writes this field under its exact name, FriendCharId, so anything matching
        /// JSON keys must use that casing.
        /// </summary>
        public string FriendCharId;

        public int FriendLevel;

    }
}
