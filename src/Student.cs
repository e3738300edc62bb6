namespace CoreLogCollector.DataModel.Models
{
    /// <summary>
    /// Standalone sample entity. It is not referenced by the telemetry records.
    /// </summary>
    public class Student
    {
        /// <summary>
		/// mongodb key 자동생성됩니다.
		/// </summary>
        public string _id;

        /// <summary>
        /// 중복되지 않는 기본키
        /// </summary>
        public int StudentID;

        /// <summary>
        /// 학번
        /// </summary>
        public string RollNo;

        /// <summary>
        /// 이름
        /// </summary>
        public string Name;

        /// <summary>
        /// 반
        /// </summary>
        public string Class;
    }
}
