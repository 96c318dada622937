using System.Collections.Generic;
using Obratia.Stanza.Profanity;
using Obratia.Stanza.Ttml;

namespace Obratia.Stanza.Validation
{
    /// <summary>
    /// What the rules found on one caption. An empty list clears the caption's earlier errors on
    /// the client.
    /// </summary>
    public class ValidationErrors
    {
        public ValidationErrors(ParagraphId captionId)
        {
            CaptionId = captionId;
        }

        public ParagraphId CaptionId { get; }

        public List<ValidationError> Errors { get; } = new List<ValidationError>();
    }

    /// <summary>One finding; Words holds the words it is about (profanity), when there are any.</summary>
    public class ValidationError
    {
        public ValidationError(ValidationErrorLevel level, string message, ValidationErrorType type, IReadOnlyList<string>? words = null)
        {
            Level = level;
            Message = message;
            Type = type;
            Words = words;
        }

        public ValidationErrorLevel Level { get; }

        public string Message { get; }

        public ValidationErrorType Type { get; }

        public IReadOnlyList<string>? Words { get; }

        public override string ToString() => $"{Level}: {Message}";
    }

    /// <summary>
    /// What every rule needs to know about the caption under test, worked out once per caption.
    /// </summary>
    public readonly struct ValidationContext
    {
        public ValidationContext(string[] textLines, double? duration, TtmlWrapper? ttml, ProfanityFilter? profanityFilter)
        {
            TextLines = textLines;
            Duration = duration;
            Ttml = ttml;
            ProfanityFilter = profanityFilter;
        }

        /// <summary>The displayed lines, without surrounding spaces.</summary>
        public string[] TextLines { get; }

        /// <summary>Seconds on screen; null for an untimed caption.</summary>
        public double? Duration { get; }

        public TtmlWrapper? Ttml { get; }

        /// <summary>The program's profanity filter, null when none is set.</summary>
        public ProfanityFilter? ProfanityFilter { get; }
    }
}
