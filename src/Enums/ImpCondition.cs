/*
 * Five named conditions serialized as strings; an unset field holds LOGINAFTER, the zero member.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CoreLogCollector.DataModel.Models.Enums
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ImpCondition
    {
        LOGINAFTER,
        LOBBY,
        MISSIONSUCCESS,
        MISSIONFAIL,
        STAGEFAIL,
    }
}
