using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Obratia.Stanza.CaptionSegmentation
{
    /// <summary>
    /// Which languages the segmenter serves, and how, decided here once.
    /// A script with spaces between words gets the calibrated segmenter; one
    /// without them is declined rather than given a degraded version of it.
    /// A language with word lists gets the full rules; any other language with
    /// spaces between words runs on punctuation and shape only.
    /// </summary>
    public static class LanguageSupport
    {
        /// <summary>What an absent or unspecified language runs as.</summary>
        public const string LanguageWhenUnspecified = "en";

        /// <summary>The lower-cased base code of a language tag, independent of case and of separators ("en-US", "EN").</summary>
        public static string BaseCode(string language)
        {
            var trimmed = (language ?? string.Empty).Trim();
            // An empty or whitespace tag gives the empty code, which callers map to the
            // unspecified language.
            if (trimmed.Length == 0) return "";
            // Dots are cut as well, so a tag such as "en.UTF-8" gives "en".
            var cut = trimmed.IndexOfAny(new[] { '-', '_', '.' });
            return (cut < 0 ? trimmed : trimmed.Substring(0, cut)).ToLowerInvariant();
        }

        /// <summary>The resolved lexicon of a language — the same instance on every call for the same base code.</summary>
        public static Lexicon LexiconFor(string language)
        {
            var code = BaseCode(language);
            if (code.Length == 0) code = LanguageWhenUnspecified;
            // GetOrAdd may run Build more than once under contention, but only one result is
            // stored and returned thereafter.
            return Resolved.GetOrAdd(code, Build);
        }

        /// <summary>
        /// Word lists take precedence; otherwise a script without spaces is declined, and any other
        /// code gets punctuation-only rules with case and ordinal-period handling set from the sets
        /// below.
        /// </summary>
        static Lexicon Build(string code) =>
            WithLists.TryGetValue(code, out var lexicon)
                ? lexicon
                : NoWordBoundaries.Contains(code)
                    ? Lexicon.NoWordBoundaries(code)
                    : Lexicon.PunctuationOnly(code, !Unicameral.Contains(code), OrdinalPeriod.Contains(code));

        /// <summary>The support class of a language: full rules, punctuation only, or declined.</summary>
        public static LanguageSupportClass ClassOf(string language)
        {
            var lexicon = LexiconFor(language);
            if (!lexicon.SpacesWords) return LanguageSupportClass.NoWordBoundaries;
            // A language with closed-class word lists gets the full rules; any
            // other is punctuation-only class and the segmentation still runs.
            return lexicon.HasClosedClassLists ? LanguageSupportClass.Lexicon : LanguageSupportClass.PunctuationOnly;
        }

        public static bool IsSupported(string language) => LexiconFor(language).SpacesWords;

        /// <summary>The cost model for a language: its lexicon and its analysis, built once per base code and held for the process.</summary>
        public static LexicalBreakCostModel CostModelFor(string language)
        {
            var lexicon = LexiconFor(language);
            // Keyed by the lexicon's own language, so tags sharing a base code share one model
            // instance.
            return Models.GetOrAdd(lexicon.Language, _ => new LexicalBreakCostModel(lexicon));
        }

        /// <summary>A one-line human reading of the decisions — what a log line shows.</summary>
        public static string Describe(string language)
        {
            var code = BaseCode(language);
            // An empty code is shown as unspecified together with the language it runs as.
            var shown = code.Length == 0 ? "unspecified, treated as " + LanguageWhenUnspecified : code;
            return ClassOf(language) switch
            {
                LanguageSupportClass.Lexicon => shown + ": full rules",
                LanguageSupportClass.PunctuationOnly => shown + ": punctuation and shape only, no word lists",
                _ => shown + ": declined, no word boundaries in this script - greedy packer until phase 2"
            };
        }

        // Scripts the word-segmenting supplements do not apply to: the calibrated
        // approach stops here and says so, rather than running English word lists.
        // CJK, Thai, Khmer, Lao, Myanmar and Tibetan have no spaces between words.
        static readonly IReadOnlySet<string> NoWordBoundaries = new HashSet<string>(new[]
        {
            "ja", "zh", "yue", "wuu", "cmn", "th", "km", "lo", "my", "bo", "dz"
        }, ScriptRules.Comparer);

        /// <summary>Languages whose scripts have no letter case.</summary>
        static readonly IReadOnlySet<string> Unicameral = new HashSet<string>(new[]
        {
            "ar", "fa", "ur", "ps", "sd", "ug", "ckb", "he", "yi",
            "hi", "bn", "pa", "gu", "or", "ta", "te", "kn", "ml",
            "si", "ne", "mr", "sa", "as", "ks", "am", "ti", "ka", "dv", "ko"
        }, ScriptRules.Comparer);

        /// <summary>Languages in which a period after a number may mark an ordinal.</summary>
        static readonly IReadOnlySet<string> OrdinalPeriod = new HashSet<string>(new[]
        {
            "de", "it", "cs", "sk", "sl", "hr", "sr", "pl", "hu", "tr", "fi", "et", "lv", "lt", "da", "nb", "nn", "no", "is"
        }, ScriptRules.Comparer);

        static readonly IReadOnlyDictionary<string, Lexicon> WithLists = new Dictionary<string, Lexicon>(ScriptRules.Comparer)
        {
            ["en"] = Lexicon.English,
            ["es"] = Lexicon.Spanish,
            ["fr"] = Lexicon.French
        };

        /// <summary>One lexicon per base code, resolved once and shared with every model built on it.</summary>
        static readonly ConcurrentDictionary<string, Lexicon> Resolved = new ConcurrentDictionary<string, Lexicon>(ScriptRules.Comparer);

        static readonly ConcurrentDictionary<string, LexicalBreakCostModel> Models = new ConcurrentDictionary<string, LexicalBreakCostModel>(ScriptRules.Comparer);
    }
}
