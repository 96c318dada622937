using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml.Linq;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Obratia.Llm;
using Obratia.Stanza.CaptionSegmentation;
using Obratia.Stanza.Controllers;
using Obratia.Stanza.Converters.Workflow;
using Obratia.Stanza.JobRunners;
using Obratia.Stanza.LongRunningOperations;
using Obratia.Stanza.Profanity;
using Obratia.Stanza.Persistence;
using Obratia.Stanza.SignalR.Dto;
using Obratia.Stanza.Ttml;
using Obratia.Stanza.Translate;
using Obratia.Stanza.Validation.Rules;

namespace Obratia.Stanza.Converters;

public class LocalTranslationConverter : IDisposable
{
    private readonly ILongRunningOperationsNotificator _longRunningOperationsNotificator;
    private readonly ILogger<LocalTranslationConverter> _logger;
    private readonly Obratia.Stanza.SignalR.Dto.ProjectFullDto _projectDto;
    private readonly Obratia.Stanza.SignalR.Dto.ProgramDto _programDto;
    private readonly Guid _operationId;
    private readonly CancellationToken _cancellationToken;
    private readonly IEnumerable<ParagraphId> _selectedCaptionIds;
    private float _begin = 0f;
    private float _duration = 0f;
    private TtsResultFormatter _ttsResultFormatter = null!;
    private bool _demoMode = false;
    private int _paragraphUpdate = 0;
    private readonly bool _useGpu;
    private TtmlWrapper _ttml;
    private Obratia.Stanza.SignalR.Dto.ProgramDto _sourceProgram;
    private string _srcLang;
    private string _trgLang;
    private LlmModels? _model;
    private bool _validate;
    private bool _think;
    private string? _prompt;

    /// <summary>
    /// Gives the frame rate of the project's video. Awaited in <see cref="Start"/>.
    /// </summary>
    private readonly DibProperties _dibProperties;

    /// <summary>
    /// True for a 608 project whose target language CEA-608 supports: characters
    /// it has no code for are then substituted in the translated captions.
    /// Otherwise they are left in the captions as they are.
    /// </summary>
    private readonly bool _strip608UnsupportedCharacters;
    private bool _speakers;
    private SpeakerChangeMarker? _markers;
    private int _nextSentence;
    private SpeakerTurn? _currentTurn;
    private SpeakerTurn? _captionTurn;
    private int downloadComplete;

    private Dictionary<string, SpeakerTurn> _turnsByKey = new Dictionary<string, SpeakerTurn>();

    private List<(TimedSubtitle Sentence, SpeakerTurn Turn)> _sentences = new List<(TimedSubtitle Sentence, SpeakerTurn Turn)>();

    /// <summary>
    /// Applied to each translated result when it has substitutions.
    /// </summary>
    public ProfanityFilter ProfanityFilter { get; init; } = ProfanityFilter.Empty;

    private readonly char[] SPLIT_DELIMITERS = {' ', '\n'};

    // All the delimiters of Japanese text
    private readonly string SPLIT_AND_KEEP_DELIMETERS = @"(?<=[。！？、」])";

    private double _frameRate = 29.97;
    private float? _last = 0f;
    private bool _firstResult = true;

    private float percentComplete;

