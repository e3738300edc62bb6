using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CoreLogCollector.DataModel.Models.Enums
{
    /// <summary>
    /// Stored as the name text. Members can be renamed only if all stored records are migrated with
    /// them.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ChangeActType
    {
        /// <summary>
        /// 등급변경
        /// </summary>
        GRADE, //등급변경액션
        LEVEL,//레벨변경액션
        COMPOSE,//합성
        TRANSCENDENCE,//초월
        ENHANCING,//강화
        DISASSEMBLE,//분해
        OPTION,//옵션
        NUMBERS,//수치
        SKILL,//스킬
        /// <summary>
        /// 기타변경
        /// </summary>
        ETC, 
        /// <summary>
        /// Only needed for new servers.
        /// </summary>
        INSTALL,//신규서버만 필요
        UNINSTALL,//신규서버만 필요
    }
}
