/*
 * Balance kinds, including STAMINA and EXP, serialized by name; an unset field holds GOLD.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CoreLogCollector.DataModel.Models.Enums
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum MoneyType
    {
        GOLD,//일반재화
        CASH,//유료재화
        STAMINA,//체력
        MILEAGE,//마일리지
        EXP //경험치//일반재화
    }
}
