using System;
using System.Collections.Generic;

namespace Obratia.Stanza.CaptionSegmentation;

/// <summary>
/// The closed-class word lists of one language that <see cref="LexicalBreakCostModel"/> reads:
/// titles, suffix, mid-sentence and number-scoped abbreviations, function words that glue to the
/// word after them, words a break is preferred before, phrase and name joiners, and the words that
/// open a sentence after an abbreviation. A language without lists runs on punctuation and shape
/// only; a script without spaces between words is declined.
/// </summary>
/// <remarks>
/// Lookups ignore case and outer punctuation. Abbreviations are matched on the word before their
/// final period; titles and suffixes are matched with or without it ("Mr Smith", "Mr. Smith").
/// An elided token ("qu'il", "l'homme") is read by its prefix for a break before it and by the
/// word after the apostrophe for a break after it.
/// </remarks>
public sealed class Lexicon
{
    private static readonly IReadOnlySet<string> Empty = new HashSet<string>();

    private readonly IReadOnlySet<string> _titles;
    private readonly IReadOnlySet<string> _suffixAbbreviations;
    private readonly IReadOnlySet<string> _midSentenceAbbreviations;
    private readonly IReadOnlySet<string> _numberScopedAbbreviations;
    private readonly IReadOnlySet<string> _glueForward;
    private readonly IReadOnlySet<string> _preferredBreakBefore;
    private readonly IReadOnlySet<string> _sentenceOpeners;

    private Lexicon(string language, bool spacesWords, bool bicameral, bool periodAfterNumberIsOrdinal,
        string titles = "", string suffixAbbreviations = "", string midSentenceAbbreviations = "",
        string numberScopedAbbreviations = "", string glueForward = "", string preferredBreakBefore = "",
        string phraseJoiners = "", string nameJoiners = "", string sentenceOpeners = "")
    {
        Language = language;
        SpacesWords = spacesWords;
        Bicameral = bicameral;
        PeriodAfterNumberIsOrdinal = periodAfterNumberIsOrdinal;
        _titles = Set(titles);
        _suffixAbbreviations = Set(suffixAbbreviations);
        // A number-scoped abbreviation is a mid-sentence abbreviation that is read as one only
        // before a number.
        _numberScopedAbbreviations = Set(numberScopedAbbreviations);
        _midSentenceAbbreviations = Set(midSentenceAbbreviations + " " + numberScopedAbbreviations);
        _glueForward = Set(glueForward);
        _preferredBreakBefore = Set(preferredBreakBefore);
        PhraseJoiners = Set(phraseJoiners);
        NameJoiners = Set(nameJoiners);
        _sentenceOpeners = Set(sentenceOpeners);
    }

    /// <summary>The base language code the lists are for.</summary>
    public string Language { get; }

    /// <summary>Whether the script separates words with spaces.</summary>
    public bool SpacesWords { get; }

    /// <summary>Whether the script has letter case.</summary>
    public bool Bicameral { get; }

    /// <summary>Whether a period after a number marks an ordinal rather than a sentence end.</summary>
    public bool PeriodAfterNumberIsOrdinal { get; }

    /// <summary>Whether the language has closed-class word lists, rather than punctuation only.</summary>
    public bool HasClosedClassLists => _glueForward.Count > 0;

    /// <summary>Lowercase words that join two content words into one phrase ("cup of tea").</summary>
    public IReadOnlySet<string> PhraseJoiners { get; }

    /// <summary>Lowercase words that join the parts of one name ("Charles de Gaulle").</summary>
    public IReadOnlySet<string> NameJoiners { get; }

    /// <summary>A function word that belongs with the word after it, so a break after it costs.</summary>
    public bool IsGlueForward(string token) => Contains(_glueForward, token, ElisionLookup.Remainder);

    /// <summary>A word a line is preferably broken before: a conjunction, relative or preposition.</summary>
    public bool IsPreferredBreakBefore(string token) => Contains(_preferredBreakBefore, token, ElisionLookup.Prefix);

    /// <summary>A title that precedes a name ("Mr.", "Dr", "Sra.").</summary>
    public bool IsTitle(string token) => _titles.Contains(Abbreviation(token, periodRequired: false));

    /// <summary>An abbreviation that follows a name ("Jr.", "Inc.").</summary>
    public bool IsSuffixAbbreviation(string token) => _suffixAbbreviations.Contains(Abbreviation(token, periodRequired: false));

