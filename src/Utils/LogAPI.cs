using System.Diagnostics;

namespace TALDAVEL.Framework.Utils
{
    /// <summary>
    /// 日志: writes through System.Diagnostics.Trace, so a caller's trace listener shows it.
    /// </summary>
    public static class LogAPI
    {
        public static void Debug(object message)
        {
            Trace.WriteLine(message, "Debug");
        }
    }
}