    public LocalTranslationConverter(
        ILogger<LocalTranslationConverter> logger,
        Obratia.Stanza.SignalR.Dto.ProjectFullDto projectDto,
        Guid operationId,
        Obratia.Stanza.SignalR.Dto.ProgramDto programDto,
        bool demoMode,
        ILongRunningOperationsNotificator longRunningOperationsNotificator,
        IEnumerable<ParagraphId> selectedCaptionIds,
        Obratia.Stanza.SignalR.Dto.ProgramDto sourceProgram,
        string srcLanguage,
        string trgLanguage,
        LlmModels? model,
        bool useGpu,
        bool validate,
        bool think,
        string? prompt,
        DibProperties dibProperties,
        CancellationToken cancellationToken)
    {
        this._logger = logger;
        this._dibProperties = dibProperties;
        this._projectDto = projectDto;
        this._operationId = operationId;
        this._programDto = programDto;
        this._longRunningOperationsNotificator = longRunningOperationsNotificator;
        this._cancellationToken = cancellationToken;
        this._selectedCaptionIds = selectedCaptionIds;
        this._demoMode = demoMode;
        this._useGpu = useGpu;
        this._sourceProgram = sourceProgram;
        this._srcLang = srcLanguage;
        this._trgLang = trgLanguage;
        this._model = model;

        this._validate = validate;
        this._think = think;
        this._prompt = prompt;

        this._ttml = new TtmlWrapper(this._programDto.Ttml);

        // no need to continue with the source language blank.
        if (String.IsNullOrEmpty(this._srcLang))
        {
            var srcTtml = new TtmlWrapper(this._sourceProgram.Ttml);
            this._srcLang = srcTtml.Language;
            if (String.IsNullOrEmpty(this._srcLang))
            {
                throw new Exception("source language can't be blank");
            }
        }

        if (String.IsNullOrEmpty(this._trgLang))
        {
            this._trgLang = this._ttml.Language;
            if (String.IsNullOrEmpty(this._trgLang))
            {
                throw new Exception("target language can't be blank");
            }
        }

        // Unsupported characters are stripped only in 608 mode, and only when CEA-608 can write
        // the target language.
        this._strip608UnsupportedCharacters = this._projectDto.Configuration.Mode == CaptioningMode.Ceac
            && CharacterSet.IsSupportedLanguage(this._trgLang);
        if (this._projectDto.Configuration.Mode == CaptioningMode.Ceac && !this._strip608UnsupportedCharacters)
        {
            this._logger.LogInformation(
                "608 project translating into {language}, which CEA-608 cannot write: characters it has no code for will be left in the captions rather than stripped",
                this._trgLang);
        }
    }

    private bool IsTimecodeDropFrame(double frameRate, string stringTimecode)
    {
        // Only 29.x and 59.x frame rates can be drop-frame. The timecode is marked by "DF" that is
        // not part of "NDF", or by a semicolon.
        return (Math.Floor(frameRate) == 29 || Math.Floor(frameRate) == 59)
               && (stringTimecode.Contains("DF") && !stringTimecode.Contains("NDF") || stringTimecode.Contains(';'));
    }

    public void UpdateDuration(float duration)
    {
        _duration = duration;
    }

    /// <summary>
    /// Being async void, an exception thrown while reporting cannot be caught by the caller.
    /// Progress is sent only when it rises.
    /// </summary>
    private async void UpdateProgress(int current)
    {
        if (percentComplete < current)
        {
            percentComplete = current;
            await this._longRunningOperationsNotificator.ReportOperationProgress("extract_audio", current,
                this._operationId, $"file-updates-{this._projectDto.Id}");
        }
    }

    private async void UpdateDownloadProgress(int current)
    {
        if (downloadComplete < current)
        {
            downloadComplete = current;
            await this._longRunningOperationsNotificator.ReportOperationProgress("download_progress", current,
                this._operationId, $"file-updates-{this._projectDto.Id}");
        }
    }

    /// <summary>
    /// Arrange a run of words into lines, wrapped at the program's maximum line length.
    /// </summary>
    private string[] PackWordsIntoLines(string text, int maxLineLength)
    {
        var root = new XElement(TtmlNamespaces.Ttml + "p", text);
        root = TTMLFormatting.WordWrap(root, maxLineLength, this._trgLang);
        return TTMLFormatting.GetPlainTextLines(root);
    }

    private void UpdateClientProgress(int progress)
    {
        Console.WriteLine($"progress: {progress:F2}");
        this._longRunningOperationsNotificator.ReportOperationProgress("translating", progress, this._operationId,
            $"file-updates-{this._projectDto.Id}");
        this._longRunningOperationsNotificator.ReportOperationProgress(progress, this._operationId);
    }

