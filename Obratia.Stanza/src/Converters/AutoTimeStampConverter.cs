/*
 * Aligns the plain text of a program's TTML caption paragraphs to speech in a media file, then
 * writes the aligned begin/end times and a confidence value back into that TTML. Start optionally
 * loads a project timecode offset and frame rate, builds one text line per selected paragraph, and
 * runs a SpeechRunner over the video track with that text. Each recognizer result string is kept
 * in _results, and progress is reported against the duration the runner reports. After the final
 * result, Aligner.ProcessResults maps the results onto the lines and ProcessResults copies them
 * onto the selected paragraphs in document order. Dispose removes the video file only when it was
 * flagged as temporary.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Obratia.Stanza.AutoTimeStamp;
using Obratia.Stanza.Converters.Workflow;
using Obratia.Stanza.JobRunners;
using Obratia.Stanza.LongRunningOperations;
using Obratia.Stanza.SignalR.Dto;
using Obratia.Stanza.Ttml;

namespace Obratia.Stanza.Converters;

public class AutoTimeStampConverter : IDisposable
{
    private readonly ILongRunningOperationsNotificator _longRunningOperationsNotificator;
    private readonly ILogger<AutoTimeStampConverter> _logger;
    private readonly ProjectFullDto _projectDto;
    private readonly ProgramDto? _programDto;
    private readonly Guid _operationId;
    private readonly CancellationToken _cancellationToken;
    /// <summary>
    /// Set only in Start when _isOffsetted is true; while null, aligned times are not shifted.
    /// </summary>
    private TimeCode? _timecodeOffset;
    private readonly IEnumerable<ParagraphId>? _selectedCaptionIds;
    private SpeechRunner? _recognizer;
    /// <summary>
    /// Created in Start just before the recognizer runs; ProcessRecognizerResult appends every
    /// non-empty result to it.
    /// </summary>
    private List<string>? _results;
    
    private readonly string? _language;
    private readonly int _track;
    private readonly string _videoFile;
    private readonly bool _isTempFile;
    private readonly ICollection<int>? _selectedChannels;
    private float _duration;
    private readonly bool _isOffsetted;
    private readonly DibProperties _dibProperties;

    private double _frameRate = 29.97;

    public AutoTimeStampConverter(ILogger<AutoTimeStampConverter> logger, DibProperties dibProperties,
        ProjectFullDto projectDto, Guid operationId, ProgramDto? programDto, string videoFile,
        ILongRunningOperationsNotificator longRunningOperationsNotificator, int trackNumber,
        ICollection<int>? selectedChannels, IEnumerable<ParagraphId>? selectedCaptionIds, string? language, bool isOffsetted,
        bool isTempFile, CancellationToken cancellationToken)
    {
        _logger = logger;
        _projectDto = projectDto;
        _operationId = operationId;
        _programDto = programDto;
        _longRunningOperationsNotificator = longRunningOperationsNotificator;
        _cancellationToken = cancellationToken;
        _selectedCaptionIds = selectedCaptionIds;
        _language = language;
        _track = trackNumber;
        _videoFile = videoFile;
        _isTempFile = isTempFile;
        _selectedChannels = selectedChannels;
        _isOffsetted = isOffsetted;
        _dibProperties = dibProperties;
    }

    /// <summary>
    /// True only when the rate floors to 29 or 59 and the timecode marks drop frame, either by "DF"
    /// without "NDF" or by a semicolon; for example 29.97 with "01:00:00;00" gives true, and 25
    /// with the same string gives false.
    /// </summary>
    bool IsTimecodeDropFrame(double frameRate, string stringTimecode)
    {
        return ((Math.Floor(frameRate) == 29 || Math.Floor(frameRate) == 59) &&
                (stringTimecode.Contains("DF") && !stringTimecode.Contains("NDF") || stringTimecode.Contains(';')));
    }

    /// <summary>
    /// The three aligner arrays are indexed by line, in the same order TokenizeInput built the
    /// lines.
    /// </summary>
    private async Task ProcessResults(Token[] tokens, string[] lines, List<string> results)
    {
        (float?[] keepFirstBegin, float?[] keepFirstEnd, float?[] keepLastBegin) =
            Aligner.ProcessResults(tokens, lines, lines.Length, results);

        if (_programDto == null)
        {
            return;
        }

        var ttmlWrapper = new TtmlWrapper(_programDto.Ttml);
        var paragraphWrappers = ttmlWrapper.ParagraphWrappers.ToArray();
        // TokenizeInput built one line per selected paragraph, so the counts must match.
        if (paragraphWrappers.Count(p => _selectedCaptionIds == null || _selectedCaptionIds.Contains(p.Id)) != lines.Length)
        {
            throw new Exception($"ATS result count doesn't match");
        }

        // The offset is added to every aligned time, so an offset of one hour turns an aligned 2.5
        // into 3602.5.
        var seconds = _timecodeOffset != null ? (float)_timecodeOffset.TotalSeconds() : 0f;
        // q advances only on selected paragraphs, keeping it in step with the filtered lines and
        // the aligner arrays.
        int q = 0;
        foreach (var paragraphWrapper in paragraphWrappers)
        {
            if (_selectedCaptionIds == null || _selectedCaptionIds.Contains(paragraphWrapper.Id))
            {
                // A paragraph's timing changes only when both bounds were aligned; otherwise it
                // keeps its existing begin and end.
                if (keepFirstBegin[q] != null && keepFirstEnd[q] != null)
                {
                    paragraphWrapper.Begin = keepFirstBegin[q] + seconds;
                    paragraphWrapper.End = keepFirstEnd[q] + seconds;
                }

                if (keepLastBegin[q] != null)
                {
                    paragraphWrapper.Confidence = keepLastBegin[q].Value;
                }

                q++;
            }
        }

        _programDto.Ttml = ttmlWrapper.ToString();
        if (_projectDto != null)
        {
            _projectDto.Updated = DateTime.UtcNow;
        }

        await _longRunningOperationsNotificator.UpdateProgram(_programDto);
    }

    /// <summary>
    /// Returns the aligner tokens, the per-paragraph lines and the combined text that the
    /// recognizer receives as its expected text. It throws when the selection matches no paragraph.
    /// </summary>
    private (Token[], string[], string) TokenizeInput()
    {
        var ttmlWrapper = new TtmlWrapper(_programDto.Ttml);
        var paragraphWrappers = ttmlWrapper.ParagraphWrappers.ToArray();
        var lines = paragraphWrappers
            .Where(p => _selectedCaptionIds == null || _selectedCaptionIds.Contains(p.Id))
            .Select(p => TTMLFormatting.GetPlainText(p.XElement))
            .ToList();
        if (lines.Count == 0)
        {
            throw new Exception("Error processing text paragraphs");
        }

        var lineArray = lines.ToArray();
        (var tokens, var text) = Aligner.ProcessInput(lineArray);

        return (tokens, lineArray, text);
    }

    public void UpdateDuration(float duration)
    {
        _duration = duration;
    }

    /// <summary>
    /// Progress is 100 times the end of the last recognized word divided by _duration, so a last
    /// word ending at 30 s of 120 s gives 25. Results that are not JSON, or that lack a result
    /// field, are still stored but report no progress, and any exception while parsing or reporting
    /// is discarded.
    /// </summary>
    private void ProcessRecognizerResult(string result)
    {
        if (!string.IsNullOrEmpty(result))
        {
            _results.Add(result);
            try
            {
                dynamic rawResult = JsonConvert.DeserializeObject(result);
                if (rawResult?.result == null)
                {
                    return;
                }

                var end = (float)rawResult.result?.Last.end.Value;
                var progress = 100 * end / _duration;

                // The same value is sent twice: once on the "file-updates-" channel for this
                // project and once as plain operation progress.
                _longRunningOperationsNotificator.ReportOperationProgress("auto_time_stamp", progress,
                    _operationId, $"file-updates-{_projectDto.Id}");
                _longRunningOperationsNotificator.ReportOperationProgress(progress, _operationId);
            }
            catch (Exception)
            {
            }
        }
    }

    public async Task Start()
    {
        if (_isOffsetted)
        {
            (_timecodeOffset, _frameRate) =
                await _dibProperties.GetProjectTimeCodeOffset(_projectDto);
        }

        (var tokens, var lines, var text) = TokenizeInput();

        _recognizer = new SpeechRunner("Ats", null);

        _results = new List<string>();
        // Keeps only the part before the first '-' or '_', so "en-US" becomes "en" and "pt_BR"
        // becomes "pt"; null or empty is passed on unchanged.
        string? lang = string.IsNullOrEmpty(_language) ? _language : _language.Split(['-', '_'])[0];
        try
        {
            await _recognizer.Start(ProcessRecognizerResult, null, UpdateDuration, null, _videoFile, _track, _selectedChannels, text,
                _cancellationToken, lang);
            // The cancellation check after the final result stops alignment from being applied to
            // a cancelled operation.
            await _recognizer.GetFinalResult(_cancellationToken);
            _cancellationToken.ThrowIfCancellationRequested();
            await ProcessResults(tokens, lines, _results);
        }
        catch (OperationCanceledException)
        {
            throw; // Re-throw while preserving the stack trace
        }
        catch (Exception ex)
        {
            Console.Error.WriteLine(ex.StackTrace);
            throw;
        }
    }

    /// <summary>
    /// A failed delete is written to standard error and not rethrown.
    /// </summary>
    public void Dispose()
    {
        if (_isTempFile)
        {
            try
            {
                System.IO.File.Delete(_videoFile);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("unable to delete temp file '" + _videoFile);
            }
        }
    }
}
