/*
 * One stage partner in ContentActInfo.StagePartnersInfo; PartnerType serializes by name and
 * defaults to MYSELF when left unset.
 */
using Newtonsoft.Json;
using CoreLogCollector.DataModel.Models.Enums;

namespace CoreLogCollector.DataModel.Models.NestedObject
{
    public class PartnersInfo
    {
        
        /*기본정보*/

        public PartnerType PartnerType;

        public string MemberID;

        public string PartnerID;

        public int PartnerLevel;

        public string PartnerCharUQCode;

        public int PartnerHP;

        public int PartnerMP;
    }
}
