/*
 * Extension methods that turn a failed Dib Result into a log entry (LogIfFailed) or a thrown
 * ResultFailedException (Check and Validate). Both LogIfFailed and Check dispose the result in a
 * finally block, so callers must not use a Result after passing it in. Logger is one static shared
 * by all callers. While it is null, failures go unlogged, but Check still throws.
 */
using System;
using Microsoft.Extensions.Logging;
using Obratia.Dib;

namespace Obratia.Glimpse.Core;

public static class ResultEx
{
    public static ILogger Logger;

    public static void LogIfFailed(this Result result)
    {
        try
        {
            if (result.Failed())
            {
                Logger?.LogError("{ErrorMessage}: {Details}\n{StackTrace}",
                    result.GetErrorMessage(),
                    result.GetDetails(),
                    GetStackTrace(result));
            }
        }
        finally
        {
            result.Dispose();
        }
    }

    public static void Check(this Result result)
    {
        try
        {
            if (result.Failed())
            {
                ThrowResultFailedException(result);
            }
        }
        finally
        {
            result.Dispose();
        }
    }

    /// <summary>
    /// Same as Check; the video models call it under this name.
    /// </summary>
    public static void Validate(this Result result) => Check(result);

    private static void ThrowResultFailedException(Result result)
    {
        var stackTrace = GetStackTrace(result);
        Logger?.LogError("{ErrorMessage}: {Details}\n{StackTrace}",
            result.GetErrorMessage(),
            result.GetDetails(),
            stackTrace);
        // The message and stack trace are read before the throw, while the result is still alive;
        // the caller's finally block disposes it afterwards.
        throw new ResultFailedException(result, stackTrace);
    }

    private static string GetStackTrace(Result result)
    {
        // An engine may keep no stack trace for a result.
        using (var trace = result.GetStackTrace())
        {
            // The null-conditional chain returns null when no trace exists.
            using (var frames = trace?.Symbolicate())
            {
                return frames?.GetChars();
            }
        }
    }
}

public class ResultFailedException : Exception
{
    /// <summary>
    /// The message uses the same format as the logged line.
    /// </summary>
    public ResultFailedException(Result result, string stackTrace) : base(
        $"{result.GetErrorMessage()}: {result.GetDetails()}\n{stackTrace}")
    {
    }
}
