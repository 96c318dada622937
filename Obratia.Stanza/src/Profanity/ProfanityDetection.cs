namespace Obratia.Stanza.Profanity
{
    /// <summary>One match of a listed word: where it is in the text, which word of the list and what to do.</summary>
    public record ProfanityDetection(int Start, int Length, int WordIndex, ProfanityAction Action, string Text)
    {
        /// <summary>Just past the match.</summary>
        public int End => Start + Length;
    }

    /// <summary>A word of the list that could not be used, by its position in the list.</summary>
    public record ProfanityWordError(int WordIndex, string Message)
    {
        public override string ToString() => $"Word {WordIndex + 1}: {Message}";
    }

    /// <summary>A piece of a preview: Kind is "text", "detected" or "substituted"; WordIndex names the word.</summary>
    public record ProfanityPreviewSegment(string Text, string Kind, int? WordIndex);
}
