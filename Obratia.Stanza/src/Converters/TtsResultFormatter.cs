using System;
using System.Collections.Generic;
using System.Linq;
using Obratia.Stanza.CaptionSegmentation;
using Obratia.Stanza.Converters.TtsApiDtos;
using Obratia.Stanza.PlainTextImport;
using Obratia.Stanza.Ttml;

namespace Obratia.Stanza.Converters
{
    public class TtsResultFormatter
    {
        private string _buffer;
        public int MaxLineLength => _maxLineLength;
        public int MaxLineCount => _maxLineCount;
        // When the segmenter is on, the buffer is the atoms laid out since the last emitted block
        // (each atom's text verbatim, joined by one space), so asking for the buffer length means
        // the same thing as on the hand-rolled buffer: the length of what this caption will be.
        public string Buffer => _useSegmenter ? SegmentingBuffer : _buffer;
        public int BufferLen => Buffer.Length;
        private readonly int _maxLineLength;
        private readonly int _maxLineCount;
        private float? _bufferStart;   // TC of first word in buffer
        private float? _bufferEnd;     // TC of end of last word added
        private readonly float _maxGapTime;
        private readonly double? _frameRate;  // when set, captions are quantised to this frame rate
        private readonly List<double> _confidences;  // per-word confidence

        private readonly AddParagraph _addParagraph;
        // Tracks processed words so that exact resends of the same word are dropped.
        private HashSet<Fragment> _fragments;

        private Fragment _prevWord;
        private string _prevSpeaker;
        private bool _haveSpeaker;
        private string _speakerChangeIndicator;
        private readonly bool _diarization;
        private readonly bool _combineSpeakerTurns;
        private readonly List<string> _lineSpeakers;             // speaker of each line in _buffer
        private readonly Ttml.SpeakerChangeMarker _speakerChangeMarker;
        private string _lastEmittedSpeaker;                      // speaker of the previously emitted caption
        private int _pendingSplitLines;                          // speech lines in _buffer before the speaker break
        private int _pendingSplitConfidences;                    // confidences belonging to those lines
        private int _pendingSplitOffset = -1;                     // buffer offset of the break, -1 when none is pending
        private float? _pendingSplitEnd;                         // _bufferEnd before the break's word arrived
        private float? _pendingSplitRightStart;                  // buffer StartTime if the break is acted on

        private readonly bool _useSegmenter;
        private readonly CostWeights _weights;
        private readonly IBreakCostModel _costModel;
        private StreamingCaptionSegmenter _stream;
        private readonly List<Atom> _pendingAtoms = new List<Atom>();   // atoms laid out since the last emitted block
        private int _atomsLaidOutInTurn;                                 // atoms emitted in the current speaker turn — positions the speaker marker
        private bool _turnOpenedByChange;                                // whether the current turn began with a speaker change
        // Speaker labels mark the line a turn begins, so the marker width is chargeable only while the
        // turn is opening: the label line itself, which nothing has been laid out into yet.
        private string _turnSpeaker;
        private bool _previousClosedNonVerbal;

        public delegate void AddParagraph(string paragraphText, float? begin, float? end, double confidence, IReadOnlyList<string> lineSpeakers);

        public TtsResultFormatter(int maxLineLength, int maxLineCount, float maxGapTime, AddParagraph ap, string speakerChangeIndicator = "", bool diarization = false, Ttml.SpeakerChangeMarker speakerChangeMarker = null, bool combineSpeakerTurns = false, double? frameRate = null, bool useSegmenter = false, CostWeights weights = null, string language = null)
        {
            // A language without a cost model keeps the hand-rolled buffer.
            _useSegmenter = useSegmenter && LanguageSupport.IsSupported(language);
            // The break costs come from the language's own cost model.
            _costModel = LanguageSupport.CostModelFor(language);
            _weights = weights ?? CostWeights.Default;
            CaptionSegmentationFeature.RecordFormatter(_useSegmenter);
            _frameRate = frameRate is > 0 ? frameRate : null;
            _maxLineLength = maxLineLength;
            _maxLineCount = maxLineCount;
            _maxGapTime = maxGapTime;
            _addParagraph = ap;
            _confidences = new List<double>();
            _buffer = "";
            _fragments = new HashSet<Fragment>();
            _speakerChangeIndicator = speakerChangeIndicator;
            _diarization = diarization;
            _combineSpeakerTurns = combineSpeakerTurns;
            _lineSpeakers = new List<string>();
            _speakerChangeMarker = speakerChangeMarker;
        }

