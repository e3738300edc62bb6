// Stand-in for the game engine (Unity), which is not rebuilt here. It holds only the members that
// the library calls, so the library builds and runs outside the engine.
using System;
using System.Runtime.InteropServices;

namespace UnityEngine.Scripting {
    /// <summary>
    /// Marks a type to keep when code is stripped. Nothing strips code outside the engine.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public class PreserveAttribute : Attribute {
    }
}

namespace UnityEngine {
    public static class Debug {
        public static void Log(object message) {
            Console.WriteLine(message);
        }

        public static void LogError(object message) {
            Console.Error.WriteLine(message);
        }
    }

    public enum NetworkReachability {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork,
    }

    public static class Application {
        /// <summary>
        /// A plain value outside the engine: it stays as set, and a test may set it.
        /// </summary>
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
    }

    /// <summary>
    /// Read from the running machine where .NET Standard 2.0 tells it; the rest are placeholders.
    /// </summary>
    public static class SystemInfo {
        public static string processorType {
            get { return RuntimeInformation.ProcessArchitecture.ToString(); }
        }

        /// <summary>
        /// In megabytes. .NET Standard 2.0 does not tell the machine's memory, so this is 0.
        /// </summary>
        public static int systemMemorySize {
            get { return 0; }
        }

        public static string graphicsDeviceName {
            get { return "Null Device"; }
        }

        public static string operatingSystem {
            get { return RuntimeInformation.OSDescription; }
        }
    }
}
