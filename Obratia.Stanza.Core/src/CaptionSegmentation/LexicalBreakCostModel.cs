using System;
using System.Collections.Generic;

namespace Obratia.Stanza.CaptionSegmentation;

/// <summary>
/// Costs for breaking captions by word adjacency, sentence wording, and punctuation: sentence
/// ends, clause punctuation, brackets and quotes, function words, titles, names and phrases that
/// span a joiner, and tokens that belong together.
/// </summary>
/// <remarks>
/// A break's cost is built from the word gap between its words plus additional costs for
/// punctuation breaks and structure. A punctuation break that is not taken still costs a small
/// amount when its token is within two words of the cut.
///
/// Bracket and quote depth is counted once over the track and clamped to a single level; a cut
/// inside a bracket or quote, or just after an opener, costs more.
///
/// A period ends a sentence unless the lexicon knows the word before it as a mid-sentence
/// abbreviation, title, suffix abbreviation, initialism or ordinal. Where the text's case is
/// informative, a lowercase next word keeps the sentence going.
/// </remarks>
public sealed class LexicalBreakCostModel : IBreakCostModel
{
    /// <summary>The default instance over the English lexicon.</summary>
    public static readonly LexicalBreakCostModel English = new(Lexicon.English);

    private readonly Lexicon _lexicon;

    public LexicalBreakCostModel(Lexicon? lexicon = null)
    {
        _lexicon = lexicon ?? Lexicon.English;
    }

    public Lexicon Lexicon => _lexicon;

    /// <summary>Whether <see cref="Analyse"/> records the periods whose reading it had to decide.</summary>
    public bool CollectDiagnostics { get; init; }

    public BreakProfile Analyse(IReadOnlyList<Atom> atoms, CostWeights weights)
    {
        var count = atoms.Count;
        var profile = new BreakProfile(count);
        // Diagnostics are gathered only when CollectDiagnostics is set; otherwise the null list
        // makes every Decide call skip logging.
        var ambiguous = CollectDiagnostics ? new List<AmbiguousPeriod>() : null;

        // Depth comes first: the depth after each token, and whether that token opened
        // a bracket or quote.
        var depthAfter = new int[count];
        var opensQuotation = new bool[count];
        var depth = 0;
        for (var k = 0; k < count; k++)
        {
            var token = atoms[k].Text ?? string.Empty;
            var before = depth;
            // Clamping to 0..1 keeps a stray closer from driving depth negative and nested openers
            // from stacking, so one unmatched bracket never costs more than a single level.
            depth = Math.Clamp(depth + ScriptRules.DepthDelta(token, depth), 0, 1);
            depthAfter[k] = depth;
            // A token counts as an opener only when it raises depth from 0 to 1; an opener met
            // while already at depth 1 is clamped and not recorded.
            opensQuotation[k] = depth > before;
        }

        // A capitalised next word tells a sentence end from an abbreviation dot only
        // where the script has case and the text uses it.
        var caseInformative = _lexicon.Bicameral && ScriptRules.CaseIsInformative(atoms);
        for (var k = 0; k < count; k++)
        {
            var token = atoms[k].Text ?? string.Empty;
            var next = k + 1 < count ? atoms[k + 1].Text : null;
            // A period on a token that also opens a quote or bracket is not taken as a sentence
            // end, since the cut would land just after the opener.
            profile.SentenceEndsAfter[k] = IsSentenceEnd(k, token, next, caseInformative, ambiguous) && !opensQuotation[k];
        }

        // A sentence end followed by trailing punctuation only moves onto that
        // punctuation, unless it closes inside a bracket or quote and the word after
        // it is not capitalised.
        for (var k = count - 2; k >= 0; k--)
        {
            // Walking from right to left lets a chain of trailing-punctuation tokens pass the
            // sentence end along to the last of them.
            if (!profile.SentenceEndsAfter[k] || !ScriptRules.IsTrailingPunctuationOnly(atoms[k + 1].Text))
            {
                continue;
            }
            profile.SentenceEndsAfter[k] = false;
            // A wrapped end such as a period inside a quote followed by a lowercase word is
            // cleared; the sentence carries on past the closer.
            var wraps = caseInformative && depthAfter[k] > 0 && k + 2 < count
                && !ScriptRules.StartsCapitalised(atoms[k + 2].Text);
            // When the closer is the last or next-to-last token, k + 2 is out of range, so the
            // sentence end always moves onto the closer.
            profile.SentenceEndsAfter[k + 1] = !wraps;
        }

        // A sentence opens at the start of the track and after each sentence end.
        var opensSentence = new bool[count];
        for (var k = 0; k < count; k++)
        {
            // opensSentence is read after the trailing-punctuation pass, so a sentence opens after the
            // closer that took the end, not after the period.
            opensSentence[k] = k == 0 || profile.SentenceEndsAfter[k - 1];
        }
        for (var k = 0; k < count; k++)
        {
            var token = atoms[k].Text ?? string.Empty;
            var next = k + 1 < count ? atoms[k + 1].Text : null;
            profile.LineBreakCost[k] = CostAfter(atoms, k, token, next, depthAfter[k],
                opensQuotation, profile.SentenceEndsAfter, weights, opensSentence, caseInformative);
        }

        if (ambiguous != null)
        {
            profile.AmbiguousPeriods = ambiguous;
        }
        return profile;
    }

