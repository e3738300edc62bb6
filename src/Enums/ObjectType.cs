/*
 * Kind of object that ResourceChangeInfo changes, serialized by name; the default is ACCOUNT.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CoreLogCollector.DataModel.Models.Enums
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ObjectType
    {
        ACCOUNT,
        CHAR,
        CARD,
        ITEM,
        PET,
    }
}
