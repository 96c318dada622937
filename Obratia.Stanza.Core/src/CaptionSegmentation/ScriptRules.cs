// Script-aware rule helpers for the caption segmentation engine.
// See docs/info/caption_line_segmentation_spec.md (sections 4.1 and C.2 to C.10).

namespace Obratia.Stanza.CaptionSegmentation;

/// <summary>
/// Surface-form tests that are cheap, deterministic, and script-aware: sentence and clause
/// punctuation, elisions, bracket depth, numerals, currency, units, and symbol-only tokens.
///
/// These are the first two of the three legs the spec's method rests on. Multilingual sentence
/// boundary detection is a well-explored, largely deterministic problem, and declining case
/// information is a pervasive property of live subtitling of any language that has case at all.
/// Nothing here depends on a language being lowercased, a neural model, or a dictionary.
/// </summary>
public static class ScriptRules
{
	// The sentence-terminal set deliberately includes the ideographic full stop (CJK), the
	// devanagari danda (Hindi/Punjabi/Sanskrit), and the Arabic/Urdu question mark — the spec's
	// explicit list is English-centric and CJK/Indic source text is a normal subtitling input.
	private static readonly IReadOnlySet<char> SentenceTerminators =
		new HashSet<char> { '.', '!', '?', '。', '！', '？', '।', '؟', '…' };

	// Em dash / en dash are clause terminators here (a dash leading into restated information),
	// matching the spec's list.
	private static readonly IReadOnlySet<char> ClauseTerminators =
		new HashSet<char> { ',', ';', ':', '—', '–', '、', '，', '；', '：', '،', '؛', '॥' };

	// Characters that wrap or trail a token without changing its meaning.
	private static readonly IReadOnlySet<char> Trailing =
		new HashSet<char> { '\'', '’', '"', '”', '»', '」', ')', ']', '}', '♪', '*', '_' };

	/// <summary>
	/// Keys open and values close. The straight double quote is absent because the same character
	/// both opens and closes; DepthDelta decides its direction separately.
	/// </summary>
	private static readonly IReadOnlyDictionary<char, char> BracketPairs =
		new Dictionary<char, char>
		{
			['('] = ')',
			['['] = ']',
			['{'] = '}',
			['«'] = '»',
			['「'] = '」',
			['“'] = '”',
			['‘'] = '’',
		};

	/// <summary>Case invariance shared with <see cref="LanguageSupport"/>.</summary>
	internal static StringComparer Comparer => StringComparer.OrdinalIgnoreCase;

	/// <summary>The typographic and ASCII apostrophes, which join elided words (<c>l'</c>, <c>d'</c>).</summary>
	public static bool IsApostrophe(char c) =>
		c is '\'' or '’' or 'ʼ';

	/// <summary>
	/// True when lowercase characters are a real fraction of the cased letters.
	/// When false, case cannot be trusted and must be completely removed from the algorithm's
	/// consideration — there are production ASR systems that always output their text in capital
	/// letters, captions that always display in all caps, or scripts with no case distinction.
	/// This handles the capitalization case programmatically (case invariance and declining case
	/// information) without a per-language list.
	/// The result is a property of the transcript as a whole, not of any single token:
	/// <c>"The"</c> is uninformative inside <c>"THE GREAT ESCAPE"</c>.
	/// </summary>
	private const double LowercaseShareForInformativeCase = 0.05;

