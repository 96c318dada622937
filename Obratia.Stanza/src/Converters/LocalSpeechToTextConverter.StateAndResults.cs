/*
 * Holds the state of one local transcription and turns each JSON result from the speech runner
 * into captions. The constructor removes the captions to be replaced from the program's TTML and
 * keeps what is left as `_initialTtml`. `ResetForFinalPass` restores that snapshot when the runner
 * starts over. `ProcessRecognizerResult` takes one result at a time: it holds a result flagged
 * partial, drops blocked or low-energy ones, normalizes the text, maps the speaker label to an id,
 * and hands the words to the feeder built by `NewResultFormatter`, whose formatter calls
 * `AddParagraph`. `OnSpeakerIdentities` can rebuild the speaker id map, but only while no speaker
 * has been seen yet.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Obratia.Stanza.CaptionSegmentation;
using Obratia.Stanza.JobRunners;
using Obratia.Stanza.LongRunningOperations;
using Obratia.Stanza.Persistence;
using Obratia.Stanza.Profanity;
using Obratia.Stanza.SignalR.Dto;
using Obratia.Stanza.Ttml;
using Obratia.Stanza.Validation.Rules;

namespace Obratia.Stanza.Converters;

/// <summary>
/// The state of one local transcription: the program's document the new captions go into, the
/// speakers found, and the results of the speech-to-text runner turned into captions. The
/// captions replace the selected captions of the program (all of them when none are selected, or
/// those between the marks when marks are set); the others stay.
/// </summary>
public partial class LocalSpeechToTextConverter
{
    /// <summary>
    /// Matches one span opened by "[" or "(" and closed by "]" or ")", with group 1 the text
    /// between. The opener and closer need not agree, so "(laughs]" matches, and "[applause]" gives
    /// group 1 "applause".
    /// </summary>
    private static readonly Regex NonVerbal = new(@"[\[(]([^\])]*)[\])]");

    private readonly ILogger<LocalSpeechToTextConverter> _logger;
    private readonly DibProperties _dibProperties;
    private readonly ProjectFullDto _projectDto;
    private readonly Guid _operationId;
    private readonly ProgramDto _programDto;
    private readonly string _videoFile;
    private readonly bool _isTempFile;
    private readonly ILongRunningOperationsNotificator _longRunningOperationsNotificator;
    private readonly int _track;
    private readonly ICollection<int> _selectedChannels;
    private readonly string _language;
    private readonly string _outputLanguage;
    private readonly bool _isOffsetted;
    private readonly bool _demoMode;
    private readonly string _model;
    private readonly bool _translate;
    private readonly string _prompt;
    private readonly bool _refineTiming;
    private readonly bool _useGpu;
    private readonly double? _markInTime;
    private readonly double? _markOutTime;
    private readonly string? _normalizeMusic;
    private readonly NormalizeNonVerbal? _normalizeNonVerbal;
    private readonly DiarizationOptions _diarization;
    private readonly bool _diarize;
    private readonly ProfanityFilter _profanityFilter;
    private readonly CancellationToken _cancellationToken;
    private readonly bool _strip608UnsupportedCharacters;
    private readonly SpeakerChangeMarker? _speakerChangeMarker;
    private readonly SpeakerColorMap? _speakerColors;
    private readonly IReadOnlyCollection<string> _claimedSpeakerIds;
    private readonly List<SpeakerProfileDto>? _speakerProfiles;
    private readonly string _initialTtml;
    /// <summary>
    /// Speaker ids seen in processed results of the current pass. Cleared by a final pass; while
    /// empty, `OnSpeakerIdentities` may still rebuild `_speakerIds`.
    /// </summary>
    private readonly HashSet<string> _speakers = new(StringComparer.Ordinal);
    /// <summary>
    /// Keyed by runner label; a later identity for the same label overwrites the earlier one, and
    /// entries survive a final pass.
    /// </summary>
    private readonly Dictionary<string, SpeakerIdentityDto> _identities = new(StringComparer.Ordinal);

    /// <summary>
    /// The working document, replaced by a fresh copy of `_initialTtml` at a final pass.
    /// </summary>
    private TtmlWrapper _ttml;
    /// <summary>
    /// Null unless diarizing, in which case every result's speaker stays null.
    /// </summary>
    private SpeakerIdMap? _speakerIds;
    private string? _previousSpeaker;
    private TimeCode? _timecodeOffset;
    private double _frameRate;
    private double? _mediaFrameRate;
    private SpeechRunner? _recognizer;
    private TtsResultFormatter _ttsResultFormatter = null!;
    private SttWordFeeder? _feeder;
    private SttCaptureWriter? _capture;
    /// <summary>
    /// The last result held back because its JSON said partial; any result that gets processed
    /// clears it.
    /// </summary>
    private JObject? _cachedResult;
    private bool _captionsAreSegmented;
    private bool _firstResult = true;
    private bool _replacePrevious;
    private int _paragraphUpdate;
    /// <summary>
    /// Media length in seconds set by `UpdateDuration`; while it is zero, results report no
    /// progress.
    /// </summary>
    private float _duration;

    public LocalSpeechToTextConverter(ILogger<LocalSpeechToTextConverter> logger, DibProperties dibProperties,
        ProjectFullDto projectDto, Guid operationId, ProgramDto programDto, string videoFile, bool isTempFile,
        ILongRunningOperationsNotificator longRunningOperationsNotificator, int trackNumber, ICollection<int> selectedChannels,
        IEnumerable<ParagraphId>? selectedCaptionIds, string language, bool isOffsetted, bool demoMode, string model,
        bool translate, string prompt, bool refineTiming, bool useGpu, double? markInTime, double? markOutTime,
        string? normalizeMusic, NormalizeNonVerbal? normalizeNonVerbal, DiarizationOptions? diarization,
        ProfanityWordList? profanityFilter, CancellationToken cancellationToken)
    {
        _logger = logger;
        _dibProperties = dibProperties;
        _projectDto = projectDto;
        _operationId = operationId;
        _programDto = programDto;
        _videoFile = videoFile;
        _isTempFile = isTempFile;
        _longRunningOperationsNotificator = longRunningOperationsNotificator;
        _track = trackNumber;
        // A null channel list becomes empty, so later code needs no null check.
        _selectedChannels = selectedChannels ?? new List<int>();
        _language = language ?? string.Empty;
        // A translating run writes English whatever language is spoken.
        _outputLanguage = translate ? "en" : _language;
        _isOffsetted = isOffsetted;
        _demoMode = demoMode;
        // A blank model name falls back to "Base".
        _model = string.IsNullOrWhiteSpace(model) ? "Base" : model;
        _translate = translate;
        _prompt = prompt ?? string.Empty;
        _refineTiming = refineTiming;
        _useGpu = useGpu;
        _markInTime = markInTime;
        _markOutTime = markOutTime;
        _normalizeMusic = normalizeMusic;
        _normalizeNonVerbal = normalizeNonVerbal;
        // A null option becomes `DiarizationOptions.Off`, so `_diarization` is never null.
        _diarization = diarization ?? DiarizationOptions.Off;
        _diarize = _diarization.Enabled;
        _profanityFilter = profanityFilter == null ? ProfanityFilter.Empty : ProfanityFilter.Compile(profanityFilter);
        _cancellationToken = cancellationToken;
        // Checked against `_outputLanguage`, so for a translating run the support check is made
        // for "en", not for the spoken language.
        _strip608UnsupportedCharacters = projectDto.Configuration?.Mode == CaptioningMode.Cea608 &&
                                         CharacterSet.IsSupportedLanguage(_outputLanguage);

        // The captions that stay are sent with the first batch, which replaces the program.
        _ttml = new TtmlWrapper(programDto.Ttml);
        // The ids are copied into a list first, so the removal does not alter the sequence that
        // `Where` is still reading.
        var replaced = _ttml.ParagraphWrappers.Where(p => IsReplaced(p, selectedCaptionIds)).Select(p => p.Id).ToList();
        _ = _ttml.BatchRemoveParagraph(replaced);
        // Snapshot of the document without the replaced captions; a final pass starts again from
        // it.
        _initialTtml = _ttml.ToString();

        // Read after the removal and kept, so `OnSpeakerIdentities` can rebuild the id map from
        // the same claims.
        _claimedSpeakerIds = _ttml.ClaimedSpeakerIds();
        if (_diarize)
        {
            _speakerIds = new SpeakerIdMap(_claimedSpeakerIds, _ttml.ProfileAgents());
            _speakerColors = new SpeakerColorMap();
            _speakerColors.SeedFrom(_ttml.Agents);
            _speakerProfiles = _diarization.SpeakerProfiles;
            // A marker is made only from a non-blank template; otherwise `_speakerChangeMarker`
            // stays null.
            if (!string.IsNullOrWhiteSpace(_diarization.SpeakerChangeMarker))
            {
                _speakerChangeMarker = SpeakerChangeMarker.From(_diarization.SpeakerChangeMarker);
            }
        }
    }

    /// <summary>
    /// Speaker colours go into the caption text only when the diarization options ask for it.
    /// </summary>
    private SpeakerColorMap? TextColors => _diarization.ApplySpeakerColorsToText ? _speakerColors : null;

    /// <summary>
    /// An explicit selection wins: when any id is given, only those captions are replaced and the
    /// marks are ignored. Otherwise a caption is replaced unless it ends before mark in or begins
    /// after mark out, so overlapping captions count. With marks 10 and 20, a caption from 8 to 12
    /// is replaced, while captions from 5 to 9 and from 21 to 25 stay. A missing begin or end makes
    /// its comparison false, so such a caption is replaced.
    /// </summary>
    private bool IsReplaced(PElementWrapper paragraph, IEnumerable<ParagraphId>? selectedCaptionIds)
    {
        if (selectedCaptionIds != null && selectedCaptionIds.Any())
        {
            return selectedCaptionIds.Contains(paragraph.Id);
        }

        if (_markInTime != null && paragraph.End < _markInTime)
        {
            return false;
        }

        return _markOutTime == null || !(paragraph.Begin > _markOutTime);
    }

    /// <summary>
    /// Limits come from the project configuration, falling back to 32 characters and 2 lines when
    /// they are unset or not positive. Each call replaces `_feeder` and resets
    /// `_captionsAreSegmented`. Finished captions reach `AddParagraph`.
    /// </summary>
    private TtsResultFormatter NewResultFormatter()
    {
        var configuration = _projectDto.Configuration;
        var formatter = new TtsResultFormatter(
            configuration?.MaxLineLength > 0 ? configuration.MaxLineLength : 32,
            configuration?.MaxLineCount > 0 ? configuration.MaxLineCount : 2,
            1.0f,
            AddParagraph,
            "",
            _diarize,
            _speakerChangeMarker,
            false,
            _mediaFrameRate,
            CaptionSegmentationFeature.Enabled,
            null,
            _outputLanguage);
        _captionsAreSegmented = formatter.UsesSegmenter;
        _feeder = new SttWordFeeder(formatter, _outputLanguage, _demoMode);
        // `??=` starts the capture only once, so after a final pass the new formatter records into
        // the same capture.
        _capture ??= SttResultCapture.Begin(_programDto.Name ?? _programDto.Id.ToString(), new SttJobRecord
        {
            MaxLineLength = formatter.MaxLineLength,
            MaxLineCount = formatter.MaxLineCount,
            Language = _outputLanguage,
            Diarization = _diarize,
            SpeakerChangeMarker = _speakerChangeMarker?.Template,
            FrameRate = _mediaFrameRate,
        });
        _logger.LogInformation("caption layout: {mechanism} ({maxLineLength} chars/line, {lineCount} lines/caption, {language})",
            formatter.UsesSegmenter ? "segmenter" : "greedy (legacy)", formatter.MaxLineLength, formatter.MaxLineCount,
            LanguageSupport.Describe(_outputLanguage));
        return formatter;
    }

    /// <summary>
    /// One result of the runner: a phrase with its times (seconds), confidence, energy and
    /// speaker. A result marked partial is held until the next one replaces it; the last one held
    /// is fed in at the end.
    /// </summary>
    private void ProcessRecognizerResult(string result, bool isPartial)
    {
        // A blank result is ignored and leaves any held result in place.
        if (string.IsNullOrWhiteSpace(result))
        {
            return;
        }

        // Invalid JSON throws from here to the caller.
        var parsed = JObject.Parse(result);
        // The runner may write its fields in either case ("Text" or "text").
        var json = new JObject(parsed.Properties().Select(p => new JProperty(char.ToLowerInvariant(p.Name[0]) + p.Name.Substring(1), p.Value)));
        // A result is held only when the caller did not pass `isPartial` and the JSON itself says
        // partial; the next result replaces it.
        if (!isPartial && json.Value<bool?>("partial") == true)
        {
            _cachedResult = json;
            return;
        }

        _cachedResult = null;
        // A missing energy counts as 1. A dropped result never reaches the capture, the feeder or
        // progress.
        if (IsBlockedResult(json) || (json.Value<float?>("energy") ?? 1f) < _minEnergy)
        {
            return;
        }

        var text = Normalize(json.Value<string>("text") ?? string.Empty);
        var start = json.Value<float?>("start") ?? 0f;
        // A missing end falls back to start, and a missing start to 0, so a result with no times
        // sits at 0 to 0.
        var end = json.Value<float?>("end") ?? start;
        var confidence = json.Value<float?>("confidence") ?? 1f;
        // The label goes through `_speakerIds`; without diarization the speaker is null.
        var speaker = _diarize ? _speakerIds?.IdFor(json.Value<string>("speaker")) : null;
        if (speaker != null)
        {
            _speakers.Add(speaker);
        }

        // Recorded before the emptiness check, so results whose text normalizes to nothing still
        // appear in the capture.
        _capture?.Add(new SttResultRecord { Start = start, End = end, Text = text, Confidence = confidence, Speaker = speaker });
        if (string.IsNullOrWhiteSpace(text))
        {
            return;
        }

        // `_feeder` is set by `NewResultFormatter`, which must have run before results arrive.
        _feeder!.Feed(start, end, text, confidence, speaker);
        if (_duration > 0)
        {
            // Percent of the media covered by this result's end. An end of 30 with a duration of
            // 120 gives 25, and the value is capped at 100.
            UpdateClientProgress(Math.Min(100f, 100f * end / _duration));
        }
    }

    /// <summary>
    /// Music, non-verbal sounds, profanity and spelling as the options ask.
    /// </summary>
    private string Normalize(string text)
    {
        // `&&` binds tighter than `||`, so the whole text becomes the music marker in two cases.
        // In the first, `MusicWords` matches and nothing but bracketed spans is left. In the
        // second, the text is only "♪" and spaces, as in "♪ ♪".
        text = text.Trim();
        if (!string.IsNullOrEmpty(_normalizeMusic) && MusicWords.IsMatch(text) && NonVerbal.Replace(text, "").Trim().Length == 0 ||
            !string.IsNullOrEmpty(_normalizeMusic) && text.Trim('♪', ' ').Length == 0 && text.Length > 0)
        {
            return _normalizeMusic!;
        }

        // With Parentheses, "[laughs]" becomes "(laughs)"; with SquareBrackets it becomes
        // "[laughs]"; with Remove, each span is deleted and the rest is trimmed. A null option
        // leaves the text unchanged.
        text = _normalizeNonVerbal switch
        {
            NormalizeNonVerbal.Remove => NonVerbal.Replace(text, "").Trim(),
            NormalizeNonVerbal.Parentheses => NonVerbal.Replace(text, m => $"({m.Groups[1].Value})"),
            NormalizeNonVerbal.SquareBrackets => NonVerbal.Replace(text, m => $"[{m.Groups[1].Value}]"),
            _ => text,
        };
        // Profanity filtering runs before the spelling change, so the word list is matched against
        // the runner's spelling.
        text = _profanityFilter.Apply(text);
        return UseBritishSpelling ? BritishSpellingConverter.ConvertToBritishSpelling(text) : text;
    }

    private void UpdateProgress(int progress) => UpdateClientProgress(progress);

    private void UpdateDuration(float duration) => _duration = duration;

    /// <summary>
    /// Download progress goes only to the project's file-updates channel, not to the operation's
    /// own progress.
    /// </summary>
    private void UpdateDownloadProgress(int progress)
    {
        _longRunningOperationsNotificator.ReportOperationProgress("download_progress", progress, _operationId, $"file-updates-{_projectDto.Id}");
    }

    /// <summary>
    /// The runner starts its final pass over: what was sent is replaced by what comes now.
    /// </summary>
    private void ResetForFinalPass()
    {
        // Captions added during the earlier pass are dropped with the old document. `_identities`
        // and `_speakerIds` are kept, so ids already given to labels stay the same.
        _ttml = new TtmlWrapper(_initialTtml);
        _speakers.Clear();
        _previousSpeaker = null;
        _cachedResult = null;
        _paragraphUpdate = 0;
        _firstResult = true;
        _replacePrevious = true;
        // A new formatter also builds a new feeder, so no words from the earlier pass carry over.
        _ttsResultFormatter = NewResultFormatter();
    }

    /// <summary>
    /// The runner matched speaker labels to enrolled profiles; labels not given an id yet take the
    /// profile's.
    /// </summary>
    private void OnSpeakerIdentities(string identities)
    {
        // Expects a JSON array. Nothing happens on a null result or when not diarizing.
        var list = JsonConvert.DeserializeObject<List<SpeakerIdentityDto>>(identities);
        if (list == null || !_diarize)
        {
            return;
        }

        // Entries without a label are skipped.
        foreach (var identity in list.Where(i => !string.IsNullOrEmpty(i.Label)))
        {
            _identities[identity.Label!] = identity;
        }

        // Once any speaker has been assigned, the map is left as it is, so captions already sent
        // keep their speaker ids.
        if (_speakers.Count == 0)
        {
            _speakerIds = new SpeakerIdMap(_claimedSpeakerIds, _ttml.ProfileAgents(), _identities);
        }
    }
}
