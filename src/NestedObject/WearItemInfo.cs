/*
 * One equipped item in ContentActInfo.WearItemInfo, with its level as an int and its grade and
 * deck fields as strings.
 */
using Newtonsoft.Json;
 
namespace CoreLogCollector.DataModel.Models.NestedObject
{
    public class WearItemInfo
    {
        /*기본정보*/

        public string PartnerID;

        public string ItemCode;

        public string ItemName;

        public int ItemLevel;

        public string ItemGrade;

        public string ItemDeckCode;

        public string ItemDeckName;
    }
}
