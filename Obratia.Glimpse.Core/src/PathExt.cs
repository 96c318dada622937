using System;
using System.Linq;
using static System.String;

namespace Obratia.Glimpse.Core;

/// <summary>
/// Extension methods for alterations to the file path.
/// </summary>
public static class PathExt
{
    /// <summary>
    /// Holds the characters of "[0-9]" in reverse order: ']', '9', '-', '0', '['.
    /// </summary>
    private static readonly char[] DigitPatternReversed = "[0-9]".Reverse().ToArray();
}
