/*
 * Turns profanity-filter matches in a paragraph's display lines into a single warning that quotes
 * the matched words; the paragraph element and the configuration are not read.
 */
using Obratia.Stanza.Persistence;
using Obratia.Stanza.Profanity;
using System.Linq;
using System.Xml.Linq;

namespace Obratia.Stanza.Validation.Rules
{
    public static class ProfanityWords
    {
        public static ValidationError? Validate(in ValidationContext context, XElement paragraph, CaptionsConfiguration configuration)
        {
            // Without a filter, or with an empty one, the rule reports nothing.
            var filter = context.ProfanityFilter;
            if (filter == null || filter.IsEmpty)
                return null;

            // Newline-joined to keep the display lines apart.
            var text = string.Join("\n", context.TextLines);
            var detections = filter.Detect(text);
            if (detections.Count == 0)
                return null;

            // DetectedWords gets the same joined text that Detect searched, and the resulting
            // words are both quoted in the message and attached to the error.
            var words = ProfanityFilter.DetectedWords(text, detections);
            var quoted = string.Join(", ", words.Select(w => "\"" + w + "\""));
            return new ValidationError(ValidationErrorLevel.Warning,
                $"Profanity detected: {quoted}.",
                ValidationErrorType.Profanity,
                words);
        }
    }
}