    /// <summary>
    /// Handle a result from STT.
    /// </summary>
    /// <param name="resultString">A JSON string containing the results of the STT request.</param>
    private void ProcessRecognizerResult(string resultString)
    {
        if (this._cancellationToken.IsCancellationRequested)
        {
            return;
        }

        /*
         * results take the form:
         *
         * {
         *   "begin":0,
         *   "end":1.98,
         *   "text":"This is literally a string written in Afrikaans, and I want to know what it says and how it sounds."
         * }
         */

        var result = JsonConvert.DeserializeObject<TimedSubtitle>(resultString);
        var turn = TurnOf(result);
        var text = result.text;

        text = text?.Trim();

        if (!String.IsNullOrEmpty(text) && ProfanityFilter.HasSubstitutions)
        {
            text = ProfanityFilter.Apply(text).Trim();
        }

        if (String.IsNullOrEmpty(text))
        {
            UpdateClientProgress(0);
            return;
        }

        // Turns are compared by reference, so an unmatched result that falls back to the previous
        // turn does not count as a speaker change.
        if (!ReferenceEquals(turn, this._currentTurn))
        {
            // A speaker change: what's buffered at this moment still belongs to
            // whoever was talking, so it goes out first.
            this._ttsResultFormatter.Emit();
            this._currentTurn = turn;
        }

        var words = this.TokenizeText(text, this._trgLang);

        float? start = result.begin;
        
        // This crap is to resolve the issue where our target file seems to have an extra word at the end that is the same as the second to last word.
        if (start != null && start <= this._last)
        {
            start = this._last + 0.001f;
        }

        var end = result.end;
        var confidence = result.confidence;

        // Each character gets an equal share of the span. For example, 2.0 s over 20 characters
        // gives 0.1 s per character, so a 5-letter word lasts 0.5 s. Max(…,1) keeps the divisor
        // from being zero, and with no begin or end every word lasts zero.
        var charDuration = start != null && end != null
            ? ((float)end - (float)start) / Math.Max(words.Sum(word => word.Length), 1)
            : 0;

        // The segmenter is handed the words one at a time and lays out lines itself;
        // otherwise the lines are packed here.
        if (this._ttsResultFormatter.UsesSegmenter)
        {
            foreach (var word in words)
            {
                start = this.AddWord(word, start, charDuration, confidence);
            }
        }
        else
        {
            var lines = this._ttsResultFormatter.Buffer.Split('\n');
            var currentLine = (lines.Length > 0) ? lines[lines.Length - 1] : "";

            // One element or fewer means the buffer holds no line break, so the buffered text and
            // this utterance share a line that has not yet been given its opening cue.
            if (lines.Length <= 1)
            {
                // Nothing buffered after the last break, so this utterance's line
                // starts one.
                var marker = this.MarkerFor(this._currentTurn);
                if (marker != null)
                {
                    currentLine = (marker + currentLine).TrimEnd();
                }
            }

            // These are the words already in the buffer. As the repacked lines are walked, they
            // are counted off first, so only the new words from this utterance reach AddWord and
            // none is buffered twice.
            var currentLineWords = new List<string>(this.TokenizeText(currentLine, this._trgLang));

            // Repack the buffered line and this utterance together, so the words
            // that belong on one line stay on one line whichever came before.
            var recombined = currentLine + (currentLine.Length > 0 && !currentLine.EndsWith("\n") ? " " : "") + text;
            var arrangedLines = this.PackWordsIntoLines(recombined, this._ttsResultFormatter.MaxLineLength);

            for (var lineIndex = 0; lineIndex < arrangedLines.Length; lineIndex++)
            {
                var lineWords = this.TokenizeText(arrangedLines[lineIndex], this._trgLang);

                foreach (var lineWord in lineWords)
                {
                    if (currentLineWords.Count > 0)
                    {
                        // Already buffered.
                        currentLineWords.RemoveAt(0);
                    }
                    else
                    {
                        start = this.AddWord(lineWord, start, charDuration, confidence);
                    }
                }

                // A break follows every arranged line, including the last, so the next utterance
                // begins after a break and finds its line count from there.
                this._ttsResultFormatter.LineBreak();
            }
        }

        // A result ending in a closing bracket, a music note or a Japanese closing quote finishes
        // the caption, so the next text starts a new one. A result that was empty after trimming
        // has already returned by this point.
        switch (text[text.Length - 1])
        {
            case ')':
            case ']':
            case '♪':
            case '」':
                this._ttsResultFormatter.Emit();
                break;
        }

        try
        {
            if (this._duration > 0 && end.HasValue)
            {
                // Progress is measured from the first selected source paragraph. When the duration
                // is zero, nothing is reported.
                var progress = 100 * ((float)end.Value - this._begin) / this._duration;
                UpdateClientProgress((int)progress);
            }
        }
        catch (Exception)
        {
            // nop
        }
    }

