/*
 * Three integer fields that make up one AdPerformInfo.PromoteJoinContent entry.
 */
using Newtonsoft.Json;

namespace CoreLogCollector.DataModel.Models.NestedObject
{
    public class JoinContent
    {
        /*기본정보*/

        public int JoinStep;

        public int JoinChoice;

        public int JoinLevel;
    }
}
