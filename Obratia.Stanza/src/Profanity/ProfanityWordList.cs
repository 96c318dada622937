using System.Collections.Generic;

namespace Obratia.Stanza.Profanity
{
    /// <summary>
    /// A word to look for in a programme's text, and what to do about it where found.
    /// Patterns are regular expressions, because the words that need catching are mostly not single
    /// words: asterisked variants, stretched vowels, and so on.
    /// Case-insensitive, and bounded by word breaks (letters, combining marks, digits and
    /// connectors) at the ends the match mode asks for.
    /// </summary>
    public class ProfanityWord
    {
        /// <summary>The regular expression. <see cref="ProfanityMatchMode"/> supplies any boundary the
        /// word's ends need; the pattern's own is the most it can do on its own.</summary>
        public string Pattern { get; set; }
    
        /// <summary>Where the pattern is allowed to match. <see cref="ProfanityMatchMode.WholeWord"/>
        /// covers the common case where a word matched inside another's text is not the word.</summary>
        public ProfanityMatchMode Match { get; set; } = ProfanityMatchMode.WholeWord;
    
        /// <summary>What is done about a match of this word.</summary>
        public ProfanityAction Action { get; set; }
    
        /// <summary>
        /// Replaces a match of this word when its action is <see cref="ProfanityAction.Substitute"/>.
        /// Missing in a file, which means the default.
        /// </summary>
        public string Substitute { get; set; } = ProfanityWordList.DefaultSubstitute;
    }
    
    /// <summary>
    /// A profanity word list.
    /// </summary>
    public class ProfanityWordList
    {
        /// <summary>The format version this app reads and writes.</summary>
        public const int CurrentVersion = 1;
    
        /// <summary>Used for a word that does not say what to put in its place.</summary>
        public const string DefaultSubstitute = "****";
    
        /// <summary>Which list this is - a name, not used for matching.</summary>
        public string Name { get; set; }
    
        /// <summary>Format version. Currently 1.</summary>
        public int Version { get; set; } = CurrentVersion;
    
        /// <summary>The words to look for, in the order given.</summary>
        public List<ProfanityWord> Words { get; set; } = new List<ProfanityWord>();
    }
}
