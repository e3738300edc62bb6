/*
 * Records one stage play: the identity, version and device block, then stage, result and combat
 * fields. Nested lists hold partners, worn items, skills, items used and enemies killed. Each list
 * defaults to null, so a record filled without them serializes those fields as null.
 */
using Newtonsoft.Json;
using CoreLogCollector.DataModel.Models.Enums;
using CoreLogCollector.DataModel.Models.NestedObject;
using System.Collections.Generic;

namespace CoreLogCollector.DataModel.Models
{
    public class ContentActInfo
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

        /*컨텐츠정보*/

        public StageType StageType;

        public string StageName;

        /// <summary>
        /// If IsAuto is never set it reads as AUTO, the zero member of AutoType.
        /// </summary>
        public AutoType IsAuto;

        public string StageGrade;

        public string StageResultGrade;

        public int StagePlayTime;

        public ResultType StageResult;

        public IEnumerable<PartnersInfo> StagePartnersInfo = null;

        public int RemainHP;

        public int RemainMP;

        public IEnumerable<WearItemInfo> WearItemInfo = null;

        public IEnumerable<SkillInfo> UseSkillInfo = null;

        public IEnumerable<ItemInfo> UseItemInfo = null;

        /// <summary>
        /// EnemyKill is a separate count and is not derived from EnemyKillInfo, so the two agree
        /// only if the caller keeps them in step.
        /// </summary>
        public int EnemyKill;

        public IEnumerable<EnemyInfo> EnemyKillInfo = null;

    }
}
