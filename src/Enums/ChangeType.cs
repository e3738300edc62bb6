using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CoreLogCollector.DataModel.Models.Enums
{
    /// <summary>
    /// Item change causes. This list mirrors MoneyChangeType but is missing several of its members,
    /// so not every money cause fits here.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ChangeType
    {
        CASH, //캐시충전
        VRCASH,//가상캐시 지급 
        COUPON,//쿠폰 
        EVENTREWARD,//이벤트 보상 
        QUESTREWARD,//퀘스트 보상 
        MISSIONREWARD,//미션 보상 
        NORMALREWARD,//일반 보상 
        POST,//우편 
        GUILDSUPPORT,//길드 지원 
        GACHA,//가챠 
        BUY,//구매 
        COLLECT,//수령//쿠폰 
        SNSSUPPORT,//SNS연동 지원품
        ENCHABT,//마법부여 
        DISMANTLE,//분해 
        MAKE,//제작 
        STAGEACTION,//스테이지 
        PVPACTION,//PVP 
        PVEACTION,//PVE
        PVMPACTION,//PVMP
        GUILDACTION,//길드전
        EVENTSTAGEACTION,//이벤트 스테이지 
        UPGRADE,//강화 
        DELETE,//삭제 
        ITEMDROP,//아이템드롭 
        DEAL,//거래 
        /// <summary>
        /// For currency, this also marks the zero balance made at character creation. For items, it
        /// marks the starting gear.
        /// </summary>
        INIT,//아이템돈주고생성
        //화폐의경우 캐릭터생성으로인한 화폐 0 증가 , 아이템은 캐릭터 생성 초기아이템 지급 
        ETC
    }
}
