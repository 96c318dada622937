using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Obratia.Stanza.Ttml;

namespace Obratia.Stanza.Converters
{
    /// <summary>
    /// One record of the captured STT output.
    /// </summary>
    public sealed class SttResultRecord
    {
        /// <summary>
        /// Times are absolute seconds in the job's timeline, matching the start and end that
        /// SttWordFeeder.Feed takes.
        /// </summary>
        [JsonProperty("start")]
        public float Start { get; set; }

        [JsonProperty("end")]
        public float End { get; set; }

        [JsonProperty("text")]
        public string Text { get; set; }

        [JsonProperty("confidence")]
        public float Confidence { get; set; }

        [JsonProperty("speaker", NullValueHandling = NullValueHandling.Ignore)]
        public string Speaker { get; set; }

        /// <summary>
        /// Left out of the line when false, so only records that set it carry the key.
        /// </summary>
        [JsonProperty("emitAfter", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool EmitAfter { get; set; }
    }

    /// <summary>
    /// Job properties recorded next to the results.
    /// </summary>
    public sealed class SttJobRecord
    {
        [JsonProperty("maxLineLength")]
        public int MaxLineLength { get; set; }

        [JsonProperty("maxLineCount")]
        public int MaxLineCount { get; set; }

        /// <summary>
        /// A record with no maxGapTime key reads back as one second rather than zero.
        /// </summary>
        [JsonProperty("maxGapTime")]
        public float MaxGapTime { get; set; } = 1f;

        [JsonProperty("language", NullValueHandling = NullValueHandling.Ignore)]
        public string Language { get; set; }

        [JsonProperty("diarization")]
        public bool Diarization { get; set; }

        [JsonProperty("speakerChangeIndicator", NullValueHandling = NullValueHandling.Ignore)]
        public string SpeakerChangeIndicator { get; set; }

        [JsonProperty("speakerChangeMarker", NullValueHandling = NullValueHandling.Ignore)]
        public string SpeakerChangeMarker { get; set; }

        [JsonProperty("frameRate", NullValueHandling = NullValueHandling.Ignore)]
        public double? FrameRate { get; set; }

        /// <summary>
        /// Defaults to the moment the record is constructed, so a record read back keeps its stored
        /// value only if the key is present.
        /// </summary>
        [JsonProperty("capturedUtc")]
        public DateTime CapturedUtc { get; set; } = DateTime.UtcNow;
    }

    /// <summary>
    /// Captures the raw STT output of a job to a file, one JSON record per line, so that it can be read back
    /// later.  Capturing is on while <see cref="Path"/> is set, initially from the environment variable.
    /// </summary>
    public static class SttResultCapture
    {
        public const string EnvironmentVariable = "STANZA_STT_CAPTURE";
        public const string Extension = ".sttcapture.jsonl";

        /// <summary>
        /// Setting this also writes the environment variable, so child processes started afterwards
        /// inherit the same capture directory; null turns capturing off.
        /// </summary>
        public static string Path
        {
            get
            {
                lock (Gate)
                {
                    return _path;
                }
            }
            set
            {
                lock (Gate)
                {
                    _path = value;
                }

                Environment.SetEnvironmentVariable(EnvironmentVariable, value);
            }
        }

        public static bool Enabled
        {
            get { return Path != null; }
        }

        public static int Count
        {
            get
            {
                lock (Gate)
                {
                    return _count;
                }
            }
        }

        /// <summary>
        /// Starts a capture file for one job, if capturing is on.
        /// </summary>
        public static SttCaptureWriter Begin(string jobName, SttJobRecord job)
        {
            // Read once so a concurrent change to Path cannot switch directories between the null
            // check and the file name.
            var directory = Path;
            if (directory == null)
            {
                return null;
            }

            try
            {
                Directory.CreateDirectory(directory);

                var invalid = System.IO.Path.GetInvalidFileNameChars();
                // Each invalid file name character is replaced by an underscore; a job name made
                // only of such characters still yields a name. A null jobName throws here and is
                // swallowed below.
                var safeName = string.Join("_", jobName.Split(invalid));
                // The UTC stamp has one-second resolution, so two captures of the same job name
                // within one second target the same file, and the second overwrites the first.
                var file = System.IO.Path.Combine(directory, $"{safeName}-{DateTime.UtcNow:yyyyMMdd-HHmmss}{Extension}");

                return new SttCaptureWriter(file, job);
            }
            catch (Exception)
            {
                // Any failure to create the directory or file means no capture rather than a
                // failed job; callers must accept a null writer.
                return null;
            }
        }

        /// <summary>
        /// Counts results across all writers in the process, including ones written after a writer
        /// has closed itself, since it is called whether or not the write succeeded.
        /// </summary>
        internal static void Counted()
        {
            lock (Gate)
            {
                _count++;
            }
        }

        private static readonly object Gate = new object();
        private static string _path = Environment.GetEnvironmentVariable(EnvironmentVariable);
        private static int _count;

        #region Reader

        /// <summary>
        /// Reads a capture file back: the job, then the results in the order they arrived.
        /// </summary>
        public static (SttJobRecord Job, IReadOnlyList<SttResultRecord> Results) Read(string file)
        {
            SttJobRecord job = null;
            var results = new List<SttResultRecord>();

            // The first non-blank line is the job record and every later one a result, matching
            // the order the writer produces.
            foreach (var line in File.ReadLines(file))
            {
                if (string.IsNullOrWhiteSpace(line))
                {
                    continue;
                }

                if (job == null)
                {
                    job = JsonConvert.DeserializeObject<SttJobRecord>(line);
                }
                else
                {
                    results.Add(JsonConvert.DeserializeObject<SttResultRecord>(line));
                }
            }

            if (job == null)
            {
                // A file with only blank lines has no job record and is rejected rather than
                // returned with a null job.
                throw new InvalidDataException($"{file} is empty.");
            }

            return (job, results);
        }

        #endregion
    }

    /// <summary>
    /// Writes one capture file as the job runs.  Lines are flushed as they are written and a failure ends
    /// the capture quietly, so that it never fails the job it observes.
    /// </summary>
    public sealed class SttCaptureWriter : IDisposable
    {
        internal SttCaptureWriter(string file, SttJobRecord job)
        {
            File = file;
            // AutoFlush keeps every line on disk as soon as it is written, so a capture cut short
            // by a crash is still readable up to its last record.
            _writer = new StreamWriter(file, append: false) { AutoFlush = true };

            Write(job);
        }

        public string File { get; }

        public void Add(SttResultRecord record)
        {
            Write(record);
            SttResultCapture.Counted();
        }

        private void Write(object record)
        {
            lock (_gate)
            {
                // Null after a failed write or Dispose; later writes are dropped silently.
                if (_writer == null)
                {
                    return;
                }

                try
                {
                    _writer.WriteLine(JsonConvert.SerializeObject(record, Formatting.None));
                }
                catch (Exception)
                {
                    // Called under _gate, which is why Close itself takes no lock.
                    Close();
                }
            }
        }

        public void Dispose()
        {
            lock (_gate)
            {
                Close();
            }
        }

        private void Close()
        {
            _writer?.Dispose();
            _writer = null;
        }

        private StreamWriter _writer;
        private readonly object _gate = new object();
    }

    /// <summary>
    /// Splits recognition results into words and feeds them to a <see cref="TtsResultFormatter"/>, spreading
    /// the duration of each phrase over its characters.
    /// </summary>
    public sealed class SttWordFeeder
    {
        public SttWordFeeder(TtsResultFormatter formatter, string language, bool demoMode = false)
        {
            _formatter = formatter ?? throw new ArgumentNullException(nameof(formatter));
            _language = language;
            _demoMode = demoMode;
        }

        /// <summary>
        /// End time of the last word fed in.
        /// </summary>
        public float Last { get; set; }

        /// <summary>
        /// Feeds one finished recognition result.
        /// </summary>
        /// <param name="start">Absolute start of the phrase, in seconds.</param>
        /// <param name="end">Absolute end of the phrase, in seconds.</param>
        /// <param name="text">What the engine thinks it heard.</param>
        /// <param name="confidence">Confidence of the result.</param>
        /// <param name="speaker">Diarization tag, or null.</param>
        public void Feed(float start, float end, string text, float confidence, string speaker)
        {
            var words = Tokenize(text, _language);
            if (words.Length == 0)
            {
                return;
            }

            // Results with no words or no positive duration add nothing and leave Last unchanged.
            var duration = end - start;
            if (duration <= 0f)
            {
                return;
            }

            // The engine only reports the whole phrase, so the time spent in the phrase is distributed over
            // its characters.
            var characterCount = words.Sum(word => word.Length);
            if (characterCount == 0)
            {
                return;
            }

            // For example, 2 seconds over "hello world" (10 characters) gives 0.2 s per character,
            // so "hello" spans 1 s; spaces get no time.
            var charDuration = duration / characterCount;

            if (_formatter.UsesSegmenter)
            {
                FeedToSegmenter(words, start, charDuration, confidence, speaker);
            }
            else
            {
                FeedGreedily(text, start, charDuration, confidence, speaker);
            }
        }

        /// <summary>
        /// The formatter breaks the lines itself, so the words are fed one after another.
        /// </summary>
        private void FeedToSegmenter(string[] words, float start, float charDuration, float confidence, string speaker)
        {
            foreach (var word in words)
            {
                start = AddWord(word, start, charDuration, confidence, speaker);
            }
        }

        /// <summary>
        /// Packs the unfinished last line of the formatter's buffer together with the new text, then feeds
        /// only the words that are not in the buffer yet and breaks the line between packed lines.
        /// </summary>
        private void FeedGreedily(string text, float start, float charDuration, float confidence, string speaker)
        {
            var lines = _formatter.Buffer.Split('\n');
            // Split always returns at least one element, so this is the text after the last line
            // break, possibly empty.
            var buffer = lines.Length == 0 ? "" : lines[lines.Length - 1];
            // Words already in the buffer were fed earlier; as many leading packed words as the
            // buffer holds are skipped so they are not fed twice.
            var unconsumed = new List<string>(Tokenize(buffer, _language));

            // Because buffer comes from after the last break, it never ends with a line break, and
            // a space is added whenever it is non-empty.
            var candidate = buffer + (buffer.Length > 0 && !buffer.EndsWith("\n") ? " " : "") + text;
            var packed = PackWordsIntoLines(candidate, _formatter.MaxLineLength, _language);

            for (var i = 0; i < packed.Length; i++)
            {
                var packedLine = packed[i];
                foreach (var word in Tokenize(packedLine, _language))
                {
                    if (unconsumed.Count > 0)
                    {
                        unconsumed.RemoveAt(0);
                    }
                    else
                    {
                        start = AddWord(word, start, charDuration, confidence, speaker);
                    }
                }

                // A break follows every packed line but the last, so the next call can keep
                // packing onto the unfinished last line.
                if (i < packed.Length - 1)
                {
                    _formatter.LineBreak();
                }
            }
        }

        private float AddWord(string word, float start, float charDuration, float confidence, string speaker)
        {
            // A single word is held for at most ten seconds.
            var wordDuration = Math.Min(charDuration * word.Length, 10f);

            _formatter.AddWord(start, start + wordDuration, DemoWatermark(word), confidence, speaker);

            start += wordDuration;
            // Last only moves forward, so a result that starts earlier than previous ones does not
            // pull it back.
            if (start > Last)
            {
                Last = start;
            }

            return start;
        }

        private string DemoWatermark(string word)
        {
            if (!_demoMode || word.Length < 4)
            {
                return word;
            }

            // Roughly one eligible word in nineteen has its first four characters replaced,
            // keeping the word's length.
            return Random.Shared.Next(1, 20) == 1 ? "DEMO" + word.Substring(4) : word;
        }

        /// <summary>
        /// Splits on spaces and line breaks; Japanese text is also split after its punctuation, which stays
        /// with the preceding part.
        /// </summary>
        public static string[] Tokenize(string text, string language = null)
        {
            if (string.IsNullOrEmpty(text))
            {
                return Array.Empty<string>();
            }

            if (language != null && language.StartsWith("ja"))
            {
                // The lookbehind splits after each listed punctuation mark without consuming it;
                // empty and blank pieces are then dropped.
                return text.Split(SplitDelimiters, StringSplitOptions.RemoveEmptyEntries)
                    .Select(word => SplitAndKeepDelimiters.Split(word))
                    .SelectMany(list => list)
                    .Where(word => !String.IsNullOrWhiteSpace(word))
                    .ToArray();
            }

            return text.Split(SplitDelimiters, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Rejoins words into the lines a greedy packer would have produced from the same text.
        /// </summary>
        public static string[] PackWordsIntoLines(string text, int maxLineLength, string language = null)
        {
            var p = new System.Xml.Linq.XElement(TtmlNamespaces.Ttml + "p", text);
            p = TTMLFormatting.WordWrap(p, maxLineLength, language);

            return TTMLFormatting.GetPlainTextLines(p);
        }

        private readonly TtsResultFormatter _formatter;
        private readonly string _language;
        private readonly bool _demoMode;

        private static readonly char[] SplitDelimiters = new[] { ' ', '\n' };
        private static readonly Regex SplitAndKeepDelimiters = new Regex(@"(?<=[。！？、」])");
    }
}