        /// <summary>
        /// Strips closing quotes and brackets from the end before looking for sentence-ending
        /// punctuation, so a word like "done." followed by a closing quote still ends a sentence. A
        /// word that exactly matches an entry in Lexer.nonBreakingTokens never ends one, even
        /// though it ends in a full stop.
        /// </summary>
        private static bool IsSentenceBreak(ReadOnlySpan<char> word)
        {
            ReadOnlySpan<char> w = word;
            while (!w.IsEmpty)
            {
                switch (w[^1])
                {
                    case '!':
                    case '.':
                    case '?':
                    case '।':
                    case '。':
                    case '！':
                    case '？':
                        var result = w.ToString();
                        return !Lexer.nonBreakingTokens.Any(nbt => nbt == result);
                    // A closing quote is peeled off along with any whitespace before it, and the
                    // loop then looks at the character underneath it.
                    case '\"':
                    case '\'':
                    case '’':
                    case '”':
                    case '»':
                    case '」':
                        w = w[..^1].TrimEnd();
                        break;
                    // Any other final character, or an empty word once the quotes are peeled off,
                    // means the word does not end a sentence.
                    default:
                        return false;
                }
            }
            return false;
        }

        // True when the incoming word opens a non-verbal cue — a bracketed annotation like
        // "(phone beeping)" / "[humming]", an asterisk-marked note, or a music cue.
        private bool StartsNonVerbal(string word)
        {
            var openers = new[] { '[', '(', '*' };
            var trimmed = word?.TrimStart();
            if (string.IsNullOrEmpty(trimmed)) return false;

            var first = trimmed[0];
            if (openers.Contains(first)) return true;

            // U+266A flags a music cue. If the caption already holds a note, this one closes the
            // cue rather than opening it.
            return first == '♪' && !Buffer.Contains('♪');
        }

        /// <summary>
        /// Each word is held back by one call so that a punctuation fragment that follows can be
        /// glued onto it. The glued word is then added, and the punctuation fragment is never added
        /// on its own. Only Variants[0] is used, and it is changed in place.
        /// </summary>
        public void AddWord(Fragment word)
        {
            // Drop exact duplicates, such as a word the recogniser sends twice.
            if (!_fragments.Add(word))
                return;

            if (_prevWord != null)
            {
                if (word.WordType == WordType.Punctuation)
                {
                    _prevWord.Variants[0].Fragment += word.Variants[0].Fragment;
                }
                AddWord(_prevWord.StartTime, _prevWord.EndTime, _prevWord.Variants[0].Fragment, _prevWord.Variants[0].Confidence, _prevWord.Variants[0].Speaker);
                _prevWord = null;
                if (word.WordType == WordType.Punctuation)
                {
                    return;
                }
            }
            _prevWord = word;
        }

        private bool IsSpeakerChange(string? newSpeaker)
        {
            if (newSpeaker != null)
            {
                if (_diarization && !_haveSpeaker)
                {
                    _haveSpeaker = true;
                    // The first speaker heard has no prior turn to switch away from, so establish
                    // it as the baseline rather than reporting a change — otherwise every caption
                    // opens with a spurious speaker indicator. A real switch to somebody else still
                    // shows up the moment that second speaker's turn begins.
                    _prevSpeaker = newSpeaker;
                    return false;
                }
                _haveSpeaker = true;

                // A speaker of null never counts as a change. The first named speaker after an
                // unnamed stretch does count when diarization is off, because the previous speaker
                // is compared as "".
                if (newSpeaker != (_prevSpeaker ?? ""))
                {
                    _prevSpeaker = newSpeaker;
                    return true;
                }
            }

            return false;
        }

