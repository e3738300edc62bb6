/*
 * Payment tool kinds for BuyInfo.PayToolCode, serialized by name; the default is CARD.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CoreLogCollector.DataModel.Models.Enums
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ToolCodeType
    {
        CARD,
        MOBILE,
        SENDCASH,
        CASH,
        GIFTCARD

    }

}
