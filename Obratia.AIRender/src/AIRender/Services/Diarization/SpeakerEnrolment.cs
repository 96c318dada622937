/*
 * Plain data shapes for a speaker enrolment exchange. A request carries a video file, optional
 * tuning values, caption segments and the speakers to enrol. A result holds profiles plus a list
 * of per-speaker reports. The classes hold no logic, and their only defaults come from
 * initializers.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace AIRender.Services.Diarization;

public sealed class SpeakerEnrolSegment
{
    public double start { get; set; }
    public double end { get; set; }
    public string text { get; set; }
    /// <summary>
    /// Defaults to empty rather than null, unlike text, so a segment with no speaker still carries
    /// a string.
    /// </summary>
    public string speaker { get; set; } = "";
}

public sealed class SpeakerEnrolSpeaker
{
    public string key { get; set; } = "";
    public string name { get; set; } = "";
    public string target { get; set; }
    public string id { get; set; }
    public string color { get; set; }
}

public sealed class SpeakerEnrolRequest
{
    public string videoFile { get; set; } = "";
    /// <summary>
    /// These nullable options stay null when not supplied, so an omitted option can be told apart
    /// from an explicit zero or false.
    /// </summary>
    public int? track { get; set; }
    public int[] selectedChannels { get; set; }
    public bool? useGpu { get; set; }
    public int? readTimeout { get; set; }
    public List<string> embedders { get; set; }
    public SpeakerProfileFile baseProfiles { get; set; }
    public string source { get; set; }
    public string sourceId { get; set; }
    public double? rejectBelow { get; set; }
    public double? crossMargin { get; set; }
    public double? warnBelowSeconds { get; set; }
    public bool? speechOnly { get; set; }
    public DiarizerConfiguration diarizerConfiguration { get; set; }
    /// <summary>
    /// Both lists start empty, so a request built without them can still be iterated, unless null
    /// is assigned explicitly.
    /// </summary>
    public List<SpeakerEnrolSegment> segments { get; set; } = new List<SpeakerEnrolSegment>();
    public List<SpeakerEnrolSpeaker> speakers { get; set; } = new List<SpeakerEnrolSpeaker>();
}

public sealed class SpeakerEnrolReport
{
    public string key { get; set; } = "";
    public string name { get; set; } = "";
    public string profileId { get; set; } = "";
    public string embedder { get; set; } = "";
    public int captions { get; set; }
    public int rejected { get; set; }
    public double speechSeconds { get; set; }
    /// <summary>
    /// Left null by default, unlike the other strings in this report.
    /// </summary>
    public string warning { get; set; }
}

public sealed class SpeakerEnrolResult
{
    public double audioSeconds { get; set; }
    public double elapsedSeconds { get; set; }
    public SpeakerProfileFile profiles { get; set; } = new SpeakerProfileFile();
    public List<SpeakerEnrolReport> report { get; set; } = new List<SpeakerEnrolReport>();
}
