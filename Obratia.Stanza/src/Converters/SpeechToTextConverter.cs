/*
 * Transcribes one audio track of a media file with a remote service and replaces all of the
 * program's captions with the result. `Start` reads the project offset and the frame rate and
 * extracts the track to a temporary WAV. It then uses Speechmatics when a job and a URL are
 * configured, and the cloud speech service otherwise, feeding every returned fragment to a
 * `TtsResultFormatter` and deleting the WAV afterwards. The formatter calls back `AddParagraph`,
 * which collects paragraphs shifted by the offset. After transcription these paragraphs replace
 * every caption in the document and the program is sent out. `Dispose` deletes the source video
 * only when it is a temporary file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Microsoft.Extensions.Logging;
using Obratia.Stanza.Converters.TtsApiDtos;
using Obratia.Stanza.Converters.Workflow;
using Obratia.Stanza.LongRunningOperations;
using Obratia.Stanza.Settings;
using Obratia.Stanza.SignalR.Dto;
using Obratia.Stanza.TimedTextSpeech;
using Obratia.Stanza.Ttml;

namespace Obratia.Stanza.Converters;

/// <summary>
/// Transcribes the audio of a media file with a cloud service, the cloud speech service of the
/// TtsCredentials settings or Speechmatics, and makes the program's captions of the words it
/// returns.
/// </summary>
public class SpeechToTextConverter : IDisposable
{
    /// <summary>
    /// Both services are polled once per second.
    /// </summary>
    private static readonly TimeSpan PollInterval = TimeSpan.FromSeconds(1);
    /// <summary>
    /// Enums are read from their string names, and property names match regardless of case.
    /// </summary>
    private static readonly JsonSerializerOptions JsonOptions = new() { Converters = { new JsonStringEnumConverter() }, PropertyNameCaseInsensitive = true };

    private readonly ILogger<SpeechToTextConverter> _logger;
    private readonly DibProperties _dibProperties;
    private readonly ProjectFullDto _projectDto;
    private readonly Guid _operationId;
    private readonly ProgramDto _programDto;
    private readonly string _videoFile;
    private readonly bool _isTempFile;
    private readonly ILongRunningOperationsNotificator _longRunningOperationsNotificator;
    private readonly int _track;
    private readonly ICollection<int> _selectedChannels;
    private readonly bool _isOffsetted;
    private readonly TtsSettings _ttsSettings;
    private readonly string _sttProjectId;
    private readonly SpeechmaticsSettings? _speechmaticsSettings;
    private readonly SpeechmaticsJob? _speechmaticsJob;
    private readonly CancellationToken _cancellationToken;
    /// <summary>
    /// Filled by the formatter's callbacks during `Start` and written into the document at its end.
    /// </summary>
    private readonly List<PElementWrapper> _paragraphs = new();
    /// <summary>
    /// Project timecode offset in seconds, added to every caption time; it stays 0 unless
    /// `_isOffsetted`.
    /// </summary>
    private double _offset;

    public SpeechToTextConverter(ILogger<SpeechToTextConverter> logger, DibProperties dibProperties, ProjectFullDto projectDto,
        Guid operationId, ProgramDto programDto, string videoFile, bool isTempFile,
        ILongRunningOperationsNotificator longRunningOperationsNotificator, int trackNumber, ICollection<int> selectedChannels,
        bool isOffsetted, TtsSettings ttsSettings, string sttProjectId, SpeechmaticsSettings? speechmaticsSettings,
        SpeechmaticsJob? speechmaticsJob, CancellationToken cancellationToken)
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
        _selectedChannels = selectedChannels;
        _isOffsetted = isOffsetted;
        _ttsSettings = ttsSettings;
        // An empty project id falls back to the one in the TTS settings, or to an empty string.
        _sttProjectId = string.IsNullOrEmpty(sttProjectId) ? ttsSettings?.ProjectId ?? string.Empty : sttProjectId;
        _speechmaticsSettings = speechmaticsSettings;
        _speechmaticsJob = speechmaticsJob;
        _cancellationToken = cancellationToken;
    }

    public async Task Start()
    {
        if (_isOffsetted)
        {
            var (timecode, _) = await _dibProperties.GetProjectTimeCodeOffset(_projectDto);
            // A missing timecode gives an offset of 0.
            _offset = timecode?.TotalSeconds() ?? 0;
        }

        var frameRate = await _dibProperties.TryGetFramerate(_videoFile);
        var document = new TtmlWrapper(_programDto.Ttml);
        // The Speechmatics job's language wins over the document's, even when the cloud service
        // ends up being used.
        var language = _speechmaticsJob?.Language ?? document.Language;
        var configuration = _projectDto.Configuration;
        // Speaker change indicator and diarization come only from a Speechmatics job; without one,
        // the formatter gets "" and false.
        var formatter = new TtsResultFormatter(configuration?.MaxLineLength > 0 ? configuration.MaxLineLength : 32,
            configuration?.MaxLineCount > 0 ? configuration.MaxLineCount : 2, 1.0f, AddParagraph,
            _speechmaticsJob?.SpeakerChangeIndicator ?? "", _speechmaticsJob?.SpeakerDiarization ?? false, null, false,
            frameRate, false, null, language);

        var audio = await ExtractAudio();
        try
        {
            // Speechmatics needs both a job and a non-empty URL; a job without a URL goes to the
            // cloud service.
            var words = _speechmaticsJob != null && !string.IsNullOrEmpty(_speechmaticsSettings?.Url)
                ? await TranscribeWithSpeechmatics(audio)
                : await TranscribeWithCloudService(audio, language);
            foreach (var word in words)
            {
                formatter.AddWord(word);
            }

            formatter.Drain();
        }
        finally
        {
            // The WAV is deleted whether transcription succeeds or throws.
            File.Delete(audio);
        }

        // Reached only after a successful transcription, so a failure leaves the program's
        // captions untouched.
        await document.BatchRemoveParagraph(document.ParagraphWrappers.Select(p => p.Id).ToList());
        document.AddParagraphRange(_paragraphs);
        _programDto.Ttml = document.ToString();
        await _longRunningOperationsNotificator.UpdateProgram(_programDto);
        _logger.LogInformation("speech to text: {count} caption(s) for program {program}", _paragraphs.Count, _programDto.Name);
    }

    /// <summary>
    /// Each "\n" in the text becomes a `br` element, so "Hello\nworld" gives "Hello", `br`,
    /// "world". Lifted addition keeps a null begin or end null. A begin of 1.5 with an offset of
    /// 3600 gives 3601.5.
    /// </summary>
    private void AddParagraph(string paragraphText, float? begin, float? end, double confidence, IReadOnlyList<string> lineSpeakers)
    {
        var element = new XElement(TtmlNamespaces.Ttml + "p");
        var lines = paragraphText.Trim().Split('\n');
        for (var i = 0; i < lines.Length; i++)
        {
            if (i > 0)
            {
                element.Add(new XElement(TtmlNamespaces.Ttml + "br"));
            }

            element.Add(new XText(lines[i]));
        }

        _paragraphs.Add(new PElementWrapper(element)
        {
            Begin = begin + (float)_offset,
            End = end + (float)_offset,
            Region = "Bottom",
            TextAlign = "center",
            Confidence = confidence
        });
    }

    /// <summary>
    /// The audio track of the media as a WAV file in the temporary folder.
    /// </summary>
    private async Task<string> ExtractAudio()
    {
        // A temporary name with its extension changed to ".wav".
        var audio = Path.ChangeExtension(WflTools.GetTempName(), ".wav");
        var script = $@"
            var reader = new ContainerReader({WflTools.GetScriptPath(_videoFile)});
            var writer = new ContainerWriter({WflTools.GetScriptPath(audio)}, 'wav ');
            reader.tracks.audio[{Math.Max(0, _track)}]->writer;";
        // Extraction reports progress with the range 0 to 20 passed to `ShowProgress`.
        await WflTools.RunScriptAsync(script, x => ShowProgress(0, 20, x), _cancellationToken, 100, _isTempFile ? [_videoFile] : []);
        return audio;
    }

    private async Task<IEnumerable<Fragment>> TranscribeWithCloudService(string audio, string? language)
    {
        var host = _ttsSettings?.HostName ?? string.Empty;
        var accessKey = _ttsSettings?.LegacyAccessKey;
        var secretKey = _ttsSettings?.LegacySecretKey;
        // The legacy access and secret keys are both required before any request is made.
        if (string.IsNullOrEmpty(accessKey) || string.IsNullOrEmpty(secretKey))
        {
            throw new InvalidOperationException("Sign in to the cloud speech service first.");
        }

        var query = $"v1/jobs?project={Uri.EscapeDataString(_sttProjectId)}&language={Uri.EscapeDataString(language ?? string.Empty)}";
        JobInfo? job;
        using (var request = TtsApi.Request(HttpMethod.Post, host, query, accessKey, secretKey))
        {
            // The request owns the file stream through its content, so disposing the request also
            // closes the file.
            request.Content = new StreamContent(File.OpenRead(audio));
            request.Content.Headers.ContentType = new MediaTypeHeaderValue("audio/wav");
            using var response = await TtsApi.Client.SendAsync(request, _cancellationToken);
            response.EnsureSuccessStatusCode();
            job = await response.Content.ReadFromJsonAsync<JobInfo>(JsonOptions, _cancellationToken);
        }

        var progress = 20f;
        // Polls while the job is open. Any other state ends the loop, and so does a null job.
        while (job?.State == JobState.Opened)
        {
            await Task.Delay(PollInterval, _cancellationToken);
            ShowProgress(0, 100, progress = Math.Min(90f, progress + 5f) / 100f);
            using var request = TtsApi.Request(HttpMethod.Get, host, $"v1/jobs/{job.JobId}", accessKey, secretKey);
            using var response = await TtsApi.Client.SendAsync(request, _cancellationToken);
            response.EnsureSuccessStatusCode();
            job = await response.Content.ReadFromJsonAsync<JobInfo>(JsonOptions, _cancellationToken);
        }

        // Anything but Closed fails, including a missing job, which is reported as "no job".
        if (job?.State != JobState.Closed)
        {
            throw new Exception($"The cloud speech service failed the transcription: {job?.Error ?? "no job"}");
        }

        using (var request = TtsApi.Request(HttpMethod.Get, host, $"v1/jobs/{job.JobId}/results", accessKey, secretKey))
        {
            using var response = await TtsApi.Client.SendAsync(request, _cancellationToken);
            response.EnsureSuccessStatusCode();
            var results = await response.Content.ReadFromJsonAsync<Response>(JsonOptions, _cancellationToken);
            ShowProgress(0, 100, 0.95f);
            // Fragments from every result are flattened, and those with no variants are dropped; a
            // null response gives an empty list.
            return results?.Results?.SelectMany(r => r.Fragments ?? new List<Fragment>()).Where(f => f.Variants?.Count > 0).ToList()
                   ?? new List<Fragment>();
        }
    }

    /// <summary>
    /// A Speechmatics batch job (v2 API): the audio and the job's configuration are posted, the
    /// job is polled until it is done, and its json-v2 transcript gives the words.
    /// </summary>
    private async Task<IEnumerable<Fragment>> TranscribeWithSpeechmatics(string audio)
    {
        // The trailing "/" makes the relative "v2/jobs" append to the base path. Without it, `Uri`
        // would replace the base's last path segment.
        var baseUri = new Uri(_speechmaticsSettings!.Url!.TrimEnd('/') + "/");
        // A client of its own with a 10-minute timeout per request, disposed when the method ends.
        using var client = new HttpClient { Timeout = TimeSpan.FromMinutes(10) };
        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", _speechmaticsSettings.Token);

        var job = _speechmaticsJob!;
        // The language defaults to "en", diarization is sent as "speaker" or "none", and each
        // extra vocabulary word becomes an object with a "content" field.
        var config = new Dictionary<string, object>
        {
            ["type"] = "transcription",
            ["transcription_config"] = new Dictionary<string, object?>
            {
                ["language"] = job.Language ?? "en",
                ["operating_point"] = job.OperatingPoint,
                ["diarization"] = job.SpeakerDiarization ? "speaker" : "none",
                ["additional_vocab"] = job.AdditionalVocab.Select(v => new { content = v }).ToArray(),
            },
        };
        // Disposing the form also disposes the file content added to it, and with it the stream.
        using var form = new MultipartFormDataContent
        {
            { new StringContent(JsonSerializer.Serialize(config)), "config" },
        };
        var file = new StreamContent(File.OpenRead(audio));
        file.Headers.ContentType = new MediaTypeHeaderValue("audio/wav");
        form.Add(file, "data_file", Path.GetFileName(audio));

        using var created = await client.PostAsync(new Uri(baseUri, "v2/jobs"), form, _cancellationToken);
        created.EnsureSuccessStatusCode();
        // The job id is read from the creation response; a missing "id" throws.
        var id = (await created.Content.ReadFromJsonAsync<JsonElement>(cancellationToken: _cancellationToken)).GetProperty("id").GetString();

        var progress = 20f;
        // Only "done" ends the loop and only "rejected", "deleted" or "expired" throw. Any other
        // status keeps polling until cancellation.
        while (true)
        {
            var state = await client.GetFromJsonAsync<JsonElement>(new Uri(baseUri, $"v2/jobs/{id}"), _cancellationToken);
            var status = state.GetProperty("job").GetProperty("status").GetString();
            if (status == "done")
            {
                break;
            }

            if (status is "rejected" or "deleted" or "expired")
            {
                throw new Exception($"Speechmatics {status} the transcription job.");
            }

            await Task.Delay(PollInterval, _cancellationToken);
            // Progress starts at 20 and rises 5 points per poll, capped at 90, so after three
            // polls it is 35 percent.
            ShowProgress(0, 100, (progress = Math.Min(90f, progress + 5f)) / 100f);
        }

        var transcript = await client.GetFromJsonAsync<JsonElement>(new Uri(baseUri, $"v2/jobs/{id}/transcript?format=json-v2"), _cancellationToken);
        var fragments = new List<Fragment>();
        foreach (var result in transcript.GetProperty("results").EnumerateArray())
        {
            // Only the first alternative of each result is used.
            var alternative = result.GetProperty("alternatives")[0];
            fragments.Add(new Fragment
            {
                StartTime = result.GetProperty("start_time").GetSingle(),
                EndTime = result.GetProperty("end_time").GetSingle(),
                WordType = result.GetProperty("type").GetString() == "punctuation" ? WordType.Punctuation : WordType.Word,
                Variants = new List<Variant>
                {
                    new()
                    {
                        // A missing confidence counts as 1, and a missing speaker as null.
                        Fragment = alternative.GetProperty("content").GetString() ?? string.Empty,
                        Confidence = alternative.TryGetProperty("confidence", out var c) ? c.GetSingle() : 1f,
                        Speaker = alternative.TryGetProperty("speaker", out var s) ? s.GetString() : null,
                    },
                },
            });
        }

        return fragments;
    }

    private void ShowProgress(uint start, uint end, float current)
    {
        // The same value goes to both the project's channel and the operation.
        var progress = Progress.MapProgress(start, end, current);
        _longRunningOperationsNotificator.ReportOperationProgress("converting_speech", progress, _operationId, $"file-updates-{_projectDto.Id}");
        _longRunningOperationsNotificator.ReportOperationProgress(progress, _operationId);
    }

    public void Dispose()
    {
        // Only a temporary copy is deleted; a user's own file is left in place.
        if (_isTempFile && File.Exists(_videoFile))
        {
            File.Delete(_videoFile);
        }
    }
}
