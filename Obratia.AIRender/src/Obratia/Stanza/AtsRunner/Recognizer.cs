using Newtonsoft.Json;
using Serilog;
using System.Reflection;
using Obratia.Stanza.AutoTimeStamp;
using Vosk;

namespace Obratia.Stanza.AtsRunner
{
    public class Recognizer : IDisposable
    {
        private VoskRecognizer? rec;
        private double _sampleRate;
        private double _submitted;

        public Recognizer()
        {

            // Turns off the recognizer's own logging for every later call.
            Vosk.Vosk.SetLogLevel(-1);
        }

        private static readonly int bytesPerSample = 2; // 16-bit PCM assumed
        public static readonly float Overlap = 0.25f;

        // Threshold for the utterance-level Vosk confidence above which we
        // consider an alignment worth applying. Below this, the reference
        // transcript is likely wrong for the audio and we keep the original
        // whisper timestamps.
        private static readonly float minimumConfidence = 0.75f;

        // Vosk timestamps are frame-clamped; in whisper-local time they can
        // land within a few centiseconds outside the slice's padded bounds
        // even for legitimately in-slice words. Tolerate that slack but still
        // reject genuinely wrong alignments.
        private static readonly double sliceBoundsSlack = 0.05;

        public void Dispose()
        {
            rec?.Dispose();
        }

        public void Init(float sampleRate, string referenceScript, string language = "en")
        {
            string modelPath = Path.Join(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "AutoTimeStamp", "Models", language);

            // for regression
            if (!Directory.Exists(modelPath))
            {
                // Falls back to a path relative to the working directory when the models are not
                // next to the assembly.
                modelPath = Path.Join("../../../../Obratia.Stanza/AutoTimeStamp/Models", language);
            }

            if (!Directory.Exists(modelPath))
            {
                throw new Exception($"Language '{language}' not supported for Refine Timing option, or model file is not installed");

            }
            var model_rec = new Vosk.Model(modelPath);

            // Putting [unk] on both sides lets noise around the reference text match, and the
            // plain "[unk]" option gives the recognizer a way to reject the text.
            string grammar = $"[\"[unk] {referenceScript} [unk]\", \"[unk]\"]";
            rec = new VoskRecognizer(model_rec, (float)sampleRate, grammar);

            // We only want the winning candidate. Its confidence is used as a gate:
            // a vacuous grammar match produces garbage timestamps and a low
            // confidence, so we reject the refinement and fall back to Whisper's
            // original timestamps.
            rec.SetMaxAlternatives(0);
            rec.SetWords(true);

            _sampleRate = sampleRate;
            // Clears the running audio offset that AlignSegment subtracts from word times, so a
            // new Init starts again at zero.
            _submitted = 0;
        }

        public string? ProcessAudio(float[] buffer)
        {
            if (rec is null)
            {
                throw new NullReferenceException();
            }
            // Vosk Processing
            if (!rec.AcceptWaveform(buffer, buffer.Length))
            {
                // Return null if no final result is ready yet
                return null;
            }
            return rec.Result();
        }

        public string GetFinalResult()
        {
            if (rec is null)
            {
                throw new NullReferenceException();
            }

            // Passing zero samples flushes any pending audio before the final result is read. The
            // one-element array only makes the buffer non-empty.
            float[] empty = new float[1];
            rec.AcceptWaveform(empty, 0);

            return rec.FinalResult();
        }

        public void Reset()
        {
            rec?.Reset();
        }

        public void SetGrammar(string grammar)
        {
            rec?.SetGrammar(grammar);
        }