        // Snap a time to the nearest frame boundary so video sync matches the output frame rate.
        // Without a frame rate, times are rounded to the millisecond.
        private float? Quantise(float? time)
        {
            if (time == null) return null;
            // Without a frame rate this rounds to the millisecond. For example, 1.2345 s at 25 fps
            // gives 30.8625 frames, which rounds to 31, and 31 / 25 = 1.24 s. Midpoints round away
            // from zero.
            double fps = _frameRate ?? 1000.0;
            return (float)(Math.Round(time.Value * fps, MidpointRounding.AwayFromZero) / fps);
        }

        public void AddWord(float? StartTime, float? EndTime, string Fragment, float Confidence, string? speaker = null)
        {
            if (_useSegmenter)
            {
                AddWordSegmenting(StartTime, EndTime, Fragment, Confidence, speaker);
                return;
            }

            var fragment = Fragment;
            var confidence = Confidence;
            StartTime = Quantise(StartTime);
            EndTime = Quantise(EndTime);
            var speakerChanged = IsSpeakerChange(speaker);
            // If either time is null the subtraction gives null, the pattern fails, and no long
            // gap is seen.
            var longGap = _buffer.Length > 0
                && (StartTime - _bufferEnd) is float gap && gap > _maxGapTime;
            var opensNonVerbal = StartsNonVerbal(fragment);

            // Try to keep a two-speaker exchange in one caption by reflowing the buffer into an
            // indented dash layout. Tried before the "flush first" path below so the combine gets
            // the first shot at the held caption. TryCombineSpeakerTurn returns false when the
            // buffer is already holding a combined exchange, leaving the flush to start a new one.
            if (speakerChanged && !longGap && !opensNonVerbal && TryCombineSpeakerTurn(fragment, speaker))
            {
                _confidences.Add(confidence);
                _bufferEnd = EndTime;
                // This records where the new speaker's lines would start if the exchange has to be
                // split apart later.
                _pendingSplitRightStart = StartTime;
                TrackWordLine(speaker);
                if (IsSentenceBreak(fragment))
                {
                    Emit();
                }
                return;
            }

            if (longGap || speakerChanged || opensNonVerbal)
            {
                Emit();
                // The change indicator is written into the text here, so line measurements from
                // here on include its width.
                _buffer = speakerChanged
                    ? _speakerChangeIndicator + fragment
                    : fragment;
                _confidences.Add(confidence);
                _bufferStart = StartTime;
                _bufferEnd = EndTime;
                TrackWordLine(speaker);
                return;
            }

            if (_buffer.Length == 0)
            {
                _buffer = fragment;
                _confidences.Add(confidence);
                _bufferStart = StartTime;
                _bufferEnd = EndTime;
                TrackWordLine(speaker);
                return;
            }

            var proposed = Propose(fragment);
            var lines = proposed.Split('\n');
            // SplitAtPending shrinks the buffer to the new speaker's lines, so the word is
            // proposed again against the smaller buffer before the ordinary overflow check runs.
            if (lines.Length > _maxLineCount && _pendingSplitOffset >= 0)
            {
                // The word would leave a combined exchange over the line budget: emit the held
                // caption and carry the new speaker's lines forward, then try the word again.
                SplitAtPending();
                proposed = Propose(fragment);
                lines = proposed.Split('\n');
            }
            // Once the line budget is exceeded, the whole buffer is emitted and the word starts a
            // new caption. The word is never split.
            if (lines.Length > _maxLineCount)
            {
                Emit();
                _buffer = fragment;
                _bufferStart = StartTime;
            }
            else
            {
                _buffer = proposed;
            }
            _confidences.Add(confidence);
            _bufferEnd = EndTime;
            TrackWordLine(speaker);

            // The word is placed before the sentence break is checked, so the punctuated word ends
            // the caption it belongs to.
            if (IsSentenceBreak(fragment))
            {
                Emit();
            }
        }

