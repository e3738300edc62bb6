/*
 * One killed enemy in ContentActInfo.EnemyKillInfo, with a PartnerID and an integer level and
 * combat stats.
 */
using Newtonsoft.Json;

namespace CoreLogCollector.DataModel.Models.NestedObject
{
    public class EnemyInfo
    {
        /*기본정보*/

        public string PartnerID;

        public string EnemyID;

        public int EnemyLevel;

        public int EnemyAttack;

        public int EnemyDefense;

        public int EnemyStamina;
    }
}
