// Stand-in for the two members of the CommunityToolkit.Common package that 007 (Obratia.Glimpse) calls;
// the package is not served here. Compiled into Obratia.Glimpse.
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace CommunityToolkit.Common;

public static class Converters
{
    private static readonly string[] Units = ["bytes", "KB", "MB", "GB", "TB", "PB", "EB"];

    /// <summary>
    /// A byte count in the largest unit of 1024 that keeps it at least 1, e.g. 16777216 gives "16.0 MB".
    /// </summary>
    public static string ToFileSizeString(this long size)
    {
        if (Math.Abs(size) < 1024)
        {
            return size.ToString(CultureInfo.CurrentCulture) + " bytes";
        }

        var value = (double)size;
        var unit = 0;
        while (Math.Abs(value) >= 1024 && unit < Units.Length - 1)
        {
            value /= 1024;
            unit++;
        }

        return value.ToString("0.0", CultureInfo.CurrentCulture) + " " + Units[unit];
    }
}

public static class TaskExtensions
{
    /// <summary>
    /// The task's result when it ran to completion, else default (it does not wait).
    /// </summary>
    public static T? GetResultOrDefault<T>(this Task<T?> task)
    {
        return task.Status == TaskStatus.RanToCompletion ? task.Result : default;
    }
}
