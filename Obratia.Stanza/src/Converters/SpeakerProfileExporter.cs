/*
 * Export first resolves the offset, which stays 0 unless the request asks for it and the project
 * has a timecode offset. It then narrows the chosen speakers to those present in the TTML and
 * builds their segments with that offset. The enrolment itself runs through SpeechRunner, which
 * gets one anonymous request object and returns the profile file path.
 */
using Microsoft.Extensions.Logging;
using Obratia.Stanza.Converters.Workflow;
using Obratia.Stanza.JobRunners;
using Obratia.Stanza.SignalR.Dto;
using Obratia.Stanza.Ttml;

namespace Obratia.Stanza.Converters;

/// <summary>
/// Exports speaker profiles for the chosen speakers of a program: their single-speaker captions, optionally
/// shifted by the project's timecode offset, are enrolled as segments of the program's media, and the
/// resulting profiles are added to the given base profiles or to a new file.
/// </summary>
public class SpeakerProfileExporter
{
    private readonly ILogger _logger;
    private readonly DibProperties _dibProperties;

    public SpeakerProfileExporter(ILogger logger, DibProperties dibProperties)
    {
        _logger = logger;
        _dibProperties = dibProperties;
    }

    public async Task<string> Export(
        ProjectFullDto project,
        Guid programId,
        string programName,
        TtmlWrapper ttml,
        string videoPath,
        SpeakerExportRequest request,
        bool useGpu,
        CancellationToken token)
    {
        var offset = 0.0;
        if (request.IsOffsetted) {
            var (timecode, _) = await _dibProperties.GetProjectTimeCodeOffset(project);
            // A null timecode leaves the offset at 0.
            offset = timecode?.TotalSeconds() ?? 0;
        }

        var speakers = SpeakerProfileExport.Speakers(ttml, request.Speakers);
        // Fails before any enrolment starts when no chosen speaker appears in this program.
        if (speakers.Count == 0) {
            throw new ArgumentException("None of the chosen speakers is in this program.");
        }

        var segments = SpeakerProfileExport.Segments(ttml, speakers.Select(s => s.Key), offset);
        _logger.LogInformation("speaker export: {speakers} speaker(s) from {program}, {segments} single-speaker caption(s), offset {offset:0.###}s, into {base}",
            speakers.Count, programName, segments.Count, offset, request.BaseProfiles != null ? $"a file of {request.BaseProfiles.Speakers?.Count ?? 0} profile(s)" : "a new file");

        var runner = new SpeechRunner("Stt", _logger);
        // A missing track becomes -1, and a null or empty channel list becomes channel 0.
        // Enrolment progress is ignored.
        var path = await runner.EnrolSpeakers(new
            {
                videoFile = videoPath,
                track = request.Track ?? -1,
                selectedChannels = request.SelectedChannels is { Length: > 0 } ? request.SelectedChannels : new[] { 0 },
                useGpu,
                segments,
                speakers,
                baseProfiles = request.BaseProfiles,
                source = $"{project.Name} / {programName}",
                sourceId = programId.ToString(),
            }, _ => { }, token);
        // A null path from the runner becomes an InvalidOperationException, so callers always
        // receive either a path or an exception.
        return path ?? throw new InvalidOperationException("The speaker enrolment returned no profiles.");
    }
}