    /// <summary>
    /// Buffer one word.
    /// </summary>
    /// <returns>The caption-relative start of the next word.</returns>
    private float? AddWord(string word, float? start, float charDuration, float confidence)
    {
        // Each word is capped at 10 s, so one long token in a sparse utterance cannot stretch
        // across the caption.
        var wordDuration = Math.Min(charDuration * word.Length, 10);

        var buffered = word;

        // In demo mode, about one word in 19 of four or more letters has its first four letters
        // replaced with DEMO. Shorter words are left alone so Substring(4) stays in range.
        if (this._demoMode && word.Length >= 4)
        {
            var randy = Random.Shared.Next(1, 20);
            if (randy == 1)
            {
                buffered = "DEMO" + word.Substring(4);
            }
        }

        this._ttsResultFormatter.AddWord(start, start + wordDuration, buffered, confidence,
            this._speakers ? this._currentTurn?.Key : null);

        // The advanced start is recorded in _last, which lets the next result's start be pushed
        // past it.
        start += wordDuration;
        if (start > this._last)
        {
            this._last = start;
        }

        return start;
    }

    private string[] TokenizeText(string text, string language = null)
    {
        if (language != null && language.StartsWith("ja"))
        {
            // Japanese words are also split after sentence and clause punctuation, with the
            // punctuation kept on the piece before it.
            var splitSpaces = text.Split(SPLIT_DELIMITERS, StringSplitOptions.RemoveEmptyEntries);
            return splitSpaces
                .Select(word => Regex.Split(word, SPLIT_AND_KEEP_DELIMETERS))
                .SelectMany(list => list)
                .Where(word => !String.IsNullOrWhiteSpace(word))
                .ToArray();
        }

        return text.Split(SPLIT_DELIMITERS, StringSplitOptions.RemoveEmptyEntries);
    }


