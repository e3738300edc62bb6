using System.Collections.Generic;

namespace CoreLogCollector.DataModel.Models.ResultObject
{
    /// <summary>
    /// One page of ConnectInfo search results. TotalCount counts every match, not just this page.
    /// </summary>
    public class ConnectInfoResult
    {
        /// <summary>
        /// 검색 결과
        /// </summary>
        public IEnumerable<ConnectInfo> ConnectInfos;

        /// <summary>
        /// 검색 결과 전체 건수
        /// </summary>
        public long TotalCount;

        /// <summary>
        /// page당 데이터 수
        /// </summary>
        public int PageSize;

        /// <summary>
        /// page num
        /// </summary>
        public int PageIndex;
    }
}
