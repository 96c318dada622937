/*
 * Controls whether the caption segmenter is switched on, keeps process-wide counts of how many
 * formatters of each kind were built, and supplies the tunable cost weights as an immutable
 * record. The switch is read from an environment variable once, when the class is first used.
 * Later writes go both to the cached flag and back to the variable.
 */
namespace Obratia.Stanza.CaptionSegmentation
{
    using System;
    using System.Threading;

    public static class CaptionSegmentationFeature
    {
        public const string EnvironmentVariable = "STANZA_CAPTION_SEGMENTER";

        private static bool _enabled = ReadEnvironment();

        public static bool Enabled
        {
            get => _enabled;
            set
            {
                _enabled = value;
                // Writing the variable as well as the field means processes started afterwards
                // read the same setting through ReadEnvironment.
                Environment.SetEnvironmentVariable(EnvironmentVariable, value ? "1" : "0");
            }
        }

        private static int _segmenterFormatters;
        private static int _greedyFormatters;

        /// <summary>
        /// Each counter is read separately, so the pair is not a single snapshot if RecordFormatter
        /// runs at the same time.
        /// </summary>
        public static (int Segmenter, int Greedy) FormattersBuilt
            => (Volatile.Read(ref _segmenterFormatters), Volatile.Read(ref _greedyFormatters));

        public static void RecordFormatter(bool usedSegmenter)
        {
            if (usedSegmenter) Interlocked.Increment(ref _segmenterFormatters);
            else Interlocked.Increment(ref _greedyFormatters);
        }

        public static void ResetCounters()
        {
            Volatile.Write(ref _segmenterFormatters, 0);
            Volatile.Write(ref _greedyFormatters, 0);
        }

        /// <summary>
        /// Re-reads the variable instead of returning the cached flag, so the result reflects any
        /// change made to the variable outside the Enabled setter.
        /// </summary>
        public static bool WouldAChildProcessUseIt() => ReadEnvironment();

        internal static bool ReadEnvironmentForTests()
            => ReadEnvironment();

        private static bool ReadEnvironment()
        {
            var value = Environment.GetEnvironmentVariable(EnvironmentVariable)?.Trim();
            // An unset or blank value means enabled. Only "0", or "false", "no", "off" or "n" in
            // any case, disables the segmenter, so " OFF " disables it while "yes" or "2" enables
            // it.
            if (string.IsNullOrEmpty(value))
            {
                return true;
            }

            return !value.Equals("0", StringComparison.Ordinal) &&
                   !value.Equals("false", StringComparison.OrdinalIgnoreCase) &&
                   !value.Equals("no", StringComparison.OrdinalIgnoreCase) &&
                   !value.Equals("off", StringComparison.OrdinalIgnoreCase) &&
                   !value.Equals("n", StringComparison.OrdinalIgnoreCase);
        }
    }

    public sealed record CostWeights
    {
        /// <summary>
        /// Variants can be derived from this instance with a with-expression. SentenceEnd and
        /// ClauseEnd have no initializer, so they are 0 here.
        /// </summary>
        public static readonly CostWeights Default = new();

        public double SentenceEnd { get; init; }

        public double ClauseEnd { get; init; }

        public double WordGap { get; init; } = 90;

        public double AfterFunctionWord { get; init; } = 450;

        public double BeforeFunctionWord { get; init; } = 40;

        public double WithinCapitalisedRun { get; init; } = 650;

        public double WithinNameAcrossJoiner { get; init; } = 100;

        public double PunctuationNearMiss { get; init; } = 900;

        public double WithinPhraseAcrossOf { get; init; } = 650;

        public double AfterTitle { get; init; } = 500;

        public double InsideBracketOrQuote { get; init; } = 20;

        public double AfterOpeningQuote { get; init; } = 450;

        public double IntraTokenGlue { get; init; } = 40;

        public double NoBreakOpportunity { get; init; } = 10000;

        public double BlockBreakMultiplier { get; init; } = 1;

        public double BlockCost { get; init; } = 100;

        public double Fill { get; init; } = 0.5;

        public double Pyramid { get; init; } = 0.25;

        public double Orphan { get; init; } = 2;

        public double MinFillFraction { get; init; } = 0.65;

        public double CaptionFill { get; init; } = 1.0;

        public double MinCaptionFillFraction { get; init; } = 0.6;

        public double SentencesSharingLine { get; init; } = 1200;

        public double SentencesSharingBlock { get; init; } = 1500;

        public int ShortSentenceAtoms { get; init; } = 2;

        public double Overflow { get; init; } = 100000;
    }
}