    private void AddParagraph(string paragraphText, float? begin, float? end, double confidence, IReadOnlyList<string?>? lineSpeakers)
    {
        // The turn follows the first speaker named on the paragraph's lines; the
        // marker is written only when that turn differs from the caption's last one.
        var speaker = lineSpeakers?.FirstOrDefault(key => key != null);
        // A key that is not in _turnsByKey gives no turn. Then no marker is written, no agent is
        // applied and _captionTurn stays as it was.
        var turn = speaker == null ? null : this._turnsByKey.GetValueOrDefault(speaker);
        // The marker is worked out before _captionTurn is updated; otherwise a new turn would
        // match itself and lose its marker.
        var marker = this.MarkerFor(turn);

        var markerLength = marker?.Length ?? 0;

        if (turn != null)
        {
            this._captionTurn = turn;
        }

        var maxLineLength = _projectDto.Configuration.MaxLineLength;

        /*
         * Format paragraph.
         */

        var element = new XElement(TtmlNamespaces.Ttml + "p");

        var lines = paragraphText.Split('\n');

        // Squaring up is kept only when the opening line still fits once the
        // marker is added in front of it. The segmenter's layout is used as it is.
        if (!this._ttsResultFormatter.UsesSegmenter)
        {
            var arranged = TTMLFormatting.SquareUpImpl(lines);
            // Squaring up is kept when there is no marker, when no length limit is set, or when
            // the marker plus the first line still fits.
            if (markerLength == 0 || maxLineLength <= 0 || arranged[0].Length + markerLength <= maxLineLength)
            {
                lines = arranged;
            }
        }

        for (int i = 0; i < lines.Length; i++)
        {
            // Add <br/> element between lines.
            if (i > 0)
            {
                element.Add(new XElement(TtmlNamespaces.Ttml + "br"));
            }

            element.Add(new XText(lines[i]));
        }

        // Expand
        if (!this._ttsResultFormatter.UsesSegmenter)
        {
            // Reserve the room the marker takes on the line.
            element = TTMLFormatting.Expand(element,
                markerLength > 0 && maxLineLength > 0 ? Math.Max(1, maxLineLength - markerLength) : maxLineLength);
        }

        // Who is talking, and the cue that says a new person has come on.
        if (turn?.Speaker != null)
        {
            SpeakerAgents.ApplyAgent(element, turn.Speaker, turn.Color);
        }

        if (marker != null)
        {
            // The marker goes in after Expand, so that reformatting never reaches it, and it
            // becomes the first child of the paragraph.
            element.AddFirst(turn!.MarkerSpan(marker));
        }

        /*
         * Sync the paragraph with the project using a TTML Wrapper.
         */
        var pElementWrapper = new PElementWrapper(element)
        {
            Begin = begin,
            End = end,
            Region = "Bottom",
            TextAlign = "center",
            Confidence = confidence
        };

        // A 608 project whose target language CEA-608 supports gets the characters
        // it has no code for substituted.
        if (this._strip608UnsupportedCharacters)
        {
            TTMLFormatting.SubstituteCharacters(pElementWrapper.XElement,
                CaptionsConfigurationDto.FromCaptionsConfigurationDto(_projectDto.Configuration),
                " ",
                CharacterSet.Default608SubstituteRules);
        }

        this._ttml.AddParagraph(pElementWrapper);
        this._paragraphUpdate++;

        this._longRunningOperationsNotificator.NotifyProgramAppended(
            this._programDto.Id,
            this._ttml.ToString(),
            this._firstResult, // replace?
            false); // finish?
        this._firstResult = false;
        
        /*
         * Delete all paragraphs, now that they have been sent.
         */
        _ = _ttml.BatchRemoveParagraph(this._ttml.ParagraphWrappers.Select(pw => pw.Id));

    }

    /// <summary>
    /// The source segments to translate, split into sentences within each turn,
    /// each still carrying the speaker turn it came from.
    /// </summary>
    private async Task<List<(TimedSubtitle Sentence, SpeakerTurn Turn)>> Segment(List<SpeakerTurn> turns)
    {
        this.LogSubtitles("source subtitles", turns.SelectMany(t => t.Subtitles));

        ISentenceSplitter splitter = new Obratia.Stanza.Translate.SubtitleSentenceSplitter(this._srcLang);

        var sentences = new List<(TimedSubtitle Sentence, SpeakerTurn Turn)>();

        foreach (var turn in turns.Where(t => t.HasText))
        {
            var split = await splitter.Split(turn.Subtitles, this._cancellationToken);

            // If the splitter has nothing, the captions go through as they are.
            if (split.Count == 0)
            {
                this._logger.LogWarning("sentence splitting produced no sentences from {count} captions; translating the captions as-is", turn.Subtitles.Count);
                split = turn.Subtitles;
            }

            sentences.AddRange(split.Select(sentence => (sentence, turn)));
        }

        this.LogSubtitles("split sentences", sentences.Select(s => s.Sentence));

        return sentences;
    }

    /// <summary>
    /// The turn a translated sentence belongs to. Results come back in the
    /// order the sentences went in, at the same timings, so the first unclaimed
    /// sentence with exactly those times is the one this was translated from.
    /// </summary>
    private SpeakerTurn? TurnOf(TimedSubtitle result)
    {
        // The search starts at the first unclaimed sentence, so two sentences with the same times
        // are claimed in order and neither is matched twice.
        for (int i = this._nextSentence; i < this._sentences.Count; i++)
        {
            var (sentence, turn) = this._sentences[i];
            if (sentence.begin == result.begin && sentence.end == result.end)
            {
                this._nextSentence = i + 1;
                return turn;
            }
        }

        // Nothing we sent, or out of order: keep the turn before.
        this._logger.LogWarning("translation {begin}-{end} matches no sentence that was sent; keeping it with the turn before", result.begin, result.end);
        return this._currentTurn;
    }

