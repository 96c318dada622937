/*
 * Turns a wildcard search pattern into a case-insensitive regex.
 */
using System.Text.RegularExpressions;

namespace Obratia.Glimpse.SignalR;

public static class SearchExt
{
    public static Regex ToRegex(this string searchPattern)
    {
        searchPattern = searchPattern.Trim();
        searchPattern = searchPattern.Replace("**", "*");
        // Escaping first keeps all other characters literal, and the escaped star is then widened.
        // So " *.MOV " becomes ".*\.MOV", which is unanchored and also matches "clip.mov.bak".
        searchPattern = Regex.Escape(searchPattern);
        searchPattern = searchPattern.Replace("\\*", ".*");
        var regex = new Regex(searchPattern, RegexOptions.IgnoreCase);
        return regex;
    }
}
