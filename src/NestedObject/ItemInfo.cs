/*
 * One item used in a stage, listed in ContentActInfo.UseItemInfo.
 */
using Newtonsoft.Json;

namespace CoreLogCollector.DataModel.Models.NestedObject
{
    public class ItemInfo
    {
        /*기본정보*/

        public string PartnerID;

        public string ItemName;

        public int ItemAmount;

        public int ItemDuration;
    }
}
