/*
 * Play mode, serialized by name; an unset field holds AUTO, the zero member.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CoreLogCollector.DataModel.Models.Enums
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AutoType
    {
        AUTO, //자동전투모드 
        MANUAL,//수동입력모드
    }
}