    private double CostAfter(IReadOnlyList<Atom> atoms, int k, string token, string? next,
        int depth, bool[] opensQuotation, bool[] sentenceEndsAfter, CostWeights weights,
        bool[] opensSentence, bool caseInformative)
    {
        // No cut may land after an atom that offers no break opportunity.
        if (!atoms[k].BreakAfterOpportunity)
        {
            // Returned at once, so no other term can bring this cost down.
            return weights.NoBreakOpportunity;
        }

        if (sentenceEndsAfter[k])
        {
            var sentenceCost = weights.SentenceEnd;
            // A sentence end inside a bracket or quote still costs extra, so a cut after the
            // closer is preferred.
            if (depth > 0)
            {
                sentenceCost += weights.InsideBracketOrQuote;
            }
            if (opensQuotation[k])
            {
                sentenceCost += weights.AfterOpeningQuote;
            }
            return sentenceCost;
        }

        var clauseBreak = ScriptRules.EndsClausePunctuation(token)
            || depth == 0 && ScriptRules.EndsWithClosingBracket(token);
        var cost = clauseBreak ? weights.ClauseEnd : weights.WordGap;
        if (_lexicon.IsGlueForward(token))
        {
            cost += weights.AfterFunctionWord;
        }
        if (next != null)
        {
            if (_lexicon.IsPreferredBreakBefore(next))
            {
                // Subtracting here can push the total below zero, which the final Math.Max clamps
                // back to 0.
                cost -= weights.BeforeFunctionWord;
            }
            if (caseInformative && ScriptRules.StartsCapitalised(token)
                && ScriptRules.StartsCapitalised(next))
            {
                cost += weights.WithinCapitalisedRun;
            }

            // && binds tighter than ||, so a suffix abbreviation after the cut adds the charge
            // whatever the current token is.
            if (_lexicon.IsTitle(token) && ScriptRules.StartsCapitalised(next)
                || _lexicon.IsSuffixAbbreviation(next))
            {
                cost += weights.AfterTitle;
            }
            if (IsIntraTokenGlue(token, next))
            {
                cost += weights.IntraTokenGlue;
            }

            // Name spans depend on capital letters, so they are checked only when case is
            // informative.
            if (caseInformative && SplitsNameAcrossJoiner(atoms, k, opensSentence))
            {
                cost += weights.WithinNameAcrossJoiner;
            }

            if (SplitsPhraseAcrossJoiner(atoms, k))
            {
                cost += weights.WithinPhraseAcrossOf;
            }
        }

        // A clause break is not charged for nearby punctuation; its own ClauseEnd weight already
        // applies.
        if (!clauseBreak)
        {
            cost += PunctuationNearMissCost(atoms, k, opensQuotation, sentenceEndsAfter, weights);
        }
        if (depth > 0)
        {
            cost += weights.InsideBracketOrQuote;
        }
        if (opensQuotation[k])
        {
            cost += weights.AfterOpeningQuote;
        }

        // Example: a WordGap of 1 with a BeforeFunctionWord of 3 gives -2, which is clamped to 0.
        return Math.Max(0, cost);
    }