	/// <summary>
	/// Only letters with case are counted; digits, punctuation and caseless scripts are ignored.
	/// Example: 5 lowercase among 100 cased letters gives exactly 0.05, which counts as
	/// informative. An all-caps transcript gives 0.
	/// </summary>
	public static bool CaseIsInformative(IReadOnlyList<Atom> atoms)
	{
		int lower = 0;
		int cased = 0;

		foreach (var atom in atoms)
		{
			string text = atom.Text ?? string.Empty;

			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];

				if (char.IsLower(c))
				{
					lower++;
					cased++;
				}
				else if (char.IsUpper(c))
				{
					cased++;
				}
			}
		}

		if (cased == 0)
			return false; // Caseless script.

		return (double)lower / cased >= LowercaseShareForInformativeCase;
	}

	/// <summary>Convenience for callers and tests that have bare tokens rather than atoms.</summary>
	public static bool CaseIsInformative(params string[] tokens) =>
		CaseIsInformative(tokens
			.Where(t => t != null)
			.Select(t => new Atom(t))
			.ToList());

	/// <summary>True when the token's first letter is capitalised.</summary>
	public static bool StartsCapitalised(string token)
	{
		// Leading punctuation is skipped, so 'Tis counts as capitalised. A digit before any
		// letter, as in 2nd, gives false.
		string t = token ?? string.Empty;

		for (int i = 0; i < t.Length; i++)
		{
			char c = t[i];

			if (char.IsLetter(c))
				return char.IsUpper(c);

			if (char.IsDigit(c))
				return false;
		}

		return false; // Punctuation only, or empty.
	}

	/// <summary>
	/// Detects dotted initialism/acronym tokens such as <c>U.S.</c> or <c>F.B.I.</c>.
	/// These must not be treated as sentence-ending just because they contain periods:
	/// the method handles acronyms as sentence-starter tokens by breaking before them.
	/// </summary>
	public static bool IsInitialism(string token)
	{
		// Wrappers are trimmed first, so ("U.S.") is tested as U.S. A digit, hyphen or any other
		// symbol rejects the token.
		string text = TrimTrailing(token);

		if (text.Length < 2 || text[^1] != '.')
			return false;

		int letters = 0;
		int periods = 0;

		foreach (char c in text)
		{
			if (c == '.')
				periods++;
			else if (char.IsLetter(c))
				letters++;
			else
				return false;
		}

		// There must be no more letters than periods. U.S. (2 and 2) and A. pass; Dr. (2 letters,
		// 1 period) and US. do not.
		return periods >= 1 && letters <= periods;
	}

	/// <summary>
	/// Quotes and closing brackets after the terminator are skipped, so both done." and (done.) end
	/// a sentence.
	/// </summary>
	public static bool EndsSentencePunctuation(string token) =>
		SentenceTerminators.Contains(LastSignificantChar(token));

	public static bool EndsClausePunctuation(string token) =>
		ClauseTerminators.Contains(LastSignificantChar(token));

	/// <summary>
	/// Only whitespace is skipped here, so a token such as done). ends in a period, not a bracket.
	/// </summary>
	public static bool EndsWithClosingBracket(string token)
	{
		char c = LastRawChar(token);

		return c is ')' or ']' or '}' or '»' or '」';
	}

	/// <summary>
	/// True when a token is nothing but sentence or clause punctuation (e.g. a standalone <c>.</c>).
	/// This mirrors the classic dot/comma-driven transcript normalisation without embedding it:
	/// such atoms are usually onset blockers rather than normal reading atoms.
	/// </summary>
	public static bool IsTrailingPunctuationOnly(string token)
	{
		string text = (token ?? string.Empty).Trim();

		if (text.Length == 0)
			return false;

		foreach (char c in text)
		{
			if (char.IsLetterOrDigit(c))
				return false;
		}

		// Only the first character is checked against this list. The rest need only contain no
		// letters or digits, so .) qualifies and (. does not.
		return "!?.,;:)]}»”’…、。！？；：".IndexOf(text[0]) >= 0;
	}

	/// <summary>
	/// True for numerals, including numbers carrying common internal separators
	/// (<c>1,000</c>, <c>3.14</c>, <c>10-20</c>).
	/// </summary>
	public static bool IsNumeric(string token)
	{
		// Outer punctuation is removed first, so $5, (1,000) and 95% all test as numbers.
		// Separators may sit anywhere, so 10:30 and 1-2-3 pass too, but at least one digit is
		// required.
		string text = StripOuterPunctuation(token);

		if (text.Length == 0)
			return false;

		bool hasDigit = false;

		foreach (char c in text)
		{
			if (char.IsDigit(c))
			{
				hasDigit = true;
				continue;
			}

			if (c is ',' or '.' or '-' or '+' or '/' or ':')
				continue;

			return false;
		}

		return hasDigit;
	}

	/// <summary>True for a token that is just a currency marker or symbol, e.g. <c>$</c> or <c>%</c>.</summary>
	public static bool IsCurrencyOrSymbolOnly(string token)
	{
		string text = (token ?? string.Empty).Trim();

		// Accepts one or two symbol characters, such as $ or %%. A token like $5 is not
		// symbol-only.
		if (text.Length == 0 || text.Length > 2)
			return false;

		return text.All(c => c is '$' or '£' or '€' or '¥' or '%' or '#');
	}

	/// <summary>
	/// True when a token opens with a measurement or symbol that belongs to the word on its left,
	/// such as <c>%</c> in <c>95% off</c> — breaking there strands the symbol.
	/// </summary>
	public static bool StartsWithUnitOrSymbol(string token)
	{
		string text = (token ?? string.Empty).TrimStart();

		if (text.Length == 0)
			return false;

		return text[0] is '%' or '°' or '¢';
	}

	/// <summary>
	/// Net bracket/quote depth change across a token: positive for openers, negative for closers.
	/// Used to keep constructions such as <c>"Mr. Smith"</c> together.
	/// </summary>
	public static int DepthDelta(string token, int currentDepth = 0)
	{
		// Example: a token that is a quote followed by Mr. gives +1 because the quote comes before
		// the first letter. Smith followed by a quote gives -1. A lone quote with no word opens at
		// depth 0 and closes otherwise.
		string text = token ?? string.Empty;

		int net = 0;
		int quotes = 0;
		int firstQuote = -1;
		int firstWord = -1;

		for (int i = 0; i < text.Length; i++)
		{
			char c = text[i];

			if (BracketPairs.ContainsKey(c))
			{
				net++;
				continue;
			}

			// An apostrophe between letters joins a contraction or elision and is not a closer.
			if (IsApostrophe(c) && i > 0 && i < text.Length - 1 && char.IsLetter(text[i - 1]) && char.IsLetter(text[i + 1]))
				continue;

			if (BracketPairs.Values.Contains(c))
			{
				net--;
				continue;
			}

			if (c == '"')
			{
				quotes++;
				firstQuote = firstQuote < 0 ? i : firstQuote;
				continue;
			}

			if (firstWord < 0 && char.IsLetterOrDigit(c))
				firstWord = i;
		}

		// An even number of straight quotes is treated as balanced, leaving only the bracket
		// count.
		if (quotes % 2 == 0)
			return net;

		// An odd straight quote: if it leads the token it likely OPENS something; if it trails it
		// likely CLOSES. A token with no word opens only when nothing is open yet.
		bool leads = firstWord < 0 ? currentDepth == 0 : firstQuote < firstWord;

		return net + (leads ? 1 : -1);
	}

	private static char LastSignificantChar(string token) =>
		LastChar(token, skipTrailing: true);

	private static char LastRawChar(string token) =>
		LastChar(token, skipTrailing: false);

	private static char LastChar(string token, bool skipTrailing)
	{
		if (string.IsNullOrEmpty(token))
			return '\0';

		int i = token.Length - 1;

		// Returns '\0' for an empty or fully skipped token. That character is in none of the sets,
		// so the Ends… tests return false.
		while (i >= 0 && (char.IsWhiteSpace(token[i]) || (skipTrailing && Trailing.Contains(token[i]))))
			i--;

		return i < 0 ? '\0' : token[i];
	}

	/// <summary>
	/// Removes trailing whitespace, quotes, closing brackets and similar wrappers from a token,
	/// and any leading characters that are neither letters, digits nor <c>$</c>.
	/// </summary>
	public static string TrimTrailing(string token)
	{
		if (string.IsNullOrEmpty(token))
			return string.Empty;

		int end = token.Length;

		while (end > 0 && (char.IsWhiteSpace(token[end - 1]) || Trailing.Contains(token[end - 1])))
			end--;

		int start = 0;

		// A leading $ is kept so amounts such as $5 keep their marker; StripOuterPunctuation
		// removes it.
		while (start < end && !char.IsLetterOrDigit(token[start]) && token[start] != '$')
			start++;

		return token[start..end];
	}

	/// <summary>Strips punctuation from the front and back of a token, keeping interior characters.</summary>
	public static string StripOuterPunctuation(string token)
	{
		if (string.IsNullOrEmpty(token))
			return string.Empty;

		int start = 0;
		int end = token.Length;

		// A leading apostrophe survives ('tis, 'em), but a trailing one is stripped, so dogs'
		// becomes dogs.
		while (start < end && !char.IsLetterOrDigit(token[start]) && !IsApostrophe(token[start]))
			start++;

		while (end > start && !char.IsLetterOrDigit(token[end - 1]))
			end--;

		return token[start..end];
	}

	/// <summary>
	/// Splits an elided token such as <c>l'homme</c> or <c>d'abord</c> into its elided prefix and
	/// the word it clings to. Returns <c>false</c> when the token is not elided.
	/// </summary>
	public static bool TrySplitElision(string bare, out string prefix, out string remainder)
	{
		prefix = null;
		remainder = null;

		if (string.IsNullOrEmpty(bare))
			return false;

		// The apostrophe needs at least one character on each side, and the first one wins.
		// l'homme splits into l and homme, while 'tis and dogs' are not elided.
		for (int i = 1; i < bare.Length - 1; i++)
		{
			if (IsApostrophe(bare[i]))
			{
				prefix = bare[..i];
				remainder = bare[(i + 1)..];
				return true;
			}
		}

		return false;
	}
}

internal enum ElisionLookup
{
	None,

	/// <summary>The token is an elided prefix which followed by the apostrophe is a word.</summary>
	Prefix,

	/// <summary>The token is the word which follows an elided prefix.</summary>
	Remainder,
}
