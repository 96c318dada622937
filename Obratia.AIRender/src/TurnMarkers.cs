using System;
using System.Text;

/// <summary>
/// Deterministic clean-up of conversation turn markers in a human transcript — the text Gemini
/// emits when asked for a verbatim transcript of a conversation: a dialogue switch written as a
/// dash ("- Speaker 1: …", "– Speaker 3: …", "— Ron: …"), or a chevron run doubling as
/// the marker ("»Speaker 1: …", "> Lisa Ramirez: …"), and sometimes no mark at all — the turn is
/// just the speaker's label then a colon ("DIANA: …").
/// The speaker token before the colon is the sanity net: 1-4 short words, each starting with an
/// uppercase letter, a digit or '#'. Anything that doesn't parse as a label is left in the text:
/// "Dr. Smith:" (the period), "I think: he said" (lowercase word), "11:30 AM: start" (no space
/// after the first colon).
/// </summary>
public static class TurnMarkers
{
  private const string DashChars = "-\u2013\u2014\u2015"; // hyphen-minus, en dash, em dash, horizontal bar
  private const string CcChars = ">\u00BB"; // '>' and U+00BB RIGHT-POINTING DOUBLE ANGLE QUOTATION MARK
  private const int MaxNameChars = 40;
  private const int MaxNameWords = 4;

  /// <summary>
  /// Removes turn markers and the speaker names that follow them.
  /// Non-candidate text is returned as-is (not rebuilt).
  /// </summary>
  public static string Strip( string text )
  {
    return Strip( text, out _, out _ );
  }

  /// <summary>
  /// Same, counting the markers removed.
  /// </summary>
  public static string Strip( string text, out int removed ) => Strip( text, out removed, out _ );

  /// <summary>
  /// Same, also counting the speaker labels removed.
  /// </summary>
  public static string Strip( string text, out int removed, out int names )
  {
    removed = 0;
    names = 0;
    if ( string.IsNullOrEmpty( text ) )
    {
      // A null input returns an empty string, and an empty input returns itself with both counts
      // zero.
      return text ?? string.Empty;
    }
    if ( !HasCandidate( text ) )
    {
      return text; // no ':' and no marker — nothing to strip, no rebuild
    }

    // The output is never longer than the input
    var sb = new StringBuilder( text.Length );
    var atLineStart = true;
    var i = 0;

    while ( i < text.Length )
    {
      var c = text[ i ];
      // A line break resets line-start state, so markers and bare labels are recognised again on
      // the next line.
      if ( c == '\n' || c == '\r' )
      {
        sb.Append( c );
        i++;
        atLineStart = true;
        continue;
      }
      if ( char.IsWhiteSpace( c ) )
      {
        sb.Append( c );
        i++;
        continue;
      }

      var run = MarkerRun( text, i );
      if ( run > 0 && IsTurnMarker( text, i, run, atLineStart ) )
      {
        // Chevron markers allow mixed-case labels such as "> Lisa Ramirez:". Dash markers and bare
        // labels need all-caps labels followed by lowercase speech.
        var ccForm = IsAll( text, i, run, CcChars );
        i += run;
        i = SkipSpaces( text, i );
        var nameLen = NameLabel( text, i, !ccForm );
        if ( nameLen > 0 )
        {
          i = SkipSpaces( text, i + nameLen );
          names++;
        }
        // The marker counts as removed even when no label follows it, as in "- Hello".
        removed++;
        continue;
      }

      // a speaker label without a marker at the start of a line
      if ( atLineStart )
      {
        // A bare label is removed only when it is all caps and lowercase text follows, as in
        // "DIANA: hi". "Kevin: hi" is kept.
        var nameLen = NameLabel( text, i, true ); 
        if ( nameLen > 0 )
        {
          i = SkipSpaces( text, i + nameLen );
          removed++;
          names++;
          continue;
        }
      }

      sb.Append( c );
      i++;
      atLineStart = false;
    }

    return sb.ToString();
  }

  /// <summary>Skips spaces and tabs (never line breaks) starting at <paramref name="i"/>.</summary>
  private static int SkipSpaces( string s, int i )
  {
    while ( i < s.Length && ( s[ i ] == ' ' || s[ i ] == '\t' ) )
    {
      i++;
    }
    return i;
  }

