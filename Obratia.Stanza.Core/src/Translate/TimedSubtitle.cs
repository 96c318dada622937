/*
 * Holds one subtitle line's text with optional begin and end times and a confidence value; end and
 * confidence stay writable after construction.
 */
namespace Obratia.Stanza.Translate
{
    public class TimedSubtitle
    {
        public readonly float? begin;
        public float? end;
        public float confidence;
        public readonly string text;

        public TimedSubtitle(float? begin, float? end, float confidence, string text)
        {
            this.begin = begin;
            this.end = end;
            this.confidence = confidence;
            this.text = text;
        }

        public override string ToString()
        {
            // Null times print as empty text, and confidence shows two decimal places.
            return $"{begin} -> {end} '{text}' ({confidence:F2})";
        }
    }
}
