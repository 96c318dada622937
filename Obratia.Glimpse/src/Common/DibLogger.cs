/*
 * Routes log messages from the native Dib library into the application's Logger. SetupDibLogging
 * sets the native level to Error and registers DibDelegate as the callback. Each call turns the
 * native string into a managed one, drops its trailing newline and maps the level through
 * toLogLevel before logging.
 */
using Microsoft.Extensions.Logging;

namespace Obratia.Glimpse.Common
{
    public class DibLogger
    {
        private static Obratia.Dib.Console.LogCallback? logCallback;

        private static Dictionary<Obratia.Dib.Console.LogLevel, LogLevel> toLogLevel = new()
        {
            { Obratia.Dib.Console.LogLevel.Off, LogLevel.None },
            { Obratia.Dib.Console.LogLevel.Error, LogLevel.Error },
            { Obratia.Dib.Console.LogLevel.Warning, LogLevel.Warning },
            { Obratia.Dib.Console.LogLevel.Info, LogLevel.Information },
            { Obratia.Dib.Console.LogLevel.Verbose, LogLevel.Debug },
            { Obratia.Dib.Console.LogLevel.Debug, LogLevel.Trace },
        };

        private static void DibDelegate(Obratia.Dib.Console.LogLevel level, IntPtr messagePtr)
        {
            var cString = new Obratia.Dib.CString(messagePtr, false);
            var message = cString.GetChars();
            cString.Dispose();

            // dib terminates every log with a \n, ours auto-append them
            if (message[^1] == '\n')
            {
                message = message[..^1];
            }

            // Levels that are not in the table are not logged.
            if (toLogLevel.TryGetValue(level, out var logLevel)) Logger.Log(logLevel, message);
        }

        public static void SetupDibLogging()
        {
            try
            {
                Obratia.Dib.Console.SetLogLevel(Obratia.Dib.Console.LogLevel.Error);
                // Keeping the delegate in a static field keeps it reachable while native code
                // holds its pointer.
                logCallback = DibDelegate;
                Obratia.Dib.Console.SetLogCallback(logCallback);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }
    }
}
