using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Obratia.Stanza.Persistence;

namespace Obratia.Stanza.Validation.Rules
{
    /// <summary>
    /// The characters a line-21 (CEA-608) or CEA-708 decoder can show, and the substitutions that
    /// bring common typography into the CEA-608 set. Subtitles take any character.
    /// </summary>
    public static class CharacterSet
    {
        /// <summary>
        /// CEA-608: the basic set (printable ASCII, with its accented letters), the special
        /// characters and the extended Spanish, French, Portuguese and German/Danish sets.
        /// </summary>
        private static readonly HashSet<char> Cea608 = new HashSet<char>(
            Enumerable.Range(0x20, 0x5F).Select(c => (char)c).Where(c => c != '`')
                .Concat("áéíóúç÷ÑñÁÉÓÚÜü‘’¡©℠•“”—" + "®°½¿™¢£♪àèâêîôû" +
                        "ÀÂÇÈÊËëÎÏïÔÙùÛ«»" + "ÃãÍÌìÒòÕõ" + "ÄäÖößß¥¤¦ÅåØø┌┐└┘■"));

        /// <summary>CEA-708: G0 (ASCII and the music note), G1 (Latin-1) and the G2 extras.</summary>
        private static readonly HashSet<char> Cea708 = new HashSet<char>(
            Enumerable.Range(0x20, 0x5F).Select(c => (char)c)
                .Concat(Enumerable.Range(0xA0, 0x60).Select(c => (char)c))
                .Concat("♪…Š‘’“”•™šŒœŸ⅛⅜⅝⅞│┐└─┘┌■" + "\u2588"));

        /// <summary>Languages whose letters CEA-608 has (base codes).</summary>
        private static readonly HashSet<string> Cea608Languages = new HashSet<string>(
            new[] { "en", "es", "fr", "pt", "de", "da", "nl", "it", "sv", "no", "nb", "nn", "fi", "ca", "gl" },
            System.StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Applied in order by TTMLFormatting.SubstituteCharacters: typography CEA-608 lacks, turned
        /// into the nearest characters it has.
        /// </summary>
        public static readonly IReadOnlyList<(string, string)> Default608SubstituteRules = new List<(string, string)>
        {
            ("\u00A0", " "),  // no-break space
            ("\t", " "),
            ("\u2026", "..."), // ellipsis
            ("\u2013", "-"),   // en dash
            ("\u2012", "-"),   // figure dash
            ("\u2015", "—"),   // horizontal bar
            ("\u2212", "-"),   // minus sign
            ("\u2032", "'"),   // prime
            ("\u2033", "\""),  // double prime
            ("\u00B4", "'"),   // acute accent
            ("`", "'"),
            ("\u201A", ","),   // low single quote
            ("\u201E", "“"),   // low double quote
            ("\u2039", "«"),
            ("\u203A", "»"),
            ("\u20AC", "EUR"),
        };

        public static bool IsSupported(char c) => Cea708.Contains(c);

        public static bool Is608Supported(char c) => Cea608.Contains(c);

        /// <summary>Whether CEA-608 can write text of the language (e.g. "en", "fr-CA").</summary>
        public static bool IsSupportedLanguage(string? language)
        {
            if (string.IsNullOrWhiteSpace(language))
                return false;

            string baseCode = language.Split('-', '_')[0];
            return Cea608Languages.Contains(baseCode);
        }

        /// <summary>Flags characters a closed-caption decoder of the project's mode cannot show.</summary>
        public static ValidationError? Validate(in ValidationContext context, XElement paragraph, CaptionsConfiguration configuration)
        {
            System.Func<char, bool> supported = configuration.Mode switch
            {
                CaptioningMode.CEA_608 => Is608Supported,
                CaptioningMode.CEA708 => IsSupported,
                _ => null,
            };
            if (supported == null)
                return null;

            var unsupported = context.TextLines.SelectMany(line => line).Where(c => !supported(c)).Distinct().ToList();
            if (unsupported.Count == 0)
                return null;

            return new ValidationError(ValidationErrorLevel.Error,
                $"Characters not supported by {(configuration.Mode == CaptioningMode.CEA708 ? "CEA-708" : "CEA-608")}: {string.Join(" ", unsupported)}",
                ValidationErrorType.Caption);
        }
    }
}