    /// <summary>An abbreviation whose period does not end a sentence ("etc.", "approx.").</summary>
    public bool IsMidSentenceAbbreviation(string token) => _midSentenceAbbreviations.Contains(Abbreviation(token, periodRequired: true));

    /// <summary>An abbreviation read as one only before a number ("No. 5", "p. 12").</summary>
    public bool IsNumberScopedAbbreviation(string token) => _numberScopedAbbreviations.Contains(Abbreviation(token, periodRequired: true));

    public bool IsPhraseJoiner(string token) => Contains(PhraseJoiners, token, ElisionLookup.None);

    public bool IsNameJoiner(string token) => Contains(NameJoiners, token, ElisionLookup.None);

    /// <summary>A word that, capitalised after an abbreviation, shows that a new sentence began.</summary>
    public bool IsSentenceOpener(string token) => Contains(_sentenceOpeners, token, ElisionLookup.Prefix);

    /// <summary>A script without spaces between words: declined by the segmenter.</summary>
    public static Lexicon NoWordBoundaries(string language) =>
        new(language, spacesWords: false, bicameral: false, periodAfterNumberIsOrdinal: false);

    /// <summary>A language with spaces between words but no word lists: punctuation and shape only.</summary>
    public static Lexicon PunctuationOnly(string language, bool bicameral, bool periodAfterNumberIsOrdinal) =>
        new(language, spacesWords: true, bicameral, periodAfterNumberIsOrdinal);

    public static readonly Lexicon English = new(
        "en", spacesWords: true, bicameral: true, periodAfterNumberIsOrdinal: false,
        titles: "mr mrs ms mx messrs dr prof rev fr st gen col maj capt cpt lt sgt cmdr adm gov sen rep pres supt insp det hon",
        suffixAbbreviations: "jr sr esq inc ltd co corp plc llc bros phd md",
        midSentenceAbbreviations: "etc e.g i.e vs viz cf approx appt dept govt misc incl ref ca al ave blvd rd "
            + "jan feb apr jun jul aug sept oct nov dec mon tue tues thu thur thurs fri",
        numberScopedAbbreviations: "no nos p pp vol vols ch chap fig figs sec art op pt para ed ex",
        glueForward: "a an the of to in on at for with from by about into onto over under between through without within "
            + "across after before during against among towards toward upon like than "
            + "my your his its our their this these those each every some any "
            + "and or but nor if because although though whereas unless "
            + "i we they he she "
            + "will would can could shall should must might very",
        preferredBreakBefore: "and but or nor so yet because although though while whereas unless until if when whenever "
            + "where wherever which who whom whose that since than "
            + "of to in on at for with from by about into onto over under between through without within across after before during",
        phraseJoiners: "of",
        nameJoiners: "of the de da di du la le van von der den del della bin ibn al",
        sentenceOpeners: "the a an this that these those it i we you he she they there here then now so but and or yet "
            + "what when where why how who which whose if in on at as after before although because while since for with "
            + "from to of by my our your his her their its yes no not well oh ok okay thanks thank please let let's "
            + "it's i'm i'll i've we're we'll that's there's what's don't can't "
            + "is are was were do does did can could will would should have has had all some many most one also however "
            + "meanwhile today yesterday tomorrow tonight just even still every each both such maybe perhaps hello hi sorry "
            + "good look listen right");

    public static readonly Lexicon Spanish = new(
        "es", spacesWords: true, bicameral: true, periodAfterNumberIsOrdinal: false,
        titles: "sr sra srta sres sras d dña don doña dr dra lic lcdo lcda ing prof profa arq gral cnel tte sto sta fray sor excmo excma ilmo ilma",
        suffixAbbreviations: "jr s.a s.l cía hnos",
        midSentenceAbbreviations: "etc aprox ej ud uds vd vds ee.uu admón depto dpto av avda tel máx mín vs "
            + "ene feb abr jun jul ago sept oct nov dic",
        numberScopedAbbreviations: "núm n nº pág págs p pp vol cap art fig",
        glueForward: "el la los las un una unos unas lo al del de a en con por para sin sobre entre hacia hasta desde contra según tras "
            + "mi mis tu tus su sus nuestro nuestra nuestros nuestras vuestro vuestra vuestros vuestras "
            + "este esta estos estas ese esa esos esas aquel aquella aquellos aquellas cada "
            + "y e o u ni pero que porque si aunque "
            + "yo se me te nos os le les muy ha han he hemos has había",
        preferredBreakBefore: "y e o u ni pero sino aunque porque pues que quien quienes cual cuales donde cuando como mientras si "
            + "cuyo cuya cuyos cuyas de del en con por para sin sobre entre hacia hasta desde contra según tras",
        phraseJoiners: "de del",
        nameJoiners: "de del la las los y da van von",
        sentenceOpeners: "el la los las un una unos unas esto este esta estos estas eso ese esa aquí allí entonces ahora "
            + "pero y o que qué cuando cuándo donde dónde por porque cómo como quién quien cuál si en con para de a al "
            + "yo tú él ella nosotros nosotras ellos ellas usted ustedes mi mis su sus nuestro nuestra "
            + "es son era fue hay no sí bueno gracias hola también además sin sobre hoy ayer mañana todo todos muy más");

