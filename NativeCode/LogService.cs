/*
 * Exposes logging to COM clients: each method writes "[tag]: message" at its own level to the
 * shared named log4net logger.
 */
using NativeServices;
using Backend;
using log4net;

namespace NativeCode
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class LogService : ILogService
    {
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger("WinSystemUI");

        public void LogDebug(string tag, string message)
        {
            // Example: tag UI and message ready give "[UI]: ready".
            message = $"[{tag}]: {message}";
            _log.Debug(message);
        }

        public void LogError(string tag, string message)
        {
            message = $"[{tag}]: {message}";
            _log.Error(message);
        }

        public void LogInfo(string tag, string message)
        {
            message = $"[{tag}]: {message}";
            _log.Info(message);
        }

        public void LogWarn(string tag, string message)
        {
            message = $"[{tag}]: {message}";
            _log.Warn(message);
        }
    }
}
