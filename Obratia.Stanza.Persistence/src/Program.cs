/*
 * A named program within a project that owns one required TTML document and a History list of
 * UndoRedo entries.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Obratia.Stanza.Persistence;

public class Program
{
    public Program()
    {
        Id = Guid.NewGuid();
        History = new List<UndoRedo>();
    }

    public Program(string name, Guid projectId) : this()
    {
        Name = name;
        ProjectId = projectId;
    }

    public Guid Id { get; set; }
    public Guid ProjectId { get; set; }
    public string? Name { get; set; }

    [Required] public TtmlDocument Document { get; set; } = new TtmlDocument();

    /// <summary>
    /// Not stored; reading or assigning converts through Document, so only the document's own
    /// mapped data is persisted.
    /// </summary>
    [NotMapped]
    public string? Ttml
    {
        get => Document.ToTtml();
        set => Document.FromTtml(value);
    }

    public ICollection<UndoRedo> History { get; set; }
}