    public static readonly Lexicon French = new(
        "fr", spacesWords: true, bicameral: true, periodAfterNumberIsOrdinal: false,
        titles: "m mm mme mmes mlle mlles dr pr me mgr st ste gal col cdt lt",
        suffixAbbreviations: "jr cie s.a",
        midSentenceAbbreviations: "etc cf env av apr bd éd ex hab min max tél vs "
            + "janv févr avr juil sept oct nov déc",
        numberScopedAbbreviations: "p pp vol art chap fig no n nº",
        glueForward: "le la les l' un une des du de d' au aux à en dans par pour sur sous avec sans chez vers entre contre depuis pendant "
            + "mon ma mes ton ta tes son sa ses notre nos votre vos leur leurs ce cet cette ces chaque "
            + "et ou ni mais que qu' si parce puisque lorsque quand "
            + "je j' tu il elle nous vous ils elles on ne n' se s' me m' te t' très",
        preferredBreakBefore: "et ou ni mais car donc que qu' qui dont où quand lorsque lorsqu' puisque puisqu' parce comme si "
            + "à dans par pour sur sous avec sans chez vers entre contre depuis pendant jusqu'",
        phraseJoiners: "de du des d'",
        nameJoiners: "de du des d' la le les van von",
        sentenceOpeners: "le la les l' un une ce c' cet cette ces il elle ils elles on je j' nous vous tu "
            + "et mais ou donc car alors puis ensuite enfin maintenant aujourd'hui hier demain ici là "
            + "que qu' qui quoi quand où comment pourquoi si dans pour avec sur par en à au aux de du des "
            + "mon ma mes son sa ses notre votre leur oui non merci bonjour bon bien voilà voici est c'est il y");

    /// <summary>Whether the word of <paramref name="token"/>, or the chosen half of an elided token, is in the set.</summary>
    private static bool Contains(IReadOnlySet<string> set, string token, ElisionLookup lookup)
    {
        if (set.Count == 0 || string.IsNullOrEmpty(token))
        {
            return false;
        }
        var word = Normalise(ScriptRules.StripOuterPunctuation(token));
        if (word.Length == 0)
        {
            return false;
        }
        // A stand-alone elided prefix ("l'", "qu'") keeps its apostrophe, which stripping removed.
        if (set.Contains(word) || EndsWithApostrophe(token) && set.Contains(word + "'"))
        {
            return true;
        }
        if (lookup == ElisionLookup.None || !ScriptRules.TrySplitElision(word, out var prefix, out var remainder))
        {
            return false;
        }
        return lookup == ElisionLookup.Prefix ? set.Contains(prefix + "'") : set.Contains(remainder);
    }

    private static bool EndsWithApostrophe(string token)
    {
        var end = token.TrimEnd();
        return end.Length > 1 && ScriptRules.IsApostrophe(end[^1]);
    }

    /// <summary>
    /// The lowercase word of an abbreviation without its final period; the empty string when
    /// <paramref name="periodRequired"/> and the token has none.
    /// </summary>
    private static string Abbreviation(string token, bool periodRequired)
    {
        // Closing quotes and brackets after the period are dropped, as are leading openers.
        var text = ScriptRules.TrimTrailing(token ?? string.Empty);
        if (text.EndsWith(".", StringComparison.Ordinal))
        {
            return Normalise(text[..^1]);
        }
        // Without its period the word must end the token: "Mr," is no title.
        return periodRequired || text.Length == 0 || !char.IsLetter(text[^1]) ? string.Empty : Normalise(text);
    }

    private static string Normalise(string word) =>
        word.ToLowerInvariant().Replace('’', '\'').Replace('ʼ', '\'');

    private static IReadOnlySet<string> Set(string words) =>
        words.Length == 0
            ? Empty
            : new HashSet<string>(words.Split(' ', StringSplitOptions.RemoveEmptyEntries), StringComparer.Ordinal);
}
