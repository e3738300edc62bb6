/*
 * Outcome states shared by several records, serialized by name; an unset field reads TRY, not NON.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CoreLogCollector.DataModel.Models.Enums
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ResultType
    {
        TRY, //시작
        SUCCESS,//성공
        FAIL,//실패
        NON//없음
    }
}
