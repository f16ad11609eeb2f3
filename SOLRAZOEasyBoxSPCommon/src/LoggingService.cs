using System.Diagnostics;

namespace SOLRAZO.EasyBox.SPCommon
{
    /// <summary>Writes to the trace of the process, each entry headed by its category.</summary>
    public static class LoggingService
    {
        public static void TraceInformation(string category, string message)
        {
            Trace.TraceInformation("{0}: {1}", category, message);
        }

        public static void LogError(string category, string message)
        {
            Trace.TraceError("{0}: {1}", category, message);
        }
    }
}