    /// <summary>
    /// The small charge for cutting next to a punctuation break that was not taken. Clause and
    /// sentence punctuation one word away costs the full <see cref="CostWeights.PunctuationNearMiss"/>,
    /// two words away half of it. Abbreviation dots that end no sentence and tokens that open a
    /// quotation are not charged.
    /// </summary>
    private double PunctuationNearMissCost(IReadOnlyList<Atom> atoms, int k, bool[] opensQuotation,
        bool[] sentenceEndsAfter, CostWeights weights)
    {
        // Returning early skips scanning up to four neighbours when the weight is turned off.
        if (weights.PunctuationNearMiss == 0)
        {
            return 0;
        }

        var cost = 0.0;
        for (var distance = 1; distance <= 2; distance++)
        {
            foreach (var neighbour in new[] { k - distance, k + distance })
            {
                if (neighbour < 0 || neighbour >= atoms.Count)
                {
                    continue;
                }
                var other = atoms[neighbour].Text;
                if (!ScriptRules.EndsClausePunctuation(other) && !ScriptRules.EndsSentencePunctuation(other))
                {
                    continue;
                }
                // An abbreviation dot that ends no sentence is no punctuation break.
                if (!sentenceEndsAfter[neighbour] && IsKnownAbbreviation(other))
                {
                    continue;
                }
                if (opensQuotation[neighbour])
                {
                    continue;
                }
                // Example: with a weight of 4, a comma one word away adds 4 and a period two words
                // away adds 2; punctuation on both sides adds up.
                cost += distance == 1 ? weights.PunctuationNearMiss : weights.PunctuationNearMiss / 2;
            }
        }
        return cost;
    }

    private bool IsKnownAbbreviation(string token)
        => _lexicon.IsTitle(token) || _lexicon.IsSuffixAbbreviation(token)
           || _lexicon.IsMidSentenceAbbreviation(token) || ScriptRules.IsInitialism(token);

    /// <summary>
    /// Whether the break at <paramref name="k"/> splits a phrase of a content word, a phrase
    /// joiner and another content word, either before or after the joiner.
    /// </summary>
    private bool SplitsPhraseAcrossJoiner(IReadOnlyList<Atom> atoms, int k)
    {
        // Spans(k, k + 1, k + 2) means the cut falls before the joiner, and Spans(k - 1, k, k + 1)
        // means it falls after it.
        bool Spans(int left, int joiner, int right)
            => left >= 0 && right < atoms.Count
               && _lexicon.IsPhraseJoiner(atoms[joiner].Text)
               && IsContentWord(atoms[left].Text) && IsContentWord(atoms[right].Text);

        bool IsContentWord(string token)
        {
            var word = ScriptRules.StripOuterPunctuation(token);
            return word.Length > 0 && !_lexicon.IsGlueForward(word) && !_lexicon.IsPreferredBreakBefore(word);
        }

        // When the lexicon has no joiners, this avoids checking the neighbouring words at all.
        if (_lexicon.PhraseJoiners.Count == 0)
        {
            return false;
        }
        return Spans(k, k + 1, k + 2) || Spans(k - 1, k, k + 1);
    }

    /// <summary>
    /// Whether the break at <paramref name="k"/> splits a name across a lowercase joiner that the
    /// lexicon knows: capitalised words on both sides of the joiner, and the first of them does
    /// not open a sentence.
    /// </summary>
    private bool SplitsNameAcrossJoiner(IReadOnlyList<Atom> atoms, int k, bool[] opensSentence)
    {
        bool Spans(int left, int joiner, int right)
            => left >= 0 && right < atoms.Count
               && !opensSentence[left]
               && ScriptRules.StartsCapitalised(atoms[left].Text)
               && ScriptRules.StartsCapitalised(atoms[right].Text)
               && !ScriptRules.StartsCapitalised(atoms[joiner].Text)
               && _lexicon.IsNameJoiner(atoms[joiner].Text);

        if (_lexicon.NameJoiners.Count == 0)
        {
            return false;
        }
        return Spans(k, k + 1, k + 2) || Spans(k - 1, k, k + 1);
    }

