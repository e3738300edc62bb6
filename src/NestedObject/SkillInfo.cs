/*
 * One skill use in ContentActInfo.UseSkillInfo; SkillType is free text, not an enum.
 */
using Newtonsoft.Json;

namespace CoreLogCollector.DataModel.Models.NestedObject
{
    public class SkillInfo
    {
        /*기본정보*/

        public string PartnerID;

        public string SkillName;

        public int SkillDamage;

        public string SkillType;

        public int SkillDuration;
    }
}
