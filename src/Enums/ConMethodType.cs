/*
 * Network kind, DATA or WIFI, serialized to JSON as its name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CoreLogCollector.DataModel.Models.Enums
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ConMethodType
    {
        DATA,
        WIFI,
    }
}
