/*
 * TRY or FINISH, serialized by name; the default is TRY.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CoreLogCollector.DataModel.Models.Enums
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum StateType
    {
        TRY,
        FINISH
    }
    
}
