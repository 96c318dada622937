namespace Obratia.Stanza.Translate
{
    /// <summary>
    /// Isolates the presentation affixes of a display line before non-tokenizing
    /// backends see it: speaker/change markers at the front, wrapper pairs at
    /// both ends. The core text is what gets translated; the affixes are
    /// put back afterwards, so the translation stays a faithful subtitle
    /// line.
    /// </summary>
    public readonly struct SubtitleAffixes
    {
        // U+003E (chevron) marks a speaker change at the front of a line.
        private const char Chevron = '>';

        /// <summary>
        /// Wrapper pairs that are peeled when one pair spans the whole line;
        /// any other bracket stays in the core.
        /// </summary>
        private static readonly (char Open, char Close)[] Wrappers =
        {
            ('[', ']'), ('(', ')'), ('♪', '♪'), ('*', '*')
        };

        private SubtitleAffixes(string prefix, string suffix, string core)
        {
            Prefix = prefix;
            Suffix = suffix;
            Core = core;
        }

        public string Prefix { get; }

        public string Suffix { get; }

        public string Core { get; }

        /// <summary>True when either side carries an affix worth re-attaching.</summary>
        public bool Any => Prefix.Length > 0 || Suffix.Length > 0;

        /// <summary>
        /// Splits a line into prefix, core and suffix; null counts as empty. A whitespace-only line
        /// gives three empty parts. When nothing is peeled, the whole trimmed line becomes the
        /// core.
        /// </summary>
        public static SubtitleAffixes Of(string text)
        {
            string rest = (text ?? string.Empty).Trim();
            if (rest.Length == 0) return new SubtitleAffixes("", "", rest);

            // Leading marker: a single dash or a run of chevrons.
            // A dash followed by a digit is a negative number ("-1...") and
            // stays in the core; "- Step on the string." is a marker.
            string prefix = "";
            int lead = LeadingMarkerLength(rest);
            if (lead > 0)
            {
                string afterMarker = rest.Substring(lead).TrimStart();
                // A marker with nothing after it, such as a lone "-", stays in the core so the
                // line never ends up with an empty core.
                if (afterMarker.Length > 0)
                {
                    // The marker is stored with exactly one trailing space, so ">>   Hi" restores
                    // as ">> " plus the translation.
                    prefix = rest.Substring(0, lead).TrimEnd() + " ";
                    rest = afterMarker;
                }
            }

            // Wrapper, peeled only when one wrapper spans the whole
            // core (first and last characters match the same pair); '*x* and
            // *y*' keeps its asterisks in the core.
            string suffix = "";
            if (WrapperOf(rest) is { } wrapper)
            {
                // inner skips whitespace after the opener and end backs over whitespace before the
                // closer. "[ door slams ]" gives prefix "[ ", core "door slams" and suffix " ]".
                int inner = 1;
                while (inner < rest.Length - 1 && char.IsWhiteSpace(rest[inner])) inner++;
                int end = rest.Length - 1;
                while (end > inner && char.IsWhiteSpace(rest[end - 1])) end--;
                // "[]" or "[  ]" has no inner text, so it is not peeled.
                if (end > inner)
                {
                    // Appends, so a marker and a wrapper combine: "- (sighs)" gives prefix "- (",
                    // core "sighs" and suffix ")".
                    prefix += rest.Substring(0, inner);
                    suffix = rest.Substring(end);
                    rest = rest.Substring(inner, end - inner);
                }
            }

            return new SubtitleAffixes(prefix, suffix, rest);
        }

        /// <summary>
        /// Puts the affixes back on the trimmed translated core; an empty
        /// translation stays empty.
        /// </summary>
        public string Restore(string translated)
        {
            string core = (translated ?? string.Empty).Trim();
            // An empty translation returns empty without affixes, so a line never turns into a
            // bare marker or brackets.
            if (core.Length == 0) return core;
            return Prefix + core + Suffix;
        }

        /// <summary>Length of the leading speaker/change marker (one for a dash not followed by a digit, else the run of chevrons).</summary>
        private static int LeadingMarkerLength(string text)
        {
            // The caller guarantees text is non-empty.
            if (IsDash(text[0]))
            {
                int afterSpace = 1;
                while (afterSpace < text.Length && char.IsWhiteSpace(text[afterSpace])) afterSpace++;
                // Whitespace may sit between the dash and the digit, so "- 5" also counts as a
                // number and yields 0.
                return (afterSpace < text.Length && char.IsDigit(text[afterSpace])) ? 0 : 1;
            }

            int i = 0;
            while (i < text.Length && text[i] == Chevron) i++;
            return i;
        }

        /// <summary>True for ASCII hyphen and the en/em dashes.</summary>
        private static bool IsDash(char c)
            => c == '-' || c == '–' || c == '—';

        /// <summary>The pair wrapping the whole text, or null when text is not wrapped as a unit.</summary>
        private static (char Open, char Close)? WrapperOf(string text)
        {
            if (text.Length < 2)
                return null;

            foreach (var (open, close) in Wrappers)
            {
                // The closer may appear only as the last character. In "*x* and *y*" the closer at
                // index 2 fails the check. This also covers pairs that use the same character at
                // both ends, such as ♪.
                if (text[0] == open && text[text.Length - 1] == close && text.IndexOf(close, 1) == text.Length - 1)
                    return (open, close);
            }
            return null;
        }
    }
}
