/*
 * INSTALL or ACCOUNT, written as the name; the default is INSTALL.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CoreLogCollector.DataModel.Models.Enums
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum InstallType
    {
       INSTALL,
       ACCOUNT
    }
}
