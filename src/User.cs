namespace CoreLogCollector.DataModel.Models
{
    /// <summary>
    /// Login user entity. UserId links it to Token.UserId.
    /// </summary>
    public class User
    {
        /// <summary>
        /// mongodb key 자동생성됩니다.
        /// </summary>
        public string _id;

        /// <summary>
        /// 중복되지 않는 기본키
        /// </summary>
        public int UserId;

        /// <summary>
        /// 사용자 아이디
        /// </summary>
        public string UserName;

        /// <summary>
        /// 사용자 비밀번호
        /// </summary>
        public string Password;

        /// <summary>
        ///  이름
        /// </summary>
        public string Name;
    }
}
