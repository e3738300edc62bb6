/*
 * A compact header with a single Ver field, no device data, and AccountLevel stored as a string
 * rather than an int.
 */
using Newtonsoft.Json;

namespace CoreLogCollector.DataModel.Models.NestedObject
{

    public class CenterInfo
    {
        /*기본정보*/
        public string EventDateTime;

        public string Ver;

        public string Vcode;

        public string ChannelCode;

        public string ChannelID;

        public string MemberID;

        public string NickName;

        public string AccountLevel;

        public string AuthIP;

        public string AuthSEQ;
    }
}