        // Words are greedily placed in the current line separated by spaces
        // If they won't fit then they are wrapped to the second line with no space.
        private string Propose(string transcript)
        {
            // No space is added after an explicit line break or into an empty buffer.
            int space = _buffer.Length > 0 && _buffer.Last() != '\n' ? 1 : 0;
            var proposed = _buffer + new string(' ', space) + transcript;
            var lines = proposed.Split('\n');
            if (lines.Last().Length > MaxLengthOfLastLine(lines))
            {
                proposed = _buffer + '\n' + transcript;
            }
            return proposed;
        }

        /// <summary>
        /// The last line's budget is the line length minus any marker or dash charged on that line.
        /// </summary>
        private int MaxLengthOfLastLine(string[] lines)
            => _maxLineLength - PrefixWidth(lines.Length - 1, lines.Last());

        private int PrefixWidth(int index, string lineText)
        {
            if (_speakerChangeMarker == null)
            {
                // Without configured markers, a line carries a dash indent only while a combined
                // exchange is held.
                return _pendingSplitOffset < 0 ? 0 : SpeakerAgents.DashWidth(lineText);
            }

            // Configured speaker markers are charged on every line that opens a speaker turn.
            return MarkerWidthOfLine(index);
        }

        /// <summary>
        /// Width charged on a line while a combined exchange is being laid out: the dash width when
        /// no markers are configured, otherwise the width of the marker the line would carry.
        /// </summary>
        private int CombinedPrefixWidth(int index, string lineText)
        {
            if (_speakerChangeMarker == null)
                return SpeakerAgents.DashWidth(lineText);
            return MarkerWidthOfLine(index);
        }

        /// <summary>
        /// The marker a line would carry: its width when the line's speaker opens a turn relative to
        /// the speaker before it (the line above, or the previously emitted caption), otherwise 0.
        /// </summary>
        private int MarkerWidthOfLine(int index)
        {
            var speaker = SpeakerOfLine(index);
            var before = SpeakerBeforeLine(index);
            return SpeakerAgents.StartsTurn(speaker, before) ? _speakerChangeMarker.Width(speaker) : 0;
        }

        private string SpeakerOfLine(int index)
            => index >= 0 && index < _lineSpeakers.Count ? _lineSpeakers[index] : null;

        private string SpeakerBeforeLine(int index)
        {
            // This scans upward past lines with no recorded speaker. If none is found, the speaker
            // of the previous caption is used, so a turn can count as opening on a caption's first
            // line.
            for (int i = Math.Min(index, _lineSpeakers.Count) - 1; i >= 0; i--)
                if (!string.IsNullOrEmpty(_lineSpeakers[i]))
                    return _lineSpeakers[i];
            return _lastEmittedSpeaker;
        }

        // Try to keep a two-speaker exchange in one caption and mark the speaker change locally
        // (an indent on the new speaker's line) instead of forcing an eviction at the switch.
        // Returns false when the buffer already holds a combined exchange (a further speaker
        // switching): the caller flushes it and starts a fresh caption for the new switch.
        private bool TryCombineSpeakerTurn(string transcript, string speaker)
        {
            if (!_diarization || !_combineSpeakerTurns) return false;
            // An empty buffer has nothing to combine with, so the ordinary speaker-change path
            // starts the caption.
            if (_buffer.Length == 0) return false;
            // A combined exchange is already held — let the caller flush it and start a new one.
            if (_pendingSplitOffset >= 0) return false;

            // Any trailing newline carries no line break of its own, so it is trimmed before the
            // lines are measured and reused.
            var buffered = _buffer.TrimEnd('\n');
            if (buffered.Length == 0) return false;
            var lines = buffered.Split('\n');  // existing speech lines

            // The new speaker's line must fit the line budget, and every existing line must still
            // fit once its speaker mark is charged.
            if (lines.Length + 1 > _maxLineCount) return false;
            // Existing lines are checked with the marker charged, because keeping them in the
            // exchange can add an indent they did not carry before.
            if (lines.Where((line, index) => line.Length + CombinedPrefixWidth(index, line) > _maxLineLength).Any())
                return false;

            // The new speaker's line carries its marker, so the marker and the transcript must fit
            // together.
            int markerWidth = _speakerChangeMarker?.Width(speaker) ?? SpeakerAgents.DashWidth(transcript);
            if (transcript.Length + markerWidth > _maxLineLength) return false;

            // The offset points at the newline written below. SplitAtPending cuts there and drops
            // that newline.
            _pendingSplitOffset = buffered.Length;
            _pendingSplitLines = lines.Length;
            // This counts the confidences held before the new speaker's first word, which the
            // caller adds after this returns true.
            _pendingSplitConfidences = _confidences.Count;
            _pendingSplitEnd = _bufferEnd;
            _buffer = buffered + '\n' + transcript;
            return true;
        }

