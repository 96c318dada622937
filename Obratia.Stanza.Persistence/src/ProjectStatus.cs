/*
 * A project status with a newly generated Guid Id, a StepNumber and a Name.
 */
namespace Obratia.Stanza.Persistence;

public class ProjectStatus
{
    public ProjectStatus(int stepNumber, string name)
    {
        Id = Guid.NewGuid();
        StepNumber = stepNumber;
        Name = name;
    }

    public Guid Id { get; set; }
    public int StepNumber { get; set; }
    public string? Name { get; set; }
}
