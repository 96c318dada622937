/*
 * A captioning project with timing, assignee, status, video settings, programs and an event log;
 * the parameterless constructor fills in defaults, so a new instance can be saved without further
 * setup.
 */
namespace Obratia.Stanza.Persistence;

public class Project
{
    public Project()
    {
        Id = Guid.NewGuid();
        Created = DateTime.UtcNow;
        // Updated starts as exactly the same UTC instant as Created.
        Updated = Created;
        // The object initializer runs after the CaptionsConfiguration constructor, so only these
        // three values change; MinDuration, MaxDuration and MaxCPS keep that constructor's
        // defaults of 0.6, 10 and 25.
        Configuration = new CaptionsConfiguration()
        {
            Mode = CaptioningMode.CEA_608,
            MaxLineCount = 4,
            MaxLineLength = 32
        };
        DueDateTime = DateTime.MinValue;
        Events = new List<ProjectEvent>();
        Programs = new List<Program>();
    }

    public Project(string name, ProjectStatus initialProjectStatus) : this()
    {
        Name = name;
        Status = initialProjectStatus;
    }

    public Guid Id { get; set; }
    public string? Name { get; set; }
    public DateTime Created { get; set; }
    public DateTime Updated { get; set; }
    public DateTime DueDateTime { get; set; }
    public ProjectStatus? Status { get; set; }
    public User? Assignee { get; set; }
    public CaptionsConfiguration? Configuration { get; set; }
    public ICollection<Program> Programs { get; set; }
    public string? VideoFile { get; set; }
    public bool VideoFileOpen { get; set; }
    public string? AvidMobId { get; set; }
    public string? SelectedTimecodeTrack { get; set; }

    public string? UserDefinedTimecode { get; set; }

    public ICollection<ProjectEvent> Events { get; set; }
}