        // Truncates the buffer back to the held caption — everything before the break newline —
        // emits it with the confidences belonging to its lines, and carries what remains forward
        // as the open caption.
        private void SplitAtPending()
        {
            var offset = _pendingSplitOffset;
            var leftLines = _pendingSplitLines;
            var leftConfidences = _pendingSplitConfidences;
            var leftStart = _bufferStart;
            var leftEnd = _pendingSplitEnd;
            var rightStart = _pendingSplitRightStart;
            ClearPendingSplit();

            var left = _buffer.Substring(0, offset);
            // offset + 1 skips the break newline itself. If the break was the last character, the
            // carried part is empty.
            var right = offset + 1 <= _buffer.Length ? _buffer.Substring(offset + 1) : "";

            var leftSpeakers = _lineSpeakers.Take(leftLines).ToList();
            var rightSpeakers = _lineSpeakers.Skip(leftLines).ToList();
            var leftConfidenceList = _confidences.Take(leftConfidences).ToList();
            var rightConfidenceList = _confidences.Skip(leftConfidences).ToList();

            if (!string.IsNullOrWhiteSpace(left))
            {
                var leftLabels = BuildLineSpeakers(left, leftSpeakers);
                _addParagraph(left, leftStart, leftEnd, leftConfidenceList.Count > 0 ? leftConfidenceList.Average() : 0, leftLabels);
                _lastEmittedSpeaker = SpeakerAgents.LastSpeaker(leftLabels, _lastEmittedSpeaker);
            }

            _buffer = right;
            _lineSpeakers.Clear();
            _lineSpeakers.AddRange(rightSpeakers);
            _confidences.Clear();
            _confidences.AddRange(rightConfidenceList);
            // If no right-hand start was recorded, the carried lines start where the held caption
            // ended.
            _bufferStart = rightStart ?? leftEnd;
        }

        private void ClearPendingSplit()
        {
            _pendingSplitOffset = -1;
            _pendingSplitLines = 0;
            _pendingSplitConfidences = 0;
            _pendingSplitEnd = null;
            _pendingSplitRightStart = null;
        }

        // Keeps _lineSpeakers aligned to _buffer's lines so the speaker change indicator can be
        // placed on exactly the second speaker's line when this caption holds two speakers.
        // Only meaningful for diarized documents: without per-word speaker names there is no
        // two-speaker case to detect.
        private void TrackWordLine(string speaker)
        {
            if (!_diarization) return;

            int lineCount = _buffer.Split('\n').Length;
            while (_lineSpeakers.Count > lineCount) _lineSpeakers.RemoveAt(_lineSpeakers.Count - 1);
            while (_lineSpeakers.Count < lineCount) _lineSpeakers.Add(null);
            if (_lineSpeakers[lineCount - 1] == null) _lineSpeakers[lineCount - 1] = speaker;
        }

        // Builds the per-line speaker list that Emit/SplitAtPending hand on for each caption's
        // lines. Lines without speaker information of their own inherit the speaker of the line
        // above them. Returns null when speaker tracking is disabled.
        private IReadOnlyList<string> BuildLineSpeakers(string text, List<string> tracked)
        {
            if (!_diarization) return null;

            // Trim keeps a trailing newline from counting as an extra line.
            int lineCount = text.Trim().Split('\n').Length;
            var result = new List<string>(lineCount);
            for (int i = 0; i < lineCount; i++)
                result.Add(i < tracked.Count ? tracked[i] : null);
            for (int i = 1; i < result.Count; i++)
                result[i] ??= result[i - 1];

            return result;
        }

