/*
 * Static logging facade. Initialize stores one ILogger, also hands it to ResultEx.Logger and marks
 * the class configured. Until then, Log and the level helpers such as Error or Debug drop every
 * message, and IsTraceEnabled and IsDebugEnabled return false, so calls made before Initialize are
 * silently lost.
 */
using Microsoft.Extensions.Logging;
using Obratia.Glimpse.Core;

namespace Obratia.Glimpse.Common
{
    public class Logger
    {
        private static bool _configured;
        private static ILogger? _logger;

        public static bool IsTraceEnabled =>
            _logger != null && _logger.IsEnabled(LogLevel.Trace);

        public static bool IsDebugEnabled =>
            _logger != null && _logger.IsEnabled(LogLevel.Debug);

        /// <summary>
        /// Calling this again replaces the logger for every later call and for ResultEx.
        /// </summary>
        public static void Initialize(ILogger logger)
        {
            _logger = logger;
            ResultEx.Logger = _logger;
            _configured = true;
        }

        public static void Log(LogLevel level, string message, params object[] formatList)
        {
            // message is a template whose placeholders the ILogger extension fills from
            // formatList.
            if (_configured && _logger != null)
                _logger.Log(level, message, formatList);
        }

        public static void Critical(string message, params object[] formatList)
        {
            Log(LogLevel.Critical, message, formatList);
        }

        public static void Error(string message, params object[] formatList)
        {
            Log(LogLevel.Error, message, formatList);
        }

        public static void Warn(string message, params object[] formatList)
        {
            Log(LogLevel.Warning, message, formatList);
        }

        public static void Information(string message, params object[] formatList)
        {
            Log(LogLevel.Information, message, formatList);
        }

        public static void Debug(string message, params object[] formatList)
        {
            Log(LogLevel.Debug, message, formatList);
        }

        public static void Trace(string message, params object[] formatList)
        {
            Log(LogLevel.Trace, message, formatList);
        }
    }
}
