/*
 * Records one change to an account, character, card, item or pet: the identity, version and device
 * block, then the changed object, a target, the kind of change, before and after levels, the
 * result, and any money spent.
 */
using Newtonsoft.Json;
using CoreLogCollector.DataModel.Models.Enums;

namespace CoreLogCollector.DataModel.Models
{
    public class ResourceChangeInfo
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

        /*대상자정보*/

        public ObjectType ChangeObjectType;
        public string UniqueCode;

        public long SeqCode;

        public string Name;

        public string TargetUniqueCode;

        public string TargetSeqCode;

        public string TargetName;

        public ChangeActType ResourceChangeStateType;

        /// <summary>
        /// Levels are strings, so "10" sorts before "9" when they are compared as text.
        /// </summary>
        public string BeforeLevel;

        public string AfterLevel;

        public string BeforeLevelDesc;

        public string AfterLevelDesc;

        /// <summary>
        /// If this field is never set it holds TRY, the zero member.
        /// </summary>
        public ResultType ChangeResultType;

        public string MoneyCode;

        public string MoneyName;

        public int MoneyAmount;
    }
}
