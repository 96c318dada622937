/*
 * Copies a status's Id and Name at one moment, so event payloads keep those values even if the
 * status later changes.
 */
namespace Obratia.Stanza.Persistence;

public class ProjectStatusSnapshot
{
    public Guid ProjectStatusId { get; set; }
    public string? Name { get; set; }

    public static ProjectStatusSnapshot FromProjectStatus(ProjectStatus projectStatus)
    {
        return new ProjectStatusSnapshot
        {
            ProjectStatusId = projectStatus.Id,
            Name = projectStatus.Name
        };
    }
}