        public void LineBreak()
        {
            // The segmenter decides line breaks itself, so explicit breaks are ignored on that
            // path.
            if (_useSegmenter)
            {
                return;
            }

            if (_buffer.Length == 0) return;

            // An explicit break that would go over the line budget emits the caption instead of
            // adding the newline.
            var proposed = _buffer + '\n';
            var lines = proposed.Split("\n");
            if (lines.Length > _maxLineCount)
            {
                Emit();
            }
            else
            {
                _buffer = proposed;
            }
        }

        /// <summary>Whether a fragment ends a note that the notes before it had already opened.</summary>
        private static bool ClosesNonVerbal(string word, bool opensNonVerbal)
        {
            var trailing = word?.TrimEnd();
            if (string.IsNullOrEmpty(trailing)) return false;

            var last = trailing[^1];
            // A music note closes a cue only when the same fragment does not also open one.
            if (last is ']' or ')' or '」' or '*') return true;
            return last == '♪' && !opensNonVerbal;
        }

        public void Emit()
        {
            if (_useSegmenter)
            {
                FlushSegmenting();
                return;
            }

            // Confidences are always added alongside buffer text, so a non-empty buffer also has
            // confidences to average.
            if (_buffer.Length == 0) return;

            var lineSpeakers = BuildLineSpeakers(_buffer, _lineSpeakers);
            _addParagraph(_buffer, _bufferStart, _bufferEnd, _confidences.Average(), lineSpeakers);
            _lastEmittedSpeaker = SpeakerAgents.LastSpeaker(lineSpeakers, _lastEmittedSpeaker);
            _buffer = "";
            _confidences.Clear();
            _lineSpeakers.Clear();
            // Emitting drops any held split point, so the next switch can combine again.
            ClearPendingSplit();
        }

        public void Drain()
        {
            if (_prevWord != null)
            {
                // The held word is added but not cleared, so Drain is meant to be called once at
                // the end of the stream.
                AddWord(_prevWord.StartTime, _prevWord.EndTime, _prevWord.Variants[0].Fragment, _prevWord.Variants[0].Confidence, _prevWord.Variants[0].Speaker);
            }
            Emit();
        }

        // Segmenter-backed path. Words accumulate as atoms, which carry timing, confidence, and
        // speaker with them so the caption can be costed before any line is drawn. A speaker turn
        // is its own scope: the stream is drained at the change and segmented from there, so no
        // caption carries words from two speakers.

        public bool UsesSegmenter => _useSegmenter;

        private string SegmentingBuffer => _stream == null ? "" : string.Join(" ", PendingAtoms.Select(a => a.Text));

        private IEnumerable<Atom> PendingAtoms => _pendingAtoms;

        /// <summary>
        /// The segmenter is created on first use, so Buffer reads as "" until a word has been
        /// added.
        /// </summary>
        private StreamingCaptionSegmenter Stream() => _stream ??= new StreamingCaptionSegmenter(
            new SegmentationConstraints
            {
                MaxLineLength = _maxLineLength,
                MaxLineCount = _maxLineCount,
                MaxGapSeconds = _maxGapTime > 0 ? _maxGapTime : null,
                // Each speaker turn starts a new caption block; the dash combine is not used on
                // this path.
                SpeakerChangeBreaksBlock = true,
                // A turn's opening line is budgeted for its speaker marker or change indicator,
                // which is added to the text only when the block is emitted.
                PrefixWidthForLine = OpensTurn
            },
            _weights,
            _costModel);

        private int OpensTurn(LinePrefix line)
        {
            // Only the first line of the first block of a turn carries the prefix. Any later line,
            // or any block after atoms have been emitted in this turn, is charged nothing.
            if (line.LineIndexInBlock != 0 || line.FirstAtomIndex != 0 || _atomsLaidOutInTurn != 0)
                return 0;
            // A configured marker takes priority over the plain indicator, and its width depends
            // on the turn's speaker. The indicator is charged only on a turn a speaker change opened.
            return _speakerChangeMarker?.Width(_turnSpeaker) ?? (_turnOpenedByChange ? _speakerChangeIndicator?.Length : null) ?? 0;
        }

