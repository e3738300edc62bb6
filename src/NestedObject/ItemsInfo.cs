/*
 * One entry in an ItemChangeInfo list, with item fields plus money code, name and amount.
 */
using Newtonsoft.Json;

namespace CoreLogCollector.DataModel.Models.NestedObject
{
    public class ItemsInfo
    {

        public string ItemUniqueCode;
        public string ItemName;
        public string ItemGrade;
        public int ItemLevel;
        public int ItemAmount;
        /// <summary>
        /// Stored as a byte, so values run from 0 to 255.
        /// </summary>
        public byte ItemImputeType;
        public string MoneyCode;
        public string MoneyName;
        public int MoneyAmount;
    }
}
