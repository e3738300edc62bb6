/*
 * Deserialized server reply; a false Success makes the uploader retry the post.
 */
using UnityEngine.Scripting;

namespace CoreLogCollector.DataModel.Util {
    [Preserve]
    public class ApiResult {
        public bool Success;
        public string Message;
        public int Errors;
    }
}
