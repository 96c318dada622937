using System;

/// <summary>
/// Log helpers for the watchdog. Each line is prefixed with a timestamp,
/// the process id and a level letter.
/// </summary>
internal static class ConsoleLog
{
    /// <summary>
    /// Read once so every line carries the same pid without querying it again.
    /// </summary>
    private static readonly int Pid = Environment.ProcessId;
    private static string Prefix(string level) =>
        $"{DateTime.Now:yy-MM-dd HH:mm:ss} [{Pid} {level}] ";

    public static void Out(string message) =>
        Console.WriteLine(Prefix("I") + message);

    public static void Error(string message) =>
        Console.Error.WriteLine(Prefix("E") + message);
}