    /// <summary>
    /// The cue that is to open the line, when the line turns to someone new.
    /// </summary>
    private string? MarkerFor(SpeakerTurn? turn)
    {
        // With no markers set, or the turn unchanged since the last caption, no cue is returned.
        // An empty render also gives none.
        if (this._markers == null || turn == null || ReferenceEquals(turn, this._captionTurn))
        {
            return null;
        }

        var marker = this._markers.Render(turn.Key);

        return marker.Length == 0 ? null : marker;
    }

    /// <summary>
    /// Declares the agents the translation uses, taken from the source's
    /// agent declarations.
    /// </summary>
    private void DeclareSpeakers(TtmlWrapper source, IReadOnlyCollection<SpeakerTurn> turns)
    {
        this._ttml.EnsureTtmNamespace();

        // Only speakers with text are declared, each once; speakers the source declares no agent
        // for are dropped.
        var declarations = turns
            .Where(t => t.HasText && t.Speaker != null)
            .Select(t => t.Speaker!)
            .Distinct()
            .Select(source.Agent)
            .Where(agent => agent != null);

        this._ttml.AddAgentRange(declarations!, true);

        // A marker is written as a span in the tele namespace.
        if (turns.Any(t => t.Marker != null))
        {
            this._ttml.EnsureNamespace("tele", TtmlNamespaces.Obratia);
        }

        // The format is the source's, so a marker written in it is read back the
        // same way when this document is exported again.
        if (!String.IsNullOrEmpty(source.SpeakerChangeMarkerFormat))
        {
            this._ttml.SetSpeakerChangeMarkerFormat(source.SpeakerChangeMarkerFormat);
        }
    }

    private void LogSubtitles(string what, IEnumerable<TimedSubtitle> subtitles)
    {
        if (!this._logger.IsEnabled(LogLevel.Debug))
        {
            return;
        }

        this._logger.LogDebug("{what}:", what);
        foreach (var s in subtitles)
        {
            this._logger.LogDebug("{begin:F02}\t{end:F02}\t[{length}]\t{text}", s.begin, s.end, s.text.Length, s.text.Replace("\n", "\\n"));
        }
    }