    /// <summary>
    /// Whether the break at <paramref name="k"/> separates inseparable parts of a single
    /// compound token.
    /// </summary>
    private static bool IsIntraTokenGlue(string token, string next)
    {
        // "E-" followed by "mail": the hyphen binds the parts.
        if (token.EndsWith("-", StringComparison.Ordinal))
        {
            // A trailing hyphen binds the token to the next one even when that next token is a
            // whole word.
            return true;
        }

        // "100" followed by "]": trailing punctuation belongs to the preceding word.
        if (ScriptRules.IsTrailingPunctuationOnly(next))
        {
            return true;
        }

        // A currency or symbol on its own, or a unit or symbol after the break, stays with
        // its neighbour.
        if (ScriptRules.IsCurrencyOrSymbolOnly(token) || ScriptRules.StartsWithUnitOrSymbol(next))
        {
            return true;
        }

        // A number stays with the word that follows it.
        if (ScriptRules.IsNumeric(token))
        {
            // Every numeric token is glued to what follows, whatever that is.
            return true;
        }

        return false;
    }

    /// <summary>Whether <paramref name="token"/> followed by <paramref name="next"/> ends a sentence.</summary>
    public bool EndsSentence(string token, string? next)
        => IsSentenceEnd(0, token ?? "", next, _lexicon.Bicameral && ScriptRules.CaseIsInformative(new[] { token, next }), null);

    private bool IsSentenceEnd(int k, string token, string? next, bool caseInformative,
        List<AmbiguousPeriod>? log)
    {
        bool Decide(bool value, string reason)
        {
            log?.Add(new AmbiguousPeriod(k, token, next, value, reason));
            return value;
        }

        if (!ScriptRules.EndsSentencePunctuation(token))
        {
            return false;
        }
        // Sentence punctuation other than a period always ends the sentence.
        if (!EndsWithPeriod(token))
        {
            // This covers "?" and "!", and also any other sentence mark that ScriptRules accepts,
            // with no lexicon check.
            return true;
        }
        // The last word of the cue.
        if (next == null)
        {
            // The last token has no following word to read, so its period is always taken as a
            // sentence end.
            return true;
        }

        // After an abbreviation, only a capitalised sentence opener settles a sentence end.
        var sentenceOpener = ScriptRules.StartsCapitalised(next) && _lexicon.IsSentenceOpener(next);

        // Number-scoped abbreviations are read this way only where the next word is numeric.
        if (_lexicon.IsMidSentenceAbbreviation(token)
            && (!_lexicon.IsNumberScopedAbbreviation(token) || ScriptRules.IsNumeric(next)))
        {
            // Returns true only for a capitalised word the lexicon lists as a sentence opener; any
            // other capitalised word keeps the sentence going.
            return Decide(sentenceOpener, "mid-sentence abbreviation");
        }

        // Titles and suffix abbreviations begin or continue names, not sentences.
        if (_lexicon.IsTitle(token) || _lexicon.IsSuffixAbbreviation(token))
        {
            if (!ScriptRules.StartsCapitalised(next))
            {
                return Decide(false, "title followed by lowercase");
            }
            return Decide(sentenceOpener, "title followed by capitalised token");
        }

        if (ScriptRules.IsInitialism(token))
        {
            return Decide(sentenceOpener, "initialism");
        }

        // Where the lexicon reads a period after a number as an ordinal, "19th." ends no sentence.
        if (_lexicon.PeriodAfterNumberIsOrdinal && ScriptRules.IsNumeric(token))
        {
            return Decide(false, "ordinal");
        }

        // Without informative case every period ends a sentence; with it, a lowercase
        // next word keeps the sentence going.
        if (!caseInformative)
        {
            return Decide(true, "no case to read");
        }
        // The capitalised case returns true without logging; only the lowercase outcome is logged
        // as a decided period.
        return ScriptRules.StartsCapitalised(next) || Decide(false, "period before lowercase");
    }

    /// <summary>
    /// Whether the token ends in a period; trailing closing marks do not change what the period means.
    /// </summary>
    private static bool EndsWithPeriod(string token)
    {
        // Scanning from the end stops at the first character that is neither whitespace nor a
        // listed closer, so a period earlier in the token does not count.
        for (var k = token.Length - 1; k >= 0; k--)
        {
            var c = token[k];
            if (char.IsWhiteSpace(c))
            {
                continue;
            }
            if (c == '.')
            {
                return true;
            }
            // Closing quotes, brackets and markers after the period are skipped.
            switch (c)
            {
                case '\'' or '’' or '"' or '”' or '»' or '」':
                case ')' or ']' or '}' or '♪' or '*' or '_':
                    // The asterisk, underscore and ♪ are skipped like closers, so "end.*" still
                    // counts as ending in a period.
                    continue;
            }
            return false;
        }
        return false;
    }
}
