/*
 * Four caption checks share one signature: each reads the trimmed text lines and the duration
 * already worked out in the ValidationContext, compares them with the project's limits, and
 * returns null when the caption passes or a single ValidationError when it fails. Line count and
 * line length fail as errors, while duration and reading speed only warn. A limit of zero or less
 * switches its rule off. Duration shares its Seconds formatter with ReadingSpeed so that both
 * print numbers the same way.
 */
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Obratia.Stanza.Persistence;

namespace Obratia.Stanza.Validation.Rules
{
    /// <summary>No more lines than the project allows; a limit of 0 or less means no limit.</summary>
    public static class LineCount
    {
        public static ValidationError? Validate(in ValidationContext context, XElement paragraph, CaptionsConfiguration configuration)
        {
            // Counts the lines of the context, not of the paragraph element; the element argument
            // is unused here.
            int lines = context.TextLines.Length;
            if (configuration.MaxLineCount <= 0 || lines <= configuration.MaxLineCount)
                return null;

            return new ValidationError(ValidationErrorLevel.Error,
                $"Caption has {lines} lines; the maximum is {configuration.MaxLineCount}.",
                ValidationErrorType.Caption);
        }
    }

    /// <summary>No line longer than the project allows; a limit of 0 or less means no limit.</summary>
    public static class LineLength
    {
        public static ValidationError? Validate(in ValidationContext context, XElement paragraph, CaptionsConfiguration configuration)
        {
            if (configuration.MaxLineLength <= 0)
                return null;

            var tooLong = context.TextLines
                .Select((line, index) => (Line: index + 1, line.Length))
                .Where(line => line.Length > configuration.MaxLineLength)
                .ToList();
            if (tooLong.Count == 0)
                return null;

            // Every offending line is named in one error instead of one error per line.
            var lines = string.Join(", ", tooLong.Select(l => $"line {l.Line} has {l.Length}"));
            return new ValidationError(ValidationErrorLevel.Error,
                $"Line too long ({lines} characters); the maximum is {configuration.MaxLineLength}.",
                ValidationErrorType.Caption);
        }
    }

    /// <summary>Time on screen between the project's minimum and maximum; untimed captions are not judged.</summary>
    public static class Duration
    {
        public static ValidationError? Validate(in ValidationContext context, XElement paragraph, CaptionsConfiguration configuration)
        {
            if (context.Duration is not { } duration)
                return null;

            // The minimum is checked first and only one warning is returned. A negative duration
            // (end before begin) also falls below a positive minimum.
            if (configuration.MinDuration > 0 && duration < configuration.MinDuration)
            {
                return new ValidationError(ValidationErrorLevel.Warning,
                    $"Caption is on screen for {Seconds(duration)}s; the minimum is {Seconds(configuration.MinDuration)}s.",
                    ValidationErrorType.Caption);
            }

            if (configuration.MaxDuration > 0 && duration > configuration.MaxDuration)
            {
                return new ValidationError(ValidationErrorLevel.Warning,
                    $"Caption is on screen for {Seconds(duration)}s; the maximum is {Seconds(configuration.MaxDuration)}s.",
                    ValidationErrorType.Caption);
            }

            return null;
        }

        /// <summary>
        /// "0.###" drops trailing zeros: 2 gives "2", 1.5 gives "1.5", 1.23456 gives "1.235". The
        /// invariant culture keeps a dot as the decimal separator whatever the server's locale.
        /// </summary>
        internal static string Seconds(double value) => value.ToString("0.###", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Characters per second of display no higher than the project's MaxCPS. Every visible character
    /// counts, spaces included, line breaks not.
    /// </summary>
    public static class ReadingSpeed
    {
        public static ValidationError? Validate(in ValidationContext context, XElement paragraph, CaptionsConfiguration configuration)
        {
            // Excluding a zero or negative duration keeps the division below from dividing by zero
            // or giving a negative rate.
            if (configuration.MaxCPS <= 0 || context.Duration is not { } duration || duration <= 0)
                return null;

            // Lines are trimmed and summed separately, so line breaks and outer spaces are not
            // counted. For example, 42 characters shown for 2 s give 21 cps, which warns when
            // MaxCPS is 17.
            int characters = context.TextLines.Sum(line => line.Length);
            double cps = characters / duration;
            if (cps <= configuration.MaxCPS)
                return null;

            return new ValidationError(ValidationErrorLevel.Warning,
                $"Reading speed is {cps.ToString("0.#", CultureInfo.InvariantCulture)} characters per second; the maximum is {Duration.Seconds(configuration.MaxCPS)}.",
                ValidationErrorType.Caption);
        }
    }
}
