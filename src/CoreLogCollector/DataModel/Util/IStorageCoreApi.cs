/*
 * Declares the write methods for the event models, one void method per record kind. Each method's
 * parameters mirror the event-specific fields of its model and leave out the identity, version and
 * device block. ItemChangeInfos and VMoneyChangeInfos also have overloads that take a sequence of
 * complete records. None of the methods returns anything, so callers get no id or status back.
 * FileDownloadInfos has no parameter for MethodType, and InstallInfos has none for the device
 * name, CPU, RAM, GPU or OS version, so those model fields cannot be filled from these parameters.
 */
using System;
using System.Collections.Generic;
using CoreLogCollector.DataModel.Models;
using CoreLogCollector.DataModel.Models.Enums;
using CoreLogCollector.DataModel.Models.NestedObject;
using CoreLogCollector.DataModel.Models.ResultObject;

namespace CoreLogCollector.DataModel.Util
{
    /// <summary>
    /// Has no access modifier, so it is internal and can only be used inside its own assembly.
    /// </summary>
    interface IStorageCoreApi
    {
        /// <summary>
        /// 접속정보
        /// </summary>
        /// <param name="connectType">접속유형</param>
        /// <param name="contentName">컨텐츠명</param>
        /// <param name="entryType">입장유형</param>
        void ConnectInfos
        (
            ConnectType connectType,
            string contentName,
            FlowType entryType
        );

        /// <summary>
        /// 컨텐츠활동정보
        /// </summary>
        void ContentActInfos
        (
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

        );

        /// <summary>
        /// 파일다운로드정보
        /// </summary>
        /// <param name="FileName">파일명</param>
        /// <param name="FileVersion">파일버전</param>
        /// <param name="ErrorMessage">에러메시지</param>
        void FileDownloadInfos
        (
            string FileName,
            int FileSeq,
            string FileVersion,
            string ErrorMessage
        );

        /// <summary>
        /// 광고전개정보
        /// </summary>
        void AdPerformInfos
        (
            /*광고노출정보*/
            ContentType PromoteContentType,
            AdsActType PromoteAdsActType,
            string PromoteContentName,
            string PromoteContent,
            string PromoteJoinKey,
            IEnumerable<JoinContent> PromoteJoinContent,
            string ReferrerPageName
        );

         /// <summary>
        /// 앱설치정보
        /// </summary>
        void InstallInfos
        (

            /*기기정보*/

            InstallType AppInstallType,
            string ReferrerURL,
            string APPVersion,
            StateType DeviceInstallStateType,
            ResultType DeviceInstallResult,
            string InstallErrorMessage,
            string PushToken
        );

        /// <summary>
        /// 친구관계정보
        /// </summary>
        void FriendshipInfos
        (

            /*친구정보*/

            RequestType FriendRequestType,
            string FriendMemberId,
            string CharID,
            string FriendNickName,
            string FriendCharID,
            int FriendLevel
        );

         /// <summary>
        /// 아이템증감정보
        /// </summary>
        void ItemChangeInfos
        (
            /*아이템증감정보*/

            FlowType ItemFlowType,
            ChangeType ItemChangeType,
            string ChangeDetail,
            string ContentName,
            string ContentCode,
            IEnumerable<ItemsInfo> ItemsInfo,
            string ChangeName
        );

        /// <summary>
        /// Takes complete ItemChangeInfo records, identity block included, so many changes can be
        /// passed in one call instead of one call per change.
        /// </summary>
        void ItemChangeInfos(IEnumerable<ItemChangeInfo> ItemChangeInfos);

        /// <summary>
        /// Mirrors VMoneyChangeInfo field for field and in the same order; Amount and HoldAmount
        /// are long here, as they are in the model.
        /// </summary>
        void VMoneyChangeInfos
        (
            FlowType MoneyFlowType,
            string MoneyName,
            MoneyChangeType MoneyChangeType,
            string MoneyChangeDetail,
            string ContentName,
            string ContentCode,
            MoneyType MoneyType,
            long Amount,
            long HoldAmount,
            string MoneyChangeName
                );

        /// <summary>
        /// Batch form of the method above, taking complete VMoneyChangeInfo records.
        /// </summary>
        void VMoneyChangeInfos(
            IEnumerable<VMoneyChangeInfo> VMoneyChangeInfos
        );

        /// <summary>
        /// Parameters follow ResourceChangeInfo in order. SeqCode is a long while TargetSeqCode is
        /// a string, matching the model, so the two codes cannot be swapped without conversion.
        /// </summary>
        void ResourceChangeInfos
        (
            ObjectType ChangeObjectType,
            string UniqueCode,
            long SeqCode,
            string Name,
            string TargetUniqueCode,
            string TargetSeqCode,
            string TargetName,
            ChangeActType ResourceChangeStateType,
            string BeforeLevel,
            string AfterLevel,
            string BeforeLevelDesc,
            string AfterLevelDesc,
            ResultType ChangeResultType,
            string MoneyCode,
            string MoneyName,
            int MoneyAmount
        );


        /// <summary>
        /// Sdate and Edate arrive as DateTime, but BuyInfo stores them as strings; the other
        /// parameters follow BuyInfo in order.
        /// </summary>
        void BuyInfos
            (
            string OrderNO,
            string GoodsCode,
            PurchaseType PayPurchaseType,
            string ItemCode,
            string ItemName,
            int Amount,
            CurrencyType CurrencyCode,
            float TotalPrice,
            ToolCodeType PayToolCode,
            DateTime Sdate,
            DateTime Edate,
            string ReceiveMemberID,
            int Balance,
            ResultType PayResultType,
            string PayResultMessage
        );
    }
}
