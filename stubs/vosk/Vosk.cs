// Stand-in for the Vosk speech recognizer (namespace Vosk: Vosk.SetLogLevel, Model, VoskRecognizer), which is not
// served here; only the members Obratia.Stanza.AtsRunner.Recognizer calls. It recognizes no speech: with a grammar
// (the reference text) it aligns the grammar's words to the voiced part of the audio it was given. Voicing is a
// 10 ms energy gate; the voiced span is shared among the words by their length, and each word's confidence is
// the voiced share of its own span. Audio with no voiced frame gives the grammar's "[unk]" (an empty text).
// Word times count from the first sample the recognizer was given, as Vosk's do. Compiled into Obratia.AIRender.
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Vosk
{
    public static class Vosk
    {
        public static int LogLevel { get; private set; }

        public static void SetLogLevel(int level) => LogLevel = level;
    }

    /// <summary>A language model folder; the stand-in only checks that it exists.</summary>
    public class Model : IDisposable
    {
        public string Path { get; }

        public Model(string modelPath)
        {
            if (!Directory.Exists(modelPath))
                throw new IOException($"Failed to create a model: {modelPath} is not a folder");
            Path = modelPath;
        }

        public void Dispose()
        {
        }
    }

    public class VoskRecognizer : IDisposable
    {
        private const double FrameSeconds = 0.01;
        // A frame is voiced above this share of the loudest frame's RMS (and above an absolute floor).
        private const double VoicedShare = 0.1;
        private const double VoicedFloor = 100.0;

        private readonly float _sampleRate;
        private readonly List<float> _pending = new();
        private long _consumed;
        private string[] _words = Array.Empty<string>();
        private bool _emitWords;

        public VoskRecognizer(Model model, float sampleRate, string grammar)
        {
            _sampleRate = sampleRate;
            SetGrammar(grammar);
        }

        public void SetMaxAlternatives(int maxAlternatives)
        {
        }

        public void SetWords(bool words) => _emitWords = words;

        /// <summary>The words of the grammar's first phrase, without the [unk] markers.</summary>
        public void SetGrammar(string grammar)
        {
            var phrases = JsonSerializer.Deserialize<string[]>(grammar) ?? Array.Empty<string>();
            _words = (phrases.FirstOrDefault() ?? "")
                .Split(' ', StringSplitOptions.RemoveEmptyEntries)
                .Where(w => w != "[unk]")
                .ToArray();
        }

        /// <summary>16-bit little-endian PCM.</summary>
        public bool AcceptWaveform(byte[] data, int len)
        {
            for (int i = 0; i + 1 < len; i += 2)
                _pending.Add(BitConverter.ToInt16(data, i));
            return false;
        }

        /// <summary>Samples on the 16-bit scale.</summary>
        public bool AcceptWaveform(float[] data, int len)
        {
            for (int i = 0; i < len; i++)
                _pending.Add(data[i]);
            return false;
        }

        public string Result() => Align();

        public string FinalResult() => Align();

        public string PartialResult() => new JsonObject { ["partial"] = "" }.ToJsonString();

        /// <summary>Drops the audio not yet aligned; the time origin stays.</summary>
        public void Reset()
        {
            _consumed += _pending.Count;
            _pending.Clear();
        }

        private string Align()
        {
            int frame = Math.Max(1, (int)(_sampleRate * FrameSeconds));
            double frameSeconds = frame / (double)_sampleRate;
            int frames = _pending.Count / frame;
            var rms = new double[frames];
            for (int f = 0; f < frames; f++)
            {
                double sum = 0;
                for (int i = f * frame; i < (f + 1) * frame; i++)
                    sum += _pending[i] * (double)_pending[i];
                rms[f] = Math.Sqrt(sum / frame);
            }
            double gate = Math.Max(VoicedFloor, VoicedShare * (frames > 0 ? rms.Max() : 0));
            int first = Array.FindIndex(rms, r => r > gate);
            int last = Array.FindLastIndex(rms, r => r > gate);
            double origin = _consumed / (double)_sampleRate;
            Reset();

            var result = new JsonObject();
            if (first < 0 || _words.Length == 0)
            {
                result["text"] = "";
                return result.ToJsonString();
            }

            var wordResults = new JsonArray();
            int letters = _words.Sum(w => w.Length);
            int spanFrames = last - first + 1;
            double at = first;
            foreach (var word in _words)
            {
                double length = spanFrames * word.Length / (double)letters;
                int from = (int)at, to = Math.Max(from + 1, (int)Math.Round(at + length));
                double voiced = Enumerable.Range(from, Math.Min(to, frames) - from).Count(f => rms[f] > gate) / (double)(to - from);
                wordResults.Add(new JsonObject
                {
                    ["conf"] = Math.Round(voiced, 6),
                    ["end"] = Math.Round(origin + to * frameSeconds, 6),
                    ["start"] = Math.Round(origin + from * frameSeconds, 6),
                    ["word"] = word,
                });
                at += length;
            }
            if (_emitWords)
                result["result"] = wordResults;
            result["text"] = string.Join(' ', _words);
            return result.ToJsonString();
        }

        public void Dispose()
        {
        }
    }
}
