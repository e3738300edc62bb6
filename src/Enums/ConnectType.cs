/*
 * Connection scope, APP or CONTENT, written to JSON as the member name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace CoreLogCollector.DataModel.Models.Enums
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ConnectType
    {
        APP, //앱접속
        CONTENT, //컨텐츠접속
    }
}
