/*
 * Rewrites US spellings in free text to British ones, word by word. A regex splits the input into
 * runs of word characters. Each run is looked up first in a case-insensitive table of whole-word
 * replacements. If that fails, it goes to a suffix rewrite that fires only for words on a curated
 * allowlist, so a word like "offer" that merely ends in a listed suffix is left alone. Every
 * replacement passes through a casing step that copies the original's capitalisation onto the
 * lowercase table value, and anything no table matches is returned unchanged.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Obratia.Stanza
{
    /// <summary>
    /// All members are static, so callers need no instance. The exact table also lists inflected
    /// forms such as colors, coloring and colored, because lookup compares the whole token and does
    /// no stemming. A form missing from that table, such as "vigors", falls through to the suffix
    /// step, whose allowlist holds only base forms, and so stays unchanged.
    /// </summary>
    public class BritishSpellingConverter
    {
        // Words that should map to a different word base, not just a suffix swap.
        private static readonly Dictionary<string, string> exactWordReplacements =
            new(StringComparer.OrdinalIgnoreCase)
            {
                // One-to-one word replacements (no morphology)
                { "color", "colour" },
                { "colors", "colours" },
                { "coloring", "colouring" },
                { "colored", "coloured" },

                // common -or -> -our
                { "honor", "honour" },
                { "honors", "honours" },
                { "honoring", "honouring" },
                { "honored", "honoured" },
                { "labor", "labour" },
                { "labors", "labours" },
                { "laboring", "labouring" },
                { "labored", "laboured" },
                { "favor", "favour" },
                { "favors", "favours" },
                { "favoring", "favouring" },
                { "favored", "favoured" },
                { "neighbor", "neighbour" },
                { "neighbors", "neighbours" },
                { "neighboring", "neighbouring" },
                { "endeavor", "endeavour" },
                { "endeavors", "endeavours" },
                { "endeavoring", "endeavouring" },
                { "endeavored", "endeavoured" },

                // noun only spelling changes
                { "armor", "armour" },
                { "armors", "armours" },
                { "humor", "humour" },
                { "humors", "humours" },
                { "odor", "odour" },
                { "odors", "odours" },
                { "savor", "savour" },
                { "savors", "savours" },
                { "vigor", "vigour" },

                // common -ize -> -ise
                { "organize", "organise" },
                { "organizes", "organises" },
                { "organized", "organised" },
                { "organizing", "organising" },
                { "organization", "organisation" },
                { "organizations", "organisations" },
                { "recognize", "recognise" },
                { "recognizes", "recognises" },
                { "recognized", "recognised" },
                { "recognizing", "recognising" },
                { "realize", "realise" },
                { "realizes", "realises" },
                { "realized", "realised" },
                { "realizing", "realising" },
                { "apologize", "apologise" },
                { "apologizes", "apologises" },
                { "apologized", "apologised" },
                { "apologizing", "apologising" },
                { "authorize", "authorise" },
                { "authorizes", "authorises" },
                { "authorized", "authorised" },
                { "authorizing", "authorising" },
                { "civilize", "civilise" },
                { "civilizes", "civilises" },
                { "civilized", "civilised" },
                { "civilizing", "civilising" },
                { "emphasize", "emphasise" },
                { "emphasized", "emphasised" },
                { "emphasizing", "emphasising" },
                { "criticize", "criticise" },
                { "criticized", "criticised" },
                { "criticizing", "criticising" },
                { "memorize", "memorise" },
                { "memorized", "memorised" },
                { "memorizing", "memorising" },
                { "analyze", "analyse" },
                { "analyzed", "analysed" },
                { "analyzing", "analysing" },
                { "paralyze", "paralyse" },
                { "paralyzed", "paralysed" },
                { "paralyzing", "paralysing" },

                // set -re rule
                { "center", "centre" },
                { "centers", "centres" },
                { "meter", "metre" },
                { "meters", "metres" },
                { "nanometer", "nanometre" },
                { "nanometers", "nanometres" },
                { "millimeter", "millimetre" },
                { "millimeters", "millimetres" },
                { "centimeter", "centimetre" },
                { "centimeters", "centimetres" },
                { "kilometer", "kilometre" },
                { "kilometers", "kilometres" },
                { "liter", "litre" },
                { "liters", "litres" },
                { "theater", "theatre" },
                { "theaters", "theatres" },
                { "fiber", "fibre" },
                { "somber", "sombre" },

                // -og -> -ogue
                { "catalog", "catalogue" },
                { "catalogs", "catalogues" },
                { "dialog", "dialogue" },
                { "monolog", "monologue" },
                { "analog", "analogue" },

                // those overlaps spelling
                { "license", "licence" },
                { "practice", "practise" },

                // -ense -> -ence
                { "defense", "defence" },
                { "offense", "offence" },
                { "pretense", "pretence" },

                // doubling l's
                { "traveling", "travelling" },
                { "traveled", "travelled" },
                { "traveler", "traveller" },
                { "canceled", "cancelled" },
                { "canceling", "cancelling" },
                { "modeled", "modelled" },
                { "modeling", "modelling" },
                { "labeled", "labelled" },
                { "labeling", "labelling" },
                { "quarreled", "quarrelled" },
                { "quarreling", "quarrelling" },
                { "signaling", "signalling" },
                { "signaled", "signalled" },
                { "worshiped", "worshipped" },
                { "worshiping", "worshipping" },

                // science
                { "aluminum", "aluminium" },
                { "sulfur", "sulphur" },

                // repeated simple replacement route word
                { "gray", "grey" },
            };


        // This seemed to broken false positive cases such as "cancer -> cancre"

        // That's why we use whitelist replace (suffixWhitelist)
        private static readonly Dictionary<string, string> suffixReplacements =
            new()
            {
                // Morphology rules
                { "or", "our" },  // color → colour
                { "ize", "ise" },  // organize → organise
                { "yze", "yse" },  // analyze → analyse
                { "er", "re" },   // center → centre
                { "og", "ogue" },  // dialog → dialogue
                { "ense", "ence" }, // defense → defence
            };

        // Curated: roots that end in these suffix spellings for real words.
        // Only these roots are eligible for the suffix transform.
        // Add new roots here when adding new suffixReplacements entries.
        private static readonly HashSet<string> suffixWhitelist =
            new(StringComparer.OrdinalIgnoreCase)
            {
                // -or / -our
                "color", "honor", "labor", "favor", "neighbor", "endeavor",
                "armor", "humor", "odor", "savor", "vigor",

                // -ize / -ise
                "organize", "recognize", "realize", "apologize", "authorize",
                "civilize", "emphasize", "criticize", "memorize", "analyze",
                "paralyze",

                // -er / -re
                "center", "meter", "liter", "theater", "fiber", "somber",

                // -og / -ogue
                "catalog", "dialog", "monolog", "analog",

                // -ense / -ence
                "defense", "offense", "pretense"
            };

        /// <summary>
        /// Tries each suffix rule in turn. It returns at the first rule that both matches the
        /// word's ending and finds the whole word on the allowlist; otherwise the word comes back
        /// untouched. Example: "realize" has 7 letters, which is more than 3 + 2, and ends in
        /// "ize", so the root "real" gains "ise" to give "realise".
        /// </summary>
        private static string ApplySafeSuffixTransform(string word)
        {
            foreach (var kvp in suffixReplacements)
            {
                // The length guard demands more than two letters before the suffix, so a 4-letter
                // word like "odor" (4 is not greater than 2 + 2) is never rewritten here. The
                // ending test ignores case.
                if (word.Length > kvp.Key.Length + 2 &&
                    word.EndsWith(kvp.Key, StringComparison.OrdinalIgnoreCase))
                {
                    // Extract root by removing suffix
                    string root = word.Substring(0, word.Length - kvp.Key.Length);

                    // Only transform if the word is in the allowlist
                    if (suffixWhitelist.Contains(word))
                    {
                        string newSuffix = suffixReplacements[kvp.Key];
                        // The root keeps the original's letters, and casing is then reapplied from
                        // the full word. For example, "CENTER" gives root "CENT" + "re" =
                        // "CENTre", which the all-caps branch turns into "CENTRE".
                        return PreserveCase(word, root + newSuffix);
                    }
                }
            }

            // Reached when no suffix matched, or when a suffix matched but the word was not
            // allowlisted; "offer" ends in "er" and lands here.
            return word;

        }

        public static string ConvertToBritishSpelling(string input)
        {
            // \w also matches digits and underscores, so "color_id" is one token and matches
            // nothing. "color-coded" splits at the hyphen and becomes "colour-coded". Text between
            // matches is copied as is.
            return Regex.Replace(input, @"\b\w+\b", MatchEvaluator);
        }

        private static string MatchEvaluator(Match m)
        {
            // The exact table is consulted before any suffix rule, so its entry wins for every
            // word it lists, including inflected forms the suffix rules cannot reach.
            string word = m.Value;

            // Exact replacement first (strict whole-word match)
            if (exactWordReplacements.TryGetValue(word, out string? exact))
                return PreserveCase(word, exact);

            // Whitelist-gated suffix transform
            return ApplySafeSuffixTransform(word);
        }

        /// <summary>
        /// Copies casing in three patterns only. If the first two letters are uppercase, the result
        /// is all caps; if only the first is, the replacement is capitalised; anything else returns
        /// the replacement unchanged, so "cOLOR" becomes "colour".
        /// </summary>
        private static string PreserveCase(string original, string replacement)
        {
            if (string.IsNullOrEmpty(original))
                return replacement;

            if (char.IsUpper(original[0]))
            {
                // A one-letter capitalised original takes the capitalise branch, since the
                // second-letter check needs a length above one.
                if (original.Length > 1 && char.IsUpper(original[1]))
                    return replacement.ToUpper();
                else
                    return char.ToUpper(replacement[0]) + replacement[1..];
            }

            return replacement;
        }

    }

}
