/*
 * Converts a string to the enum member of T; unknown names throw.
 */
namespace CoreLogCollector.DataModel.Util {
    public static class EnumUtil<T> {
        public static T Parse(string s) {
            return (T) System.Enum.Parse(typeof(T), s);
        }
    }
}
