using System;

namespace CoreLogCollector.DataModel.Models
{
    /// <summary>
    /// Auth token entity. A token is valid only while the current time lies between IssuedOn and
    /// ExpiresOn.
    /// </summary>
    public class Token
    {
        /// <summary>
		/// mongodb key 자동생성됩니다.
		/// </summary>
        public string _id;

        /// <summary>
        /// 중복되지 않는 기본키
        /// </summary>
        public int TokenId;

        /// <summary>
        ///  사용자 아이디
        /// </summary>
        public int UserId;

        /// <summary>
        ///  인증토큰
        /// </summary>
        public string AuthToken;

        /// <summary>
        ///  발행일
        /// </summary>
        public DateTime IssuedOn;

        /// <summary>
        ///  소멸일
        /// </summary>
        public DateTime ExpiresOn;
    }
}