        private void AddWordSegmenting(float? startTime, float? endTime, string fragment,
                                       float confidence, string speaker)
        {
            float? start = Quantise(startTime);
            float? end = Quantise(endTime);

            if (IsSpeakerChange(speaker))
            {
                // The previous turn is drained before the turn speaker is reset, so its blocks are
                // still treated as belonging to the earlier turn.
                FlushSegmenting();
                _turnSpeaker = speaker;
                _atomsLaidOutInTurn = 0;
                _turnOpenedByChange = true;
            }
            else if (_turnSpeaker == null)
            {
                _turnSpeaker = speaker;
            }

            // A word that opens a non-verbal span starts a new block, and so does the word after
            // one closes.
            var opensNonVerbal = StartsNonVerbal(fragment);
            var atom = new Atom(fragment)
            {
                StartTime = start,
                EndTime = end,
                Speaker = speaker,
                Confidence = confidence,
                ForceBlockBreakBefore = opensNonVerbal || _previousClosedNonVerbal
            };
            _previousClosedNonVerbal = ClosesNonVerbal(fragment, opensNonVerbal);

            _pendingAtoms.Add(atom);
            Stream().Add(atom);

            EmitReadySegmenting();
            // The atom stays buffered until a block containing it is emitted.
        }

        /// <summary>
        /// Emits the blocks the segmenter has finished. The block still open stays held until later
        /// atoms settle its wrap.
        /// </summary>
        private void EmitReadySegmenting()
        {
            if (_stream == null) return;
            EmitBlocks(_stream.Take());
        }

        // Drains the segmenter completely, including the block still open — used at a speaker
        // change and whenever the caption is flushed.
        private void FlushSegmenting()
        {
            if (_stream == null) return;
            EmitBlocks(_stream.Drain());
        }

        private void EmitBlocks(IReadOnlyList<CaptionBlock> blocks)
        {
            foreach (var block in blocks)
            {
                // The hand-rolled path writes the change indicator into the buffer as text; the
                // segmentation budgets for it as a line prefix (PrefixWidthForLine above) instead,
                // and the prefix is logical rather than written, so the text gets it back here.
                // Only on the turn's own opening block — writing the indicator again would double it.
                string text = block.Text;
                // The indicator is prepended only while the turn has emitted nothing yet. Because
                // the counter grows below, only the first block of a turn receives it.
                if (_atomsLaidOutInTurn == 0 && _turnOpenedByChange && _speakerChangeMarker == null
                    && !string.IsNullOrEmpty(_speakerChangeIndicator))
                    text = _speakerChangeIndicator + text;

                var lineSpeakers = LineSpeakersOf(block);
                // Atoms without a confidence are left out. A block with none reports 0.
                var confidences = block.Atoms.Where(a => a.Confidence != null).Select(a => a.Confidence!.Value).ToList();
                _addParagraph(text, block.StartTime, block.EndTime,
                              confidences.Count > 0 ? confidences.Average() : 0, lineSpeakers);
                _lastEmittedSpeaker = SpeakerAgents.LastSpeaker(lineSpeakers, _lastEmittedSpeaker);

                int laidOut = block.Lines.Sum(l => l.Atoms.Count);
                _atomsLaidOutInTurn += laidOut;
                // Pending atoms are removed from the front in emission order. Math.Min stops the
                // removal from going past the end of the list.
                _pendingAtoms.RemoveRange(0, Math.Min(laidOut, _pendingAtoms.Count));
            }
        }

        private IReadOnlyList<string> LineSpeakersOf(CaptionBlock block)
        {
            if (!_diarization) return null;

            var speakers = block.LineSpeakers.ToList();
            // As in BuildLineSpeakers, a line with no speaker takes the speaker of the line above
            // it.
            for (int i = 1; i < speakers.Count; i++)
                speakers[i] ??= speakers[i - 1];
            return speakers;
        }
    }
}
