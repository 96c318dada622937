namespace Obratia.Stanza.AutoTimeStamp
{
    /// <summary>
    /// Alignment costs and thresholds; insertion is cheapest and substitution dearest, so an
    /// unmatched word is preferred over a wrong pairing when the totals are close.
    /// </summary>
    public class Settings
    {
        // Cost for inserting a spoken word that has no corresponding caption word.
        public const float InsertionPenalty = 0.9f;

        // Cost for dropping a caption word that has no spoken counterpart.
        public const float DeletionPenalty = 1.0f;

        // Cost for replacing a caption word with a different spoken word.
        public const float SubstitutionPenalty = 1.1f;

        public const float MaxGapClosure = 1.0f;

        public const float SubstitutionConfidencePenalty = 0.5f;

        public const float MinDuration = 0.2f;

        public const float MinConfidence = 0.7f;
    }

    /// <summary>
    /// Times and confidence are nullable so a word can carry no timing or confidence at all.
    /// </summary>
    public class ResultWord               // Speech recognition word + approximated timing info.
    {
        public float? conf;                 // Confidence reported by the NN model.
        public float? begin;                // Time in seconds (float)
        public float? end;                  // Time in seconds (float)
        public string word;
        public int line;                    // 0‑based index of the caption line this word belongs to. -1 if unspecified.
        public ResultWord(string word, float? begin, float? end, float? conf, int line = -1)
        {
            this.begin = begin;
            this.end = end;
            this.conf = conf;
            this.word = word;
            this.line = line;
        }
        /// <summary>
        /// The line index is printed only when it has been set, so an unassigned word prints as
        /// {word, begin, end, conf}.
        /// </summary>
        public override string ToString() => $"{{{word}, {begin}, {end}, {conf}{(line > -1 ? ", " + line : "")}}}";
    }

    /// <summary>
    ///  Token for DTW alignment; always has a string value.
    /// </summary>
    public class Token
    {
        public string word;
        public int line;        // 0‑based index of the caption line this word belongs to. -1 if unspecified.
        /// <summary>
        /// Pass -1 as the line when the word belongs to no particular caption line.
        /// </summary>
        public Token(string word, int line)
        {
            this.word = word;
            this.line = line;
        }
        public override string ToString() => word;
    }
}