  /// <summary>
  /// The speaker name before a colon: at offset <paramref name="i"/>, 1-4 words of letters,
  /// digits, '#', inner hyphens and apostrophes, each word starting with an uppercase letter,
  /// a digit or '#' ("MARY", "Sarah Jones", "P0"), followed by ':' and then a space, tab,
  /// line break or the end of the text. Returns the length including the colon, or 0.
  /// A label needs at least one letter; <paramref name="allCapsOnly"/> additionally allows no
  /// lowercase letter in the label and requires a lowercase letter after the colon on the same line.
  /// </summary>
  private static int NameLabel( string s, int i, bool allCapsOnly )
  {
    var k = i;
    var words = 0;
    var letters = 0;
    var lower = 0;
    var wordStart = true;

    while ( k < s.Length && s[ k ] != ':' )
    {
      var c = s[ k ];

      // too long for a speaker label
      if ( k - i >= MaxNameChars )
      {
        return 0;
      }
      if ( c == ' ' )
      {
        if ( wordStart )
        {
          // Also rejects a label starting with a space, because wordStart is true at the first
          // character.
          return 0; // "word  :" double space — a label has exactly one
        }
        wordStart = true;
        k++;
        continue;
      }

      if ( wordStart )
      {
        if ( ++words > MaxNameWords )
        {
          return 0;
        }
        if ( !( char.IsLetter( c ) ? char.IsUpper( c ) : char.IsDigit( c ) || c == '#' ) )
        {
          return 0; // first letter of a word: uppercase (or a digit / '#': "P0", "#42")
        }
        wordStart = false;
      }
      else
      {
        switch ( c )
        {
          case '\'': // ASCII apostrophe
          case '-': // hyphen minus
          case '\u2019': // U+2019 RIGHT SINGLE QUOTATION MARK
            // an inner mark must lead on into a letter or digit — rules out a trailing
            // apostrophe ("MARYS':") and doubled marks ("MARY''S:")
            if ( k + 1 >= s.Length || !char.IsLetterOrDigit( s[ k + 1 ] ) )
            {
              return 0;
            }
            break;
          default:
            if ( !char.IsLetterOrDigit( c ) )
            {
              return 0;
            }
            break;
        }
      }

      // count letters and lowercase letters
      if ( char.IsLetter( c ) )
      {
        letters++;
        if ( char.IsLower( c ) )
        {
          lower++;
        }
      }
      k++;
    }

    // No colon before the end of the text, or a label with only digits or '#' such as "42:", is
    // not treated as a label.
    if ( k >= s.Length || letters == 0 )
    {
      return 0;
    }
    // A colon followed by a non-space, as in "11:30", does not end a label. A colon at the very
    // end of the text does.
    if ( k + 1 < s.Length && s[ k + 1 ] != ' ' && s[ k + 1 ] != '\t' && s[ k + 1 ] != '\n' && s[ k + 1 ] != '\r' )
    {
      return 0;
    }

    // The label must be entirely uppercase — one lowercase letter in it ("Kevin:",
    // "An Employee:" — ordinary prose) leaves the colon alone
    if ( allCapsOnly )
    {
      if ( lower > 0 || !HasLower( s, k + 1 ) )
      {
        return 0;
      }
    }

    return k + 1 - i;
  }

  /// <summary>
  /// Whether a letter from <paramref name="from"/> on, within the same physical line, is lowercase.
  /// An all-caps label followed only by uppercase text (a shouted "WE WON!") is left alone.
  /// </summary>
  private static bool HasLower( string s, int from )
  {
    var k = from;
    while ( k < s.Length && s[ k ] != '\n' && s[ k ] != '\r' )
    {
      if ( char.IsLower( s[ k ] ) )
      {
        return true;
      }
      k++;
    }
    return false;
  }

  /// <summary>Length of the marker run at offset <paramref name="i"/>, 0 if the char isn't one.</summary>
  private static int MarkerRun( string s, int i )
  {
    var k = i;
    while ( k < s.Length && IsMarkerChar( s[ k ] ) )
    {
      k++;
    }
    return k - i;
  }

  /// <summary>
  /// True when the run starts a turn: followed by whitespace, the end of the text, or directly by
  /// a letter that isn't lowercase, and either at a line start or with the preceding char
  /// whitespace — in-line a dash also needs a sentence end before it.
  /// </summary>
  private static bool IsTurnMarker( string s, int i, int run, bool lineStart )
  {
    var afterMarkers = i + run;
    // A marker glued to text is accepted only before a letter that is not lowercase, such as
    // "»Speaker". This excludes "-well" and "--5".
    if ( afterMarkers < s.Length && s[ afterMarkers ] != ' ' && s[ afterMarkers ] != '\t' && 
      s[ afterMarkers ] != '\n' && s[ afterMarkers ] != '\r' )
    {
      var c = s[ afterMarkers ];

      // directly attached: we want a capital letter, not lowercase or punctuation
      if ( !char.IsLetter( c ) || char.IsLower( c ) )
      {
        return false;
      }
    }
    if ( lineStart )
    {
      return true;
    }

    // A dash is too common in prose ("well - Sarah: told you") — a dash that isn't
    // at a line start only counts with a space before it AND a sentence end
    // before that; the chevron forms need only the space
    return i != 0 && char.IsWhiteSpace( s[ i - 1 ] ) && ( IsAll( s, i, run, CcChars ) || FollowsSentenceEnd( s, i - 1 ) );
  }

  /// <summary>
  /// True when the nearest non-whitespace character at or before <paramref name="k" />
  /// closes a sentence, past any quotes, brackets, or closing punctuation that trail it.
  /// </summary>
  private static bool FollowsSentenceEnd( string s, int k )
  {
    while ( k >= 0 && char.IsWhiteSpace( s[ k ] ) )
      k--;
    // Steps back over closing quotes and brackets so that 'end." - Ron:' still sees the period.
    while ( k >= 0 && s[ k ] is '"' or '\'' or ')' or ']' or '\u201D' or '\u2019' )
      k--;

    return k >= 0 && s[ k ] is '.' or '?' or '!' or '\u2026';
  }

  private static bool IsAll( string s, int i, int run, string set )
  {
    for ( var k = i; k < i + run; k++ )
    {
      if ( set.IndexOf( s[ k ] ) < 0 )
      {
        return false;
      }
    }
    return true;
  }

  private static bool IsMarkerChar( char c ) => DashChars.IndexOf( c ) >= 0 || CcChars.IndexOf( c ) >= 0;

  /// <summary>Whether the text could possibly contain a marker — a colon to strip, or a marker char.</summary>
  private static bool HasCandidate( string s )
  {
    // A cheap scan lets text with no colon and no marker character return without allocating.
    foreach ( var c in s )
    {
      if ( c == ':' || IsMarkerChar( c ) )
      {
        return true;
      }
    }
    return false;
  }
}