    /// <summary>
    /// Convenience method to start the process of translation asynchronously.
    /// </summary>
    /// <returns></returns>
    public async Task Start()
    {
        var maxLineLength = this._projectDto.Configuration.MaxLineLength;
        // A missing or zero line length is read as unlimited.
        if (maxLineLength <= 0)
        {
            // This should be weeded out in the UI. But just in case we get here without a proper line length.
            maxLineLength = Int32.MaxValue;
        }

        var maxLines = this._projectDto.Configuration.MaxLineCount;

        if (maxLines <= 0)
        {
            // This should be weeded out in the UI. But just in case we get here without a proper line count.
            maxLines = 2;
        }

        // return a range of 1 to 2.
        maxLines = Math.Clamp(maxLines, 1, 2);

        var frameRate = await this._dibProperties.TryGetFramerate(this._projectDto.VideoFile);

        /*
         * Make an ephemeral TTMLWrapper from the source program.
         */
        var sourceTtml = new TtmlWrapper(this._sourceProgram.Ttml);
        var sourceParagraphs = sourceTtml.ParagraphWrappers;

        /*
         * Get the start of the first paragraph, and the end of the last paragraph.
         */
        if (this._selectedCaptionIds.Count() > 1)
        {
            Console.WriteLine("selected ids: " + String.Join(',', this._selectedCaptionIds));
            sourceParagraphs = sourceParagraphs.Where(pw => this._selectedCaptionIds.Contains(pw.Id));

            if (sourceParagraphs.Count() < 2)
            {
                Console.WriteLine("ignoring paragraph selection");
                // fallback
                sourceParagraphs = sourceTtml.ParagraphWrappers;
            }
        }

        if (!sourceParagraphs.Any())
        {
            throw new Exception("empty source program / no subtitles selected");
        }

        // The first begin and the last end set the span that progress is measured against. If
        // either is missing, the span is zero and progress is not reported.
        float? beginT1 = sourceParagraphs.FirstOrDefault(pw => pw.Begin.HasValue)?.Begin;
        float? endT1 = sourceParagraphs.LastOrDefault(pw => pw.End.HasValue)?.End;

        if (beginT1 != null && endT1 != null)
        {
            this._begin = (float)beginT1;
            this._duration = (float)endT1 - this._begin;
            Console.WriteLine($"duration: {this._duration}");
        }
        else
        {
            this._begin = 0;
            this._duration = 0;
        }

        /*
         * The source speakers, so the translation can keep them: each turn is
         * carried through translation with its own agent.
         */
        var turns = SpeakerTurn.Read(sourceTtml, sourceParagraphs);

        // No speaker and no marker on any of it: nothing to carry over.
        this._speakers = turns.Any(t => t.Speaker != null || t.Marker != null);

        if (this._speakers)
        {
            // ToDictionary throws when two turns share a key, so each turn's key has to be unique.
            this._turnsByKey = turns.ToDictionary(t => t.Key);

            // The source's cues are written again verbatim.
            if (turns.Any(t => t.Marker != null))
            {
                // A turn's marker is written back exactly as its source turn had it. Keys with no
                // turn, or turns with no marker, render as nothing.
                this._markers = SpeakerChangeMarker.Verbatim(key => key != null && this._turnsByKey.TryGetValue(key, out var source) ? source.Marker?.Value : null);
            }

            this.DeclareSpeakers(sourceTtml, turns);

            this._logger.LogInformation("speakers: {turns} turns by {speakers} speaker(s), {markers} opening with a marker; labels carried over untranslated",
                turns.Count(t => t.HasText), turns.Where(t => t.HasText && t.Speaker != null).Select(t => t.Speaker).Distinct().Count(), turns.Count(t => t.HasText && t.Marker != null));
        }

        /*
         * Break the target segments into caption lines as the translation comes
         * back.
         */
        this._ttsResultFormatter = new TtsResultFormatter(
            maxLineLength,
            maxLines,
            1.0f,
            AddParagraph,
            "",
            this._speakers,
            this._markers,
            false,
            frameRate,
            CaptionSegmentationFeature.Enabled,
            null,
            this._trgLang);

        this._logger.LogInformation(
            "caption layout: {mechanism} ({maxLineLength} chars/line, {lineCount} lines/caption, {language})",
            this._ttsResultFormatter.UsesSegmenter ? "segmenter" : "greedy (legacy)",
            maxLineLength, maxLines, LanguageSupport.Describe(this._trgLang));

        /*
         * Send the segments to the speech service through the Obratia.Stanza.JobRunners.SpeechRunner class.
         */

        // Split each speaker turn into sentences before translation.
        this._sentences = await this.Segment(turns);

        var ttsSubtitles = JsonConvert.SerializeObject(this._sentences.Select(s => s.Sentence));

        var sttStanzaSpeechRunner = new SpeechRunner("Ttt", this._logger);

        try
        {
            await sttStanzaSpeechRunner.Start(
                ProcessRecognizerResult,
                UpdateClientProgress,
                UpdateDuration,
                UpdateDownloadProgress,
                null,
                0,
                new List<int>(),
                ttsSubtitles,
                this._cancellationToken,
                $"{this._srcLang},{this._trgLang}",
                // No model configured: fall back to trg3_med.
                this._model?.ToString() ?? TranslationModels.trg3_med.ToString(),
                this._validate,
                this._prompt,
                this._think,
                this._useGpu);

            await sttStanzaSpeechRunner.GetFinalResult(this._cancellationToken);

            // What is still buffered goes out before the final notification,
            // which ends the stream on the client.
            this._ttsResultFormatter.Emit();

            await this._longRunningOperationsNotificator.NotifyProgramAppended(
                this._programDto.Id,
                this._ttml.ToString(),
                this._firstResult, // replace?
                true); // finish?
        }
        catch (OperationCanceledException)
        {
            throw;
        }
        catch (Exception e)
        {
            Console.Error.WriteLine(e.StackTrace);
            throw;
        }
    }

        
    public void Dispose() {}
}
