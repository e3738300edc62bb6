/*
 * Direction flag, IN or OUT, serialized by name; the default is IN.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace CoreLogCollector.DataModel.Models.Enums
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum FlowType
    {
        IN, //입력
        OUT//출력
    }
}
