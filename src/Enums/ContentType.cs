using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CoreLogCollector.DataModel.Models.Enums
{
    /// <summary>
    /// 컨텐츠 유형
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ContentType
    {
        /// <summary>
        /// Stored as the name text, so renaming a member breaks saved records.
        /// </summary>
        AD, //광고
        EVENT, //이벤트
        NOTICE,//공지사항
        TRACK,//추적
    }
}
