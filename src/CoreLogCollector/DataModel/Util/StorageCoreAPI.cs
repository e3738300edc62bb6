/*
 * Builds game-client log events and posts each one as a JSON body over HTTP. One shared BaseInfo
 * value holds the identity, device and session fields. Every recording method copies those fields
 * into a new model object (or into caller-supplied objects), adds its own event fields and a local
 * timestamp, serializes the result with Json.NET, and passes it to the HttpUtilManager singleton
 * with the auth key, the base URL and a fixed endpoint path. The setters, FriendshipInfos and
 * ConnectInfos change that shared value, so call order matters: an event carries whatever was set
 * before it was built. Every recording method catches exceptions, logs them to the Unity console
 * and returns normally.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using CoreLogCollector.DataModel.Models;
using CoreLogCollector.DataModel.Models.Enums;
using CoreLogCollector.DataModel.Models.NestedObject;
using Newtonsoft.Json;
using UnityEngine;


namespace CoreLogCollector.DataModel.Util
{
    /// <summary>
    /// Each instance carries its own base URL and BaseInfo, so two instances keep separate sessions
    /// and identities. The public methods return nothing, and their callers cannot tell whether a
    /// post succeeded.
    /// </summary>
    public class StorageCoreApi : IStorageCoreApi
    {

        #region 형변수 선언
        /// <summary>
        /// 기본 Info에 넣어질 정보
        /// </summary>
        public struct BaseInfo
        {
            /// <summary>
            /// SDKVer and APIVer are always set by the StorageCoreApi constructor to fixed literals
            /// rather than taken from the caller, so every event from this class reports the same
            /// pair.
            /// </summary>
            public string SDKVer;
            public string APIVer;
            public string TargetVer;
            /// <summary>
            /// The StorageCoreApi constructor sets Vcode to an empty string, and nothing in this
            /// class changes it afterwards.
            /// </summary>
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
            /// <summary>
            /// The StorageCoreApi constructor sets AccountLevel to 0. It keeps that value until
            /// SetAccountLevel is called.
            /// </summary>
            public int AccountLevel;
            public string AuthKey;
            public string AuthIP;
            /// <summary>
            /// AuthSEQ groups events under one auth sequence. It is replaced only by ConnectInfos
            /// (IN plus APP) or by GetAuthSEQ when it is empty.
            /// </summary>
            public string AuthSEQ;

            /// <summary>
            /// The constructor copies every argument as given, without checks, so null or empty
            /// strings reach the serialized events unchanged. The only exception is AuthSEQ, which
            /// GetAuthSEQ fills in when it is empty.
            /// </summary>
            public BaseInfo(string SDKVer, string APIVer, string TargetVer, string Vcode, string ChannelCode, string ChannelID, string CountryCode, string OSCode, string OSCodeVer, string DeviceKey, string MemberID, string CharID, string NickName, int AccountLevel, string AuthKey, string AuthIP, string AuthSEQ)
            {
                this.SDKVer = SDKVer;
                this.APIVer = APIVer;
                this.TargetVer = TargetVer;
                this.Vcode = Vcode;
                this.ChannelCode = ChannelCode;
                this.ChannelID = ChannelID;
                this.CountryCode = CountryCode;
                this.OSCode = OSCode;
                this.OSCodeVer = OSCodeVer;
                this.DeviceKey = DeviceKey;
                this.MemberID = MemberID;
                this.CharID = CharID;
                this.NickName = NickName;
                this.AccountLevel = AccountLevel;
                this.AuthKey = AuthKey;
                this.AuthIP = AuthIP;
                this.AuthSEQ = AuthSEQ;
            }

            /// <summary>
            /// This method is lazy and also mutates: an empty AuthSEQ is replaced by a fresh Guid
            /// string and kept, so later calls on the same value return that same Guid. It is
            /// called through the baseInfo field, so the new value persists in the class. Calling
            /// it on a copy would lose it. A null AuthSEQ makes Equals throw a
            /// NullReferenceException, which the calling method's catch block logs, and that event
            /// is then not sent.
            /// </summary>
            public string GetAuthSEQ()
            {
                if(AuthSEQ.Equals("")) AuthSEQ = Guid.NewGuid().ToString();
                return AuthSEQ;
            }
        }
        #endregion

        #region 변수 선언
        /// <summary>
        /// urlPrefix is the base address given to the constructor. It goes to requestHttpPost
        /// unchanged, together with one of the endpoint paths below.
        /// </summary>
        private string urlPrefix;
        
        /// <summary>
        /// Each recording method uses exactly one of these endpoint paths. Both overloads of
        /// ItemChangeInfos share ItemChangeInfos_URL, and both overloads of VMoneyChangeInfos share
        /// VMoneyChangeInfos_URL.
        /// </summary>
        private const string ConnectInfos_URL= "/api/connectInfos";
        private const string ContentActInfos_URL = "/api/ContentActInfos";
        private const string FileDownloadInfos_URL = "/api/FileDownloadInfos";
        private const string AdPerformInfos_URL = "/api/AdPerformInfos";
        private const string InstallInfos_URL = "/api/InstallInfos";
        private const string FriendshipInfos_URL = "/api/FriendshipInfos";
        private const string ItemChangeInfos_URL = "/api/ItemChangeInfos";
        private const string VMoneyChangeInfos_URL = "/api/VMoneyChangeInfos";
        private const string ResourceChangeInfos_URL = "/api/ResourceChangeInfos";
        private const string BuyInfos_URL = "/api/BuyInfos";

        /// <summary>
        /// connectKey is null until ConnectInfos is first called with FlowType.IN and either APP or
        /// CONTENT. Other ConnectInfos calls reuse whatever value it holds, which may still be
        /// null.
        /// </summary>
        private string connectKey;
        /// <summary>
        /// authSeq is written only in ConnectInfos (IN plus APP), where it is copied straight into
        /// baseInfo.AuthSEQ. Events read the sequence from baseInfo, not from this field.
        /// </summary>
        private string authSeq;

        //각 함수마다 통일된 정보
        private BaseInfo baseInfo;
        //Device 모델
        private string DeviceModel;
        #endregion

        #region 함수 선언
        /// <summary>
        /// ContryCode fills BaseInfo.CountryCode, OSType fills OSCode, OSVersion fills OSCodeVer,
        /// DeviceID fills DeviceKey, and IPAddress fills AuthIP. DeviceModel is kept outside
        /// BaseInfo because only InstallInfos sends it.
        /// </summary>
        public StorageCoreApi(
            string Url,
            string AuthKey,
            string TargetVer,
            string ChannelCode,
            string ChannelID,
            string MemberID,
            string CharID,
            string NickName,
            string ContryCode,
            string OSType,
            string OSVersion,
            string DeviceID,
            string DeviceModel,
            string IPAddress
        ){
            urlPrefix = Url;
            // A new Guid is created here so that events sent before any ConnectInfos call still
            // carry a non-empty AuthSEQ. The first ConnectInfos call with IN and APP replaces it.
            baseInfo = new BaseInfo("1.0.12", "1.0.1", TargetVer, "", ChannelCode, ChannelID,
                                    ContryCode, OSType, OSVersion, DeviceID, MemberID, CharID, NickName, 0, AuthKey, IPAddress, Guid.NewGuid().ToString());
            // DeviceModel is stored apart from baseInfo and is read only by InstallInfos, as
            // DeviceName.
            this.DeviceModel = DeviceModel;
        }

        /// <summary>
        /// This setter and the ones below write directly into the baseInfo field, a struct held by
        /// value. The change shows up only in events built after the call, and events already
        /// serialized keep their old values.
        /// </summary>
        public void SetAccountLevel(int AccountLevel){
            baseInfo.AccountLevel = AccountLevel;
        }

        public void SetCharacterID(string CharacterID){
            // FriendshipInfos also overwrites CharID, so the last of the two calls decides the
            // CharID that later events carry.
            baseInfo.CharID = CharacterID;
        }

        public void SetMemberID(string MemberID){
            baseInfo.MemberID = MemberID;
        }
        
        public void SetNickName(string NickName){
            baseInfo.NickName = NickName;
        }

        public void SetChannelID(string ChannelID){
            baseInfo.ChannelID = ChannelID;
        }
        
        public void SetChannelCode(string ChannelCode){
            baseInfo.ChannelCode = ChannelCode;
        }
        
        /// <summary>
        /// 사용자의 접속 정보를 기록
        /// </summary>
        /// <param name="connectType">접속타입</param>
        /// <param name="contentName">컨텐츠명</param>
        /// <param name="entryType">입장구분타입</param>
        public void ConnectInfos(ConnectType connectType, string contentName, FlowType entryType){
            // This method decides the session keys before building the record, so the record it
            // sends already carries the new keys. For example, IN with APP gives the same new Guid
            // to both connectKey and AuthSEQ. IN with CONTENT gives only connectKey a new Guid.
            // Any other pair (for example, a non-IN flow) changes neither key and reuses the
            // current ones.
            try{
                //타입이 첫 실행이고 타입이 어플 최초실행일 때 AUTH값 초기화한다.
                if(entryType == FlowType.IN && connectType == ConnectType.APP){
                    // Reusing one Guid for both keys means that right after an app entry the
                    // record's ConnectKey and AuthSEQ are equal. A later CONTENT entry then gives
                    // connectKey a new value and leaves AuthSEQ as it was.
                    string key = Guid.NewGuid().ToString();
                    connectKey = key;
                    authSeq = key;

                    // This write goes to the field itself, so every later event from any method
                    // carries the new AuthSEQ, not only this connect record.
                    baseInfo.AuthSEQ = authSeq;
                }else if(entryType == FlowType.IN && connectType == ConnectType.CONTENT){
                    // A content entry starts a new connect key inside the same auth sequence.
                    // AuthSEQ and the authSeq field are deliberately left alone on this branch.
                    string key  = Guid.NewGuid().ToString();
                    connectKey = key;
                }

                ConnectInfo info = new ConnectInfo();
                // This is local device time without a time-zone offset, formatted with the
                // invariant culture. It always uses Western digits and a 24-hour clock, whatever
                // the device locale, for example "yyyy-MM-dd HH:mm:ss" gives a fixed 19-character
                // string.
                info.EventDateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                // The same block of base fields is copied field by field in every recording
                // method, so a field added to BaseInfo reaches the server only if it is added to
                // each of these blocks and to the models.
                info.SDKVer = baseInfo.SDKVer;
                info.APIVer = baseInfo.APIVer;
                info.TargetVer = baseInfo.TargetVer;
                info.Vcode = baseInfo.Vcode;
                info.ChannelCode = baseInfo.ChannelCode;
                info.ChannelID = baseInfo.ChannelID;
                info.CountryCode = baseInfo.CountryCode;
                info.OSCode = baseInfo.OSCode;
                info.OSCodeVer = baseInfo.OSCodeVer;
                info.DeviceKey = baseInfo.DeviceKey;
                info.MemberID = baseInfo.MemberID;
                info.CharID = baseInfo.CharID;
                info.NickName = baseInfo.NickName;
                info.AccountLevel = baseInfo.AccountLevel;
                info.AuthKey = baseInfo.AuthKey;
                info.AuthIP = baseInfo.AuthIP;
                // GetAuthSEQ is used rather than the raw field, so an empty AuthSEQ is replaced
                // with a Guid before it is sent, and that Guid is kept for the events after it.
                info.AuthSEQ = baseInfo.GetAuthSEQ();
                info.ConnectType = connectType;
                info.ContentName = contentName;
                info.EntryType = entryType;
                // connectKey is read after the branch above, so an entry call sends its new key. A
                // call that comes before any IN entry sends the field's current value, which is
                // null on a new instance.
                info.ConnectKey = connectKey;

                // Json.NET serializes the model with default settings here. Any member naming,
                // enum format or null handling comes from attributes on the model types.
                string input = JsonConvert.SerializeObject(info);
                
                HttpUtilManager httpManager = HttpUtilManager.getInstance();
                // The auth key is passed separately from the body, as well as inside it. The
                // prefix and endpoint path are also passed separately, not joined here.
                httpManager.requestHttpPost(baseInfo.AuthKey, urlPrefix, ConnectInfos_URL, input);
            }catch(Exception e){
                // Any exception from building, serializing or posting is only logged to the Unity
                // console. The method returns normally and the event is dropped, so callers never
                // see a failure.
                Debug.LogError(e);
            }
        }

        /// <summary>
        /// 모험 활동 정보 기록
        /// </summary>
        /// <param name="ContentActStageType">스테이지 타입</param>
        /// <param name="StageName">스테이지명</param>
        /// <param name="IsAuto">자동 모드 여부</param>
        /// <param name="StageGrade">스테이지 난이도</param>
        /// <param name="StageResultGrade">스테이지 리저트 등급</param>
        /// <param name="StagePlayTime">스테이지 플레이 시간</param>
        /// <param name="StageResult">스테이지 결과</param>
        /// <param name="StagePartnersInfo">스테이지 참가인원 정보</param>
        /// <param name="RemainHP">스테이지 결과 HP</param>
        /// <param name="RemainMP">스테이지 결과 MP</param>
        /// <param name="WearItemInfo">스테이지 장착아이템 정보</param>
        /// <param name="UseSkillInfo">스테이지 사용스킬 정보</param>
        /// <param name="UseItemInfo">스테이지 사용물약 정보</param>
        /// <param name="EnemyKill">스테이지 적 처치수</param>
        /// <param name="EnemyKillInfo">스테이지 몬스터 정보</param>
        /// <returns></returns>
        public void ContentActInfos(
            StageType ContentActStageType,
            string StageName,
            AutoType IsAuto,
            string StageGrade,
            string StageResultGrade,
            int StagePlayTime,
            ResultType StageResult,
            IEnumerable<PartnersInfo> StagePartnersInfo,
            int RemainHP,
            int RemainMP,
            IEnumerable<WearItemInfo> WearItemInfo,
            IEnumerable<SkillInfo> UseSkillInfo,
            IEnumerable<ItemInfo> UseItemInfo,
            int EnemyKill,
            IEnumerable<EnemyInfo> EnemyKillInfo
            ){
            // The collection arguments are stored by reference and enumerated only when
            // serialized. Changes the caller makes to them before SerializeObject runs are
            // therefore included, while changes after it are not.
            try{
                ContentActInfo info = new ContentActInfo();
                info.EventDateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                info.SDKVer = baseInfo.SDKVer;
                info.APIVer = baseInfo.APIVer;
                info.TargetVer = baseInfo.TargetVer;
                info.Vcode = baseInfo.Vcode;
                info.ChannelCode = baseInfo.ChannelCode;
                info.ChannelID = baseInfo.ChannelID;
                info.CountryCode = baseInfo.CountryCode;
                info.OSCode = baseInfo.OSCode;
                info.OSCodeVer = baseInfo.OSCodeVer;
                info.DeviceKey = baseInfo.DeviceKey;
                info.MemberID = baseInfo.MemberID;
                info.CharID = baseInfo.CharID;
                info.NickName = baseInfo.NickName;
                info.AccountLevel = baseInfo.AccountLevel;
                info.AuthKey = baseInfo.AuthKey;
                info.AuthIP = baseInfo.AuthIP;
                // As in ConnectInfos, this may create and keep a new AuthSEQ if the stored one is
                // empty.
                info.AuthSEQ = baseInfo.GetAuthSEQ();
                info.StageType = ContentActStageType;
                info.StageName = StageName;
                info.IsAuto = IsAuto;
                info.StageGrade = StageGrade;
                info.StageResultGrade = StageResultGrade;
                info.StagePlayTime = StagePlayTime;
                info.StageResult = StageResult;
                // A null collection is passed through as is. How it appears in the JSON depends on
                // the serializer settings of the ContentActInfo model.
                info.StagePartnersInfo = StagePartnersInfo;
                info.RemainHP = RemainHP;
                info.RemainMP = RemainMP;
                info.WearItemInfo = WearItemInfo;
                info.UseSkillInfo = UseSkillInfo;
                info.UseItemInfo = UseItemInfo;
                info.EnemyKill = EnemyKill;
                info.EnemyKillInfo = EnemyKillInfo;

                // This posts one JSON object to ContentActInfos_URL.
                string input = JsonConvert.SerializeObject(info);
                
                HttpUtilManager httpManager = HttpUtilManager.getInstance();
                httpManager.requestHttpPost(baseInfo.AuthKey, urlPrefix, ContentActInfos_URL, input);
            }catch(Exception e){
                // A failure here affects only this event. The shared baseInfo is left as it was,
                // apart from any AuthSEQ that GetAuthSEQ has already filled in.
                Debug.LogError(e);
            }
        }

        /// <summary>
        /// 파일 다운로드 정보 기록
        /// </summary>
        /// <param name="FileName">파일명</param>
        /// <param name="FileSeq">파일 시퀀스</param>
        /// <param name="FileVersion">에셋 번들 버전</param>
        /// <param name="ErrorMessage">에러 메시지</param>
        /// <returns></returns>
        public void FileDownloadInfos(string FileName, int FileSeq, string FileVersion, string ErrorMessage){
            // The connection type is read from Unity at the moment of the call, not when the
            // download happened, so it reflects the current network.
            try{
                FileDownloadInfo info = new FileDownloadInfo();
                info.EventDateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                info.SDKVer = baseInfo.SDKVer;
                info.APIVer = baseInfo.APIVer;
                info.TargetVer = baseInfo.TargetVer;
                info.Vcode = baseInfo.Vcode;
                info.ChannelCode = baseInfo.ChannelCode;
                info.ChannelID = baseInfo.ChannelID;
                info.CountryCode = baseInfo.CountryCode;
                info.OSCode = baseInfo.OSCode;
                info.OSCodeVer = baseInfo.OSCodeVer;
                info.DeviceKey = baseInfo.DeviceKey;
                info.MemberID = baseInfo.MemberID;
                info.CharID = baseInfo.CharID;
                info.NickName = baseInfo.NickName;
                info.AccountLevel = baseInfo.AccountLevel;
                info.AuthKey = baseInfo.AuthKey;
                info.AuthIP = baseInfo.AuthIP;
                info.AuthSEQ = baseInfo.GetAuthSEQ();

                // WIFI is the starting value, so any state the two checks below do not match,
                // including NetworkReachability.NotReachable, is reported as WIFI. An offline
                // device therefore sends WIFI.
                ConMethodType ConMethodType = ConMethodType.WIFI;
                
                //네트워크 타입 확인 wifi 인지 3G,4G인지 확인
                if(Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork){
                    // ReachableViaCarrierDataNetwork means mobile data, which maps to DATA.
                    ConMethodType = ConMethodType.DATA;
                }else if(Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork){
                    // This branch sets the same value as the default. The report comes out the
                    // same even without it.
                    ConMethodType = ConMethodType.WIFI;
                }
                 
                // FileSeq and the strings are sent unchanged. An empty ErrorMessage is sent as an
                // empty string, not left out.
                info.FileName = FileName;
                info.FileSeq = FileSeq;
                info.FileVersion = FileVersion;
                info.MethodType = ConMethodType;
                info.ErrorMessage = ErrorMessage;

                string input = JsonConvert.SerializeObject(info);
                HttpUtilManager httpManager = HttpUtilManager.getInstance();
                // Each call sends one object to FileDownloadInfos_URL.
                httpManager.requestHttpPost(baseInfo.AuthKey, urlPrefix, FileDownloadInfos_URL, input);
            }catch(Exception e){
                Debug.LogError(e);
            }
        }

        /// <summary>
        /// 프로모션 참여 기록
        /// </summary>
        /// <param name="PromoteContentType">컨텐츠 타입</param>
        /// <param name="PromoteAdsActType">광고 행동 타입</param>
        /// <param name="PromoteContentName">컨텐츠명</param>
        /// <param name="PromoteContent">프로모션 컨텐츠</param>
        /// <param name="PromoteJoinKey">프로모션 참여 ID</param>
        /// <param name="PromoteJoinContent">프로모션 내용</param>
        /// <param name="ReferrerPageName">참조페이지명</param>
        /// <returns></returns>
        public void AdPerformInfos(ContentType PromoteContentType, AdsActType PromoteAdsActType, string PromoteContentName, string PromoteContent, string PromoteJoinKey, IEnumerable<JoinContent> PromoteJoinContent, string ReferrerPageName){
            // Apart from the base fields and the timestamp, every argument is copied unchanged.
            // PromoteJoinContent is kept by reference until serialization.
            try{
                AdPerformInfo info = new AdPerformInfo();
                info.EventDateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                info.SDKVer = baseInfo.SDKVer;
                info.APIVer = baseInfo.APIVer;
                info.TargetVer = baseInfo.TargetVer;
                info.Vcode = baseInfo.Vcode;
                info.ChannelCode = baseInfo.ChannelCode;
                info.ChannelID = baseInfo.ChannelID;
                info.CountryCode = baseInfo.CountryCode;
                info.OSCode = baseInfo.OSCode;
                info.OSCodeVer = baseInfo.OSCodeVer;
                info.DeviceKey = baseInfo.DeviceKey;
                info.MemberID = baseInfo.MemberID;
                info.CharID = baseInfo.CharID;
                info.NickName = baseInfo.NickName;
                info.AccountLevel = baseInfo.AccountLevel;
                info.AuthKey = baseInfo.AuthKey;
                info.AuthIP = baseInfo.AuthIP;
                // GetAuthSEQ can fill in an empty sequence here too, so the first event of any
                // kind that finds it empty decides the value later events share.
                info.AuthSEQ = baseInfo.GetAuthSEQ();
                info.PromoteContentType = PromoteContentType;
                info.PromoteAdsActType = PromoteAdsActType;
                info.PromoteContentName = PromoteContentName;
                info.PromoteContent = PromoteContent;
                info.PromoteJoinKey = PromoteJoinKey;
                info.PromoteJoinContent = PromoteJoinContent;
                info.ReferrerPageName = ReferrerPageName;

                string input = JsonConvert.SerializeObject(info);
                
                HttpUtilManager httpManager = HttpUtilManager.getInstance();
                // The body is one AdPerformInfo object sent to AdPerformInfos_URL.
                httpManager.requestHttpPost(baseInfo.AuthKey, urlPrefix, AdPerformInfos_URL, input);
            }catch(Exception e){
                Debug.LogError(e);
            }
        }

        /// <summary>
        /// 어플 설치 정보 설정
        /// </summary>
        /// <param name="AppInstallType">설치 구분 타입</param>
        /// <param name="ReferrerURL">APP Maket URL</param>
        /// <param name="APPVersion">게임 버젼</param>
        /// <param name="DeviceInstallStateType">설치 상태 타입</param>
        /// <param name="DeviceInstallResult">설치 결과</param>
        /// <param name="InstallErrorMessage">에러 메시지</param>
        /// <param name="PushToken">푸시토큰</param>
        /// <returns></returns>
        public void InstallInfos(InstallType AppInstallType, string ReferrerURL, string APPVersion, StateType DeviceInstallStateType, ResultType DeviceInstallResult, string InstallErrorMessage, string PushToken){
            try{
                // Besides the caller's arguments, this record is the only one that adds hardware
                // details, read from Unity's SystemInfo at call time and from the DeviceModel
                // given to the constructor.
                InstallInfo info = new InstallInfo();
                info.EventDateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                info.SDKVer = baseInfo.SDKVer;
                info.APIVer = baseInfo.APIVer;
                info.TargetVer = baseInfo.TargetVer;
                info.Vcode = baseInfo.Vcode;
                info.ChannelCode = baseInfo.ChannelCode;
                info.ChannelID = baseInfo.ChannelID;
                info.CountryCode = baseInfo.CountryCode;
                info.OSCode = baseInfo.OSCode;
                info.OSCodeVer = baseInfo.OSCodeVer;
                info.DeviceKey = baseInfo.DeviceKey;
                info.MemberID = baseInfo.MemberID;
                info.CharID = baseInfo.CharID;
                info.NickName = baseInfo.NickName;
                info.AccountLevel = baseInfo.AccountLevel;
                info.AuthKey = baseInfo.AuthKey;
                info.AuthIP = baseInfo.AuthIP;
                info.AuthSEQ = baseInfo.GetAuthSEQ();
                info.AppInstallType = AppInstallType;
                info.ReferrerURL = ReferrerURL;
                info.APPVersion = APPVersion;
                // DeviceName comes from the constructor argument, not from SystemInfo, so it is
                // whatever string the caller gave at construction.
                info.DeviceName = DeviceModel;
                info.DeviceCPU = SystemInfo.processorType; 
                // systemMemorySize is an int number of megabytes, which becomes a plain digit
                // string, for example 4096 becomes "4096".
                info.DeviceRAM = SystemInfo.systemMemorySize.ToString();
                info.DeviceGPU = SystemInfo.graphicsDeviceName;
                // DeviceOSVersion is Unity's full operatingSystem description. It is separate from
                // OSCodeVer, which comes from the constructor argument.
                info.DeviceOSVersion = SystemInfo.operatingSystem;
                info.DeviceInstallStateType = DeviceInstallStateType;
                info.DeviceInstallResult = DeviceInstallResult;
                info.InstallErrorMessage = InstallErrorMessage;
                info.PushToken = PushToken;

                string input = JsonConvert.SerializeObject(info);
                
                HttpUtilManager httpManager = HttpUtilManager.getInstance();
                // The push token is posted in the body along with the other install fields.
                httpManager.requestHttpPost(baseInfo.AuthKey, urlPrefix, InstallInfos_URL, input);
            }catch(Exception e){
                Debug.LogError(e);
            }
        }

        /// <summary>
        /// 사용자 친구 요청 정보 기록
        /// </summary>
        /// <param name="FriendRequestType">친구 요청 구분</param>
        /// <param name="FriendMemberId">멤버 아이디</param>
        /// <param name="CharID">캐릭터 아이디</param>
        /// <param name="FriendNickName">닉네임명</param>
        /// <param name="FriendCharID">캐릭터아이디</param>
        /// <param name="FriendLevel">레벨</param>
        /// <returns></returns>
        public void FriendshipInfos(RequestType FriendRequestType, string FriendMemberId, string CharID, string FriendNickName, string FriendCharID, int FriendLevel){
            // The CharID argument is written into the shared baseInfo first, so this event carries
            // it. Every later event from any method also carries it until SetCharacterID or
            // another FriendshipInfos call changes it.
            try{
                baseInfo.CharID = CharID;

                FriendshipInfo info = new FriendshipInfo();
                info.EventDateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                info.SDKVer = baseInfo.SDKVer;
                info.APIVer = baseInfo.APIVer;
                info.TargetVer = baseInfo.TargetVer;
                info.Vcode = baseInfo.Vcode;
                info.ChannelCode = baseInfo.ChannelCode;
                info.ChannelID = baseInfo.ChannelID;
                info.CountryCode = baseInfo.CountryCode;
                info.OSCode = baseInfo.OSCode;
                info.OSCodeVer = baseInfo.OSCodeVer;
                info.DeviceKey = baseInfo.DeviceKey;
                info.MemberID = baseInfo.MemberID;
                // This reads the value just assigned above, so it always equals the CharID
                // argument.
                info.CharID = baseInfo.CharID;
                info.NickName = baseInfo.NickName;
                info.AccountLevel = baseInfo.AccountLevel;
                info.AuthKey = baseInfo.AuthKey;
                info.AuthIP = baseInfo.AuthIP;
                info.AuthSEQ = baseInfo.GetAuthSEQ();
                info.FriendRequestType = FriendRequestType;
                info.FriendMemberId = FriendMemberId;
                info.FriendNickName = FriendNickName;
                // The FriendCharID argument goes into the model member spelled FriendCharId. The
                // other friend fields keep their argument names.
                info.FriendCharId = FriendCharID;
                info.FriendLevel = FriendLevel;

                string input = JsonConvert.SerializeObject(info);
                
                HttpUtilManager httpManager = HttpUtilManager.getInstance();
                // The body is one FriendshipInfo object sent to FriendshipInfos_URL.
                httpManager.requestHttpPost(baseInfo.AuthKey, urlPrefix, FriendshipInfos_URL, input);
            }catch(Exception e){
                Debug.LogError(e);
            }
        }

        /// <summary>
        /// 사용자 아이템 변화를 추적 한다. - 리스트
        /// </summary>
        /// <param name="ItemFlowType">전/후 구분</param>
        /// <param name="ItemChangeType">변경 구분 타입</param>
        /// <param name="ChangeDetail">변경 상세 설명</param>
        /// <param name="ContentName">컨텐츠명</param>
        /// <param name="ContentCode">파트별 코드</param>
        /// <param name="ItemsInfo">변경 아이템 리스트</param>
        /// <param name="ChangeName">변경자명</param>
        /// <returns></returns>
        public void ItemChangeInfos(FlowType ItemFlowType, ChangeType ItemChangeType, string ChangeDetail, string ContentName, string ContentCode, IEnumerable<ItemsInfo> ItemsInfo, string ChangeName = ""){
            // ChangeName defaults to an empty string, so callers that omit it still send the
            // member, with an empty value.
            try{
                ItemChangeInfo info = new ItemChangeInfo();
                info.EventDateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                info.SDKVer = baseInfo.SDKVer;
                info.APIVer = baseInfo.APIVer;
                info.TargetVer = baseInfo.TargetVer;
                info.Vcode = baseInfo.Vcode;
                info.ChannelCode = baseInfo.ChannelCode;
                info.ChannelID = baseInfo.ChannelID;
                info.CountryCode = baseInfo.CountryCode;
                info.OSCode = baseInfo.OSCode;
                info.OSCodeVer = baseInfo.OSCodeVer;
                info.DeviceKey = baseInfo.DeviceKey;
                info.MemberID = baseInfo.MemberID;
                info.CharID = baseInfo.CharID;
                info.NickName = baseInfo.NickName;
                info.AccountLevel = baseInfo.AccountLevel;
                info.AuthKey = baseInfo.AuthKey;
                info.AuthIP = baseInfo.AuthIP;
                // GetAuthSEQ is called through the field, so any Guid it creates here is kept in
                // baseInfo.
                info.AuthSEQ = baseInfo.GetAuthSEQ();
                info.ItemFlowType = ItemFlowType;
                info.ItemChangeType = ItemChangeType;
                info.ChangeDetail = ChangeDetail;
                info.ContentName = ContentName;
                info.ContentCode = ContentCode;
                // The items collection is kept by reference and enumerated during serialization
                // below.
                info.ItemsInfo = ItemsInfo;
                info.ChangeName = ChangeName;

                string input = JsonConvert.SerializeObject(info);
                
                HttpUtilManager httpManager = HttpUtilManager.getInstance();
                // This single-record overload posts one JSON object to the same endpoint that the
                // batch overload uses for its comma-joined objects.
                httpManager.requestHttpPost(baseInfo.AuthKey, urlPrefix, ItemChangeInfos_URL, input);
            }catch(Exception e){
                Debug.LogError(e);
            }
        }

        /// <summary>
        /// 사용자 아이템 변화를 추적 한다. - 단체
        /// </summary>
        /// <param name="ItemChangeInfoList">아이템 변화정보 리스트</param>
        /// <returns></returns>
        public void ItemChangeInfos(IEnumerable<ItemChangeInfo> ItemChangeInfoList){
            // The caller's ItemChangeInfo objects are stamped in place, so after the call they
            // hold this instance's base fields and timestamps. The sequence is enumerated twice,
            // once in the loop and once by the serializer, so it must give back the same objects
            // both times for the stamps to be sent. A null list throws in the foreach, which is
            // caught and logged, and nothing is sent.
            try{
                foreach(ItemChangeInfo info in ItemChangeInfoList){
                    // DateTime.Now is read once per item, so items in one batch can carry
                    // timestamps one second apart if the loop crosses a second boundary.
                    info.EventDateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                    info.SDKVer = baseInfo.SDKVer;
                    info.APIVer = baseInfo.APIVer;
                    info.TargetVer = baseInfo.TargetVer;
                    info.Vcode = baseInfo.Vcode;
                    info.ChannelCode = baseInfo.ChannelCode;
                    info.ChannelID = baseInfo.ChannelID;
                    info.CountryCode = baseInfo.CountryCode;
                    info.OSCode = baseInfo.OSCode;
                    info.OSCodeVer = baseInfo.OSCodeVer;
                    info.DeviceKey = baseInfo.DeviceKey;
                    info.MemberID = baseInfo.MemberID;
                    // Any CharID already set on the caller's items is overwritten with
                    // baseInfo.CharID. The same applies to every base field assigned in this loop.
                    info.CharID = baseInfo.CharID;
                    info.NickName = baseInfo.NickName;
                    info.AccountLevel = baseInfo.AccountLevel;
                    info.AuthKey = baseInfo.AuthKey;
                    info.AuthIP = baseInfo.AuthIP;
                    // The first item may create a new AuthSEQ if the stored one is empty. Every
                    // later item then gets that same value, because the field keeps it.
                    info.AuthSEQ = baseInfo.GetAuthSEQ();
                }
                
                // The array is serialized and then its outer brackets are removed by dropping the
                // first and last characters. For example, two items become "{...},{...}", and an
                // empty list serializes to "[]", which leaves an empty string that is still
                // posted.
                string input = JsonConvert.SerializeObject(ItemChangeInfoList);

                //리스트로 입력하여 List표시가 들어가므로 제거한다.
                input = input.Substring(1, input.Length-2);

                HttpUtilManager httpManager = HttpUtilManager.getInstance();
                // The comma-joined objects go to ItemChangeInfos_URL, the same path the
                // single-record overload uses.
                httpManager.requestHttpPost(baseInfo.AuthKey, urlPrefix, ItemChangeInfos_URL, input);
            }catch(Exception e){
                // A failure partway through the loop leaves the items already stamped as they are,
                // and nothing is posted.
                Debug.LogError(e);
            }
        }

        /// <summary>
        /// 사용자 게임 머니 변화를 추적 한다.-단일
        /// </summary>
        /// <param name="MoneyFlowType">전/후 구분</param>
        /// <param name="MoneyName">머니명</param>
        /// <param name="MoneyChangeType">변경 구분 타입</param>
        /// <param name="MoneyChangeDetail">변경 상세 설명</param>
        /// <param name="ContentName">컨텐츠명</param>
        /// <param name="ContentCode">파트별 코드</param>
        /// <param name="MoneyType">변경 타입</param>
        /// <param name="Amount">재화 수량</param>
        /// <param name="HoldAmount">보유량</param>
        /// <param name="MoneyChangeName">변경자명</param>
        /// <returns></returns>
        public void VMoneyChangeInfos(FlowType MoneyFlowType, string MoneyName, MoneyChangeType MoneyChangeType, string MoneyChangeDetail, string ContentName, string ContentCode, MoneyType MoneyType, long Amount, long HoldAmount, string MoneyChangeName = ""){
            // Amount and HoldAmount are longs and are copied unchanged. No check is made that the
            // amount and the held balance agree.
            try{
                VMoneyChangeInfo info = new VMoneyChangeInfo();
                info.EventDateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                info.SDKVer = baseInfo.SDKVer;
                info.APIVer = baseInfo.APIVer;
                info.TargetVer = baseInfo.TargetVer;
                info.Vcode = baseInfo.Vcode;
                info.ChannelCode = baseInfo.ChannelCode;
                info.ChannelID = baseInfo.ChannelID;
                info.CountryCode = baseInfo.CountryCode;
                info.OSCode = baseInfo.OSCode;
                info.OSCodeVer = baseInfo.OSCodeVer;
                info.DeviceKey = baseInfo.DeviceKey;
                info.MemberID = baseInfo.MemberID;
                info.CharID = baseInfo.CharID;
                info.NickName = baseInfo.NickName;
                info.AccountLevel = baseInfo.AccountLevel;
                info.AuthKey = baseInfo.AuthKey;
                info.AuthIP = baseInfo.AuthIP;
                // As with the other events, an empty stored AuthSEQ is filled in here and kept for
                // later calls.
                info.AuthSEQ = baseInfo.GetAuthSEQ();
                info.MoneyFlowType = MoneyFlowType;
                info.MoneyName = MoneyName;
                info.MoneyChangeType = MoneyChangeType;
                info.MoneyChangeDetail = MoneyChangeDetail;
                info.ContentName = ContentName;
                info.ContentCode = ContentCode;
                info.MoneyType = MoneyType;
                info.Amount = Amount;
                info.HoldAmount = HoldAmount;
                // MoneyChangeName defaults to an empty string when omitted, and it is sent like
                // that.
                info.MoneyChangeName = MoneyChangeName;

                string input = JsonConvert.SerializeObject(info);
                
                HttpUtilManager httpManager = HttpUtilManager.getInstance();
                // The body is one VMoneyChangeInfo object sent to VMoneyChangeInfos_URL.
                httpManager.requestHttpPost(baseInfo.AuthKey, urlPrefix, VMoneyChangeInfos_URL, input);
            }catch(Exception e){
                Debug.LogError(e);
            }
        }

        /// <summary>
        /// 사용자 게임 머니 변화를 추적 한다.- 단체
        /// </summary>
        /// <param name="VMoneyChangeInfoList">머니 변화정보 리스트</param>
        /// <returns></returns>
        public void VMoneyChangeInfos(IEnumerable<VMoneyChangeInfo> VMoneyChangeInfoList){
            // This works like the batch ItemChangeInfos. Caller objects are stamped in place, the
            // sequence is enumerated twice, and a null list is caught and logged without posting
            // anything.
            try{
                foreach(VMoneyChangeInfo info in VMoneyChangeInfoList){
                    // Each item reads its own timestamp, so items in one batch need not share the
                    // same second.
                    info.EventDateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                    info.SDKVer = baseInfo.SDKVer;
                    info.APIVer = baseInfo.APIVer;
                    info.TargetVer = baseInfo.TargetVer;
                    info.Vcode = baseInfo.Vcode;
                    info.ChannelCode = baseInfo.ChannelCode;
                    info.ChannelID = baseInfo.ChannelID;
                    info.CountryCode = baseInfo.CountryCode;
                    info.OSCode = baseInfo.OSCode;
                    info.OSCodeVer = baseInfo.OSCodeVer;
                    info.DeviceKey = baseInfo.DeviceKey;
                    info.MemberID = baseInfo.MemberID;
                    info.CharID = baseInfo.CharID;
                    info.NickName = baseInfo.NickName;
                    info.AccountLevel = baseInfo.AccountLevel;
                    info.AuthKey = baseInfo.AuthKey;
                    info.AuthIP = baseInfo.AuthIP;
                    info.AuthSEQ = baseInfo.GetAuthSEQ();
                }
                
                // The same bracket stripping applies: three items post as three comma-joined
                // objects, and an empty list posts an empty string.
                string input = JsonConvert.SerializeObject(VMoneyChangeInfoList);

                //리스트로 입력하여 List표시가 들어가므로 제거한다.
                input = input.Substring(1, input.Length-2);

                HttpUtilManager httpManager = HttpUtilManager.getInstance();
                // This uses the endpoint of the single-record money overload.
                httpManager.requestHttpPost(baseInfo.AuthKey, urlPrefix, VMoneyChangeInfos_URL, input);
            }catch(Exception e){
                Debug.LogError(e);
            }
        }
        
        /// <summary>
        /// 유저의 재화 변화를 기록
        /// </summary>
        /// <param name="ChangeObjectType">자원 Type</param>
        /// <param name="UniqueCode">자원 유니크 코드</param>
        /// <param name="SeqCode">자원 시퀀스</param>
        /// <param name="Name">자원 명</param>
        /// <param name="TargetUniqueCode">대상 자원 유니크 코드</param>
        /// <param name="TargetSeqCode">대상 자원 시퀀스</param>
        /// <param name="TargetName">대상 자원 명</param>
        /// <param name="ResourceChangeStateType">자원 강화 상테 타입</param>
        /// <param name="BeforeLevel">강화 이전 레벨</param>
        /// <param name="AfterLevel">강화 후 레벨</param>
        /// <param name="BeforeLevelDesc">강화 이전 레벨 상세</param>
        /// <param name="AfterLevelDesc">강화 후 레벨 상세</param>
        /// <param name="ChangeResultType">강화 결과 타입</param>
        /// <param name="MoneyCode">강화주재료 코드</param>
        /// <param name="MoneyName">강화주재료 명</param>
        /// <param name="MoneyAmount">강화주재료 개수</param>
        /// <returns></returns>
        public void ResourceChangeInfos(ObjectType ChangeObjectType, string UniqueCode, long SeqCode, string Name, string TargetUniqueCode, 
                                        string TargetSeqCode, string TargetName, ChangeActType ResourceChangeStateType, string BeforeLevel, string AfterLevel, 
                                        string BeforeLevelDesc, string AfterLevelDesc, ResultType ChangeResultType, string MoneyCode, string MoneyName, int MoneyAmount){
            // Arguments are copied into the model without conversion. SeqCode is a long, while
            // TargetSeqCode is a string, and both are passed on unchanged.
            try{
                ResourceChangeInfo info = new ResourceChangeInfo();
                info.EventDateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                info.SDKVer = baseInfo.SDKVer;
                info.APIVer = baseInfo.APIVer;
                info.TargetVer = baseInfo.TargetVer;
                info.Vcode = baseInfo.Vcode;
                info.ChannelCode = baseInfo.ChannelCode;
                info.ChannelID = baseInfo.ChannelID;
                info.CountryCode = baseInfo.CountryCode;
                info.OSCode = baseInfo.OSCode;
                info.OSCodeVer = baseInfo.OSCodeVer;
                info.DeviceKey = baseInfo.DeviceKey;
                info.MemberID = baseInfo.MemberID;
                info.CharID = baseInfo.CharID;
                info.NickName = baseInfo.NickName;
                info.AccountLevel = baseInfo.AccountLevel;
                info.AuthKey = baseInfo.AuthKey;
                info.AuthIP = baseInfo.AuthIP;
                // The shared sequence is read and, if empty, created and kept here.
                info.AuthSEQ = baseInfo.GetAuthSEQ();
                info.ChangeObjectType = ChangeObjectType;
                info.UniqueCode = UniqueCode;
                info.SeqCode = SeqCode;
                info.Name = Name;
                info.TargetUniqueCode = TargetUniqueCode;
                info.TargetSeqCode = TargetSeqCode;
                info.TargetName = TargetName;
                // The ResourceChangeStateType argument has type ChangeActType, and the model
                // member with the same name receives it unchanged.
                info.ResourceChangeStateType = ResourceChangeStateType;
                info.BeforeLevel = BeforeLevel;
                info.AfterLevel = AfterLevel;
                info.BeforeLevelDesc = BeforeLevelDesc;
                info.AfterLevelDesc = AfterLevelDesc;
                info.ChangeResultType = ChangeResultType;
                info.MoneyCode = MoneyCode;
                info.MoneyName = MoneyName;
                // MoneyAmount is an int and is sent unchanged, with no range check.
                info.MoneyAmount = MoneyAmount;

                string input = JsonConvert.SerializeObject(info);
                
                HttpUtilManager httpManager = HttpUtilManager.getInstance();
                // The body is one ResourceChangeInfo object sent to ResourceChangeInfos_URL.
                httpManager.requestHttpPost(baseInfo.AuthKey, urlPrefix, ResourceChangeInfos_URL, input);
            }catch(Exception e){
                Debug.LogError(e);
            }
        }

        /// <summary>
        /// 사용자의 구매시도 정보 기록
        /// </summary>
        /// <param name="OrderNO">주문번호</param>
        /// <param name="GoodsCode">상품 코드</param>
        /// <param name="PayPurchaseType">구매 구분 타입</param>
        /// <param name="ItemCode">아이템 코드</param>
        /// <param name="ItemName">아이템명</param>
        /// <param name="Amount">갯수</param>
        /// <param name="CurrencyCode">화폐단위</param>
        /// <param name="TotalPrice">가격</param>
        /// <param name="PayToolCode">결제 도구 코드</param>
        /// <param name="Sdate">상품 유효기간 시작시간</param>
        /// <param name="Edate">상품 유효기간 끝시간</param>
        /// <param name="ReceiveMemberID">선물수령자</param>
        /// <param name="Balance">잔액</param>
        /// <param name="PayResultType">결제 결과 타입</param>
        /// <param name="PayResultMessage">결과 메시지</param>
        /// <returns></returns>
        public void BuyInfos(string OrderNO, string GoodsCode, PurchaseType PayPurchaseType, string ItemCode, string ItemName, int Amount, CurrencyType CurrencyCode, 
                        float TotalPrice, ToolCodeType PayToolCode, DateTime Sdate, DateTime Edate, string ReceiveMemberID, int Balance, 
                        ResultType PayResultType, string PayResultMessage){
            // A record is posted for any payment outcome. The caller's PayResultType and
            // PayResultMessage carry the result, and this method does not check them.
            try{
                BuyInfo info = new BuyInfo();
                info.EventDateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                info.SDKVer = baseInfo.SDKVer;
                info.APIVer = baseInfo.APIVer;
                info.TargetVer = baseInfo.TargetVer;
                info.Vcode = baseInfo.Vcode;
                info.ChannelCode = baseInfo.ChannelCode;
                info.ChannelID = baseInfo.ChannelID;
                info.CountryCode = baseInfo.CountryCode;
                info.OSCode = baseInfo.OSCode;
                info.OSCodeVer = baseInfo.OSCodeVer;
                info.DeviceKey = baseInfo.DeviceKey;
                info.MemberID = baseInfo.MemberID;
                info.CharID = baseInfo.CharID;
                info.NickName = baseInfo.NickName;
                info.AccountLevel = baseInfo.AccountLevel;
                info.AuthKey = baseInfo.AuthKey;
                info.AuthIP = baseInfo.AuthIP;
                // GetAuthSEQ can set a new sequence here as well, which then applies to every
                // later event.
                info.AuthSEQ = baseInfo.GetAuthSEQ();
                info.OrderNO = OrderNO;
                info.GoodsCode = GoodsCode;
                info.PayPurchaseType = PayPurchaseType;
                info.ItemCode = ItemCode;
                info.ItemName = ItemName;
                info.Amount = Amount;
                info.CurrencyCode = CurrencyCode;
                // TotalPrice is a float and is passed to the model unchanged. Its JSON form is
                // decided by the serializer.
                info.TotalPrice = TotalPrice;
                info.PayToolCode = PayToolCode;
                // The validity start and end use the same invariant pattern as EventDateTime, with
                // no time-zone part, so the DateTime's Kind is dropped. A default DateTime
                // argument is formatted like any other value rather than left out.
                info.Sdate = Sdate.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                info.Edate = Edate.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                info.ReceiveMemberID = ReceiveMemberID;
                // Balance is an int copied unchanged, so no currency or scale conversion happens
                // here.
                info.Balance = Balance;
                info.PayResultType = PayResultType;
                info.PayResultMessage = PayResultMessage;

                string input = JsonConvert.SerializeObject(info);
                
                HttpUtilManager httpManager = HttpUtilManager.getInstance();
                // The body is one BuyInfo object sent to BuyInfos_URL.
                httpManager.requestHttpPost(baseInfo.AuthKey, urlPrefix, BuyInfos_URL, input);
            }catch(Exception e){
                // As in every recording method, the exception is logged and swallowed, so a failed
                // purchase record does not interrupt the caller's payment flow.
                Debug.LogError(e);
            }
        }
        #endregion
    }
}
