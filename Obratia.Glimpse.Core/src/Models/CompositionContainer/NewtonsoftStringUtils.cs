/*
 * Converts PascalCase or camelCase names to snake_case for JSON property naming. A small state
 * machine walks the characters once: spaces are dropped but start a new word, and each capital is
 * lowercased and may get a separator before it. An existing separator resets the state, so it is
 * never doubled.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text;

namespace Obratia.Glimpse.Core.Models.CompositionContainer;

public static class NewtonsoftStringUtils
{
    public static string ToSnakeCase(string s)
    {
        return ToSeparatedCase(s, '_');
    }

    public static bool IsNullOrEmpty([NotNullWhen(false)] string? value)
    {
        return string.IsNullOrEmpty(value);
    }

    private static string ToSeparatedCase(string s, char separator)
    {
        if (IsNullOrEmpty(s))
        {
            return s;
        }

        var sb = new StringBuilder();
        var state = SeparatedCaseState.Start;

        // "SampleRate" yields "sample_rate", and "My Name" yields "my_name".
        for (var i = 0; i < s.Length; i++)
        {
            if (s[i] == ' ')
            {
                if (state != SeparatedCaseState.Start)
                {
                    state = SeparatedCaseState.NewWord;
                }
            }
            else if (char.IsUpper(s[i]))
            {
                switch (state)
                {
                    // Inside a run of capitals, a separator goes in only before a capital followed
                    // by a lowercase letter, so "HTTPServer" becomes "http_server".
                    case SeparatedCaseState.Upper:
                        var nextPosition = i + 1;
                        var hasNext = nextPosition < s.Length;

                        if (i > 0 & hasNext)
                        {
                            var nextChar = s[nextPosition];
                            if (!char.IsUpper(nextChar) && nextChar != separator)
                            {
                                sb.Append(separator);
                            }
                        }

                        break;
                    case SeparatedCaseState.Lower:
                    case SeparatedCaseState.NewWord:
                        sb.Append(separator);
                        break;
                }

                var c = char.ToLowerInvariant(s[i]);
                sb.Append(c);

                state = SeparatedCaseState.Upper;
            }
            else if (s[i] == separator)
            {
                sb.Append(separator);
                state = SeparatedCaseState.Start;
            }
            else
            {
                // Digits and other non-capital characters count as lowercase here.
                if (state == SeparatedCaseState.NewWord)
                {
                    sb.Append(separator);
                }

                sb.Append(s[i]);
                state = SeparatedCaseState.Lower;
            }
        }

        return sb.ToString();
    }

    private enum SeparatedCaseState
    {
        Start,
        Lower,
        Upper,
        NewWord
    }
}
