/*
 * Records one file download: the identity, version and device block, then file name, sequence,
 * version, network method and error text. Unlike several other records it has no ResultType field.
 */
using Newtonsoft.Json;
using CoreLogCollector.DataModel.Models.Enums;

namespace CoreLogCollector.DataModel.Models
{
    public class FileDownloadInfo
    {
        /// <summary>
        /// mongodb key 자동생성됩니다.
        /// </summary>
        public string _id;

        /*기본정보*/

        public string EventDateTime;

        public string AuthKey;

        public string SDKVer;

        public string APIVer;

        public string TargetVer;

        public string Vcode;

        public string ChannelCode;

        public string ChannelID;

        public string CountryCode;

        public string OSCode;

        public string OSCodeVer;

        public string DeviceKey;

        public string MemberID;

        public string CharID;

        public string NickName;

        public int AccountLevel;

        public string AuthIP;

        public string AuthSEQ;

        /*다운로드 정보*/

        public string FileName;

        public int FileSeq;

        public string FileVersion;

        /// <summary>
        /// IStorageCoreApi.FileDownloadInfos has no parameter for this field, so if it is left
        /// unset it serializes as DATA.
        /// </summary>
        public ConMethodType MethodType;

        public string ErrorMessage;
    }
}
