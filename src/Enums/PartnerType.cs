/*
 * Role of a stage partner in PartnersInfo, written as its name; unset fields read MYSELF.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CoreLogCollector.DataModel.Models.Enums
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum PartnerType
    {
        MYSELF,
        MAINMYSELF,
        FRIEND,
        GUILD,
        PET,
        RANDOM,
        ETC
    }
}