        public void AlignSegment(string text, ref double start, ref double end, byte[] slice)
        {
            double originalStart = start;
            double originalEnd = end;

            text = text.Trim();
            // Bracketed, parenthesised and ♪-wrapped segments are left with their original times
            // and never reach the recognizer.
            if (text.StartsWith('[') && text.EndsWith(']'))
            {
                return;
            }
            if (text.StartsWith('(') && text.EndsWith(')'))
            {
                return;
            }
            if (text.StartsWith('♪') && text.EndsWith('♪'))
            {
                return;
            }

            string[] inputToken = [text];

            (Token[] tokens, string referenceScript) = Aligner.ProcessInput(inputToken);

            // An empty reference script would give a grammar with nothing to match, so the
            // original times are kept.
            if (string.IsNullOrEmpty(referenceScript) || tokens.Length == 0)
            {
                return;
            }

            // Whisper segments can start a few hundred ms before their first word.
            // Pad the window so the model sees some audio context.
            double sliceBase = Math.Max(start - Overlap, 0); // slice begin correction due to overlap with previous

            // Clears leftover state from the previous segment before the grammar is swapped and
            // this slice is fed.
            Reset();

            string escapedToken = JsonConvert.ToString(referenceScript);
            // The reference text is JSON-escaped with its outer quotes removed, so quotes or
            // backslashes inside it can't break the grammar's JSON array.
            string grammar = $"[\"[unk] {escapedToken.Substring(1, escapedToken.Length - 2)} [unk]\", \"[unk]\"]";

            SetGrammar(grammar);

            rec?.AcceptWaveform(slice, slice.Length);
            string finalResult = rec?.FinalResult() ?? string.Empty;

            try
            {
                var (beginTimes, endTimes, confidences) = Aligner.ProcessResults(tokens, inputToken, inputToken.Length, new[] { finalResult });

                // Winning-candidate gate: at or below minimumConfidence the grammar
                // didn't actually match our reference text vs what was spoken —
                // accept the original whisper timestamps and move on.
                bool acceptRefinement = beginTimes.Length > 0
                    && beginTimes[0].HasValue
                    && endTimes[0].HasValue
                    && confidences[0] > minimumConfidence;

                if (acceptRefinement)
                {
                    // Word times come back relative to the start of the recognizer's stream, so
                    // the audio from earlier calls is subtracted and the slice's offset is added.
                    // For example, a word at 3.4 s with 2.0 s already submitted and sliceBase
                    // 10.75 gives 12.15.
                    double refinedStart = beginTimes[0]!.Value + sliceBase - _submitted;
                    double refinedEnd = endTimes[0]!.Value + sliceBase - _submitted;

                    // Slice-local time upper bound: slice contains (slice.Length / bytesPerSample) samples
                    // = slice.Length / (_sampleRate * bytesPerSample) seconds.
                    double sliceEndSec = sliceBase + slice.Length / (_sampleRate * bytesPerSample);

                    // frame-clamping to the window can round a word's begin/end a few ms outside
                    // the slice boundary; keep the refinement but land within the slice.
                    double clampedStart = Math.Clamp(refinedStart, sliceBase, sliceEndSec);
                    double clampedEnd = Math.Clamp(refinedEnd, sliceBase, sliceEndSec);

                    // Any word inside the slice must have a slice-local timestamp in
                    // [sliceBase - slack, end + slack]. If not, reject regardless of confidence.
                    bool beginInRange = refinedStart >= sliceBase - sliceBoundsSlack
                                        && refinedEnd <= sliceEndSec + sliceBoundsSlack
                                        && clampedEnd > clampedStart;

                    if (beginInRange)
                    {
                        start = clampedStart;
                        end = clampedEnd;
                    }
                    else
                    {
                        Log.Debug($"reject refinement outside analysed slice: begin={refinedStart:F3}, end={refinedEnd:F3}, slice=[{sliceBase:F3},{sliceEndSec:F3}]");
                    }
                } 
                // Logs the utterance confidence even when the refinement was not applied, so
                // rejected matches can still be traced.
                string confidenceString = confidences is not null && confidences.Length != 0 ? confidences[0].ToString() : "";
                Log.Debug($"refinement begin={start:F3} ({start - originalStart:F3}), end={end:F3} ({end - originalEnd:F3}), conf={confidenceString}");
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                // Runs in finally, so the slice's duration is added even after a rejection, an
                // exception or a successful refinement. For example, 32000 bytes at 16000 Hz adds
                // 1.0 s, which later calls subtract from their word times.
                _submitted += slice.Length / (_sampleRate * bytesPerSample);
            }
        }

    }

}
