/*
 * Records one install or account event: the identity, version and device block, then install type,
 * referrer, app version, device hardware and OS details, install state and result, error text and
 * a push token.
 */
using Newtonsoft.Json;
using CoreLogCollector.DataModel.Models.Enums;

namespace CoreLogCollector.DataModel.Models
{
    public class InstallInfo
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

  /*기기정보*/

        public InstallType AppInstallType;

        public string ReferrerURL;

        public string APPVersion;

        /// <summary>
        /// The device name, CPU, RAM, GPU and OS version fields have no parameter in
        /// IStorageCoreApi.InstallInfos, so they stay null unless set directly on the object.
        /// </summary>
        public string DeviceName;

        public string DeviceCPU;

        public string DeviceRAM;

        public string DeviceGPU;

        public string DeviceOSVersion;

        public StateType DeviceInstallStateType;

        public ResultType DeviceInstallResult;

        public string InstallErrorMessage;

  /*인증정보*/
        
        public string PushToken;

    }
}
