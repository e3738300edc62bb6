/*
 * Lists promotion actions; StringEnumConverter writes each one as its name, so CLICK becomes
 * "CLICK".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CoreLogCollector.DataModel.Models.Enums
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AdsActType
    {
        IMPRESSION, //노출
        CLICK,
        ENTRY,
        COMPLATE,
        FAIL,
        SUCCESS,
    }
}
