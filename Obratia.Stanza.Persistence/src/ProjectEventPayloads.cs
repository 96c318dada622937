/*
 * Payload types for project events, each holding the old and new value of one changed field,
 * serialized to JSON by ProjectEvent.
 */
namespace Obratia.Stanza.Persistence;

public abstract class ProjectEventPayload
{
}

public class ProjectAssigneeChanged : ProjectEventPayload
{
    public UserSnapshot? OldAssignee { get; set; }
    public UserSnapshot? NewAssignee { get; set; }

    /// <summary>
    /// System.Text.Json can rebuild these payloads through their constructors because the parameter
    /// names match the property names.
    /// </summary>
    public ProjectAssigneeChanged(UserSnapshot? oldAssignee, UserSnapshot newAssignee)
    {
        OldAssignee = oldAssignee;
        NewAssignee = newAssignee;
    }
}

public class ProjectStatusChanged : ProjectEventPayload
{
    public ProjectStatusSnapshot? OldStatus { get; set; }
    public ProjectStatusSnapshot? NewStatus { get; set; }

    public ProjectStatusChanged(ProjectStatusSnapshot? oldStatus, ProjectStatusSnapshot newStatus)
    {
        OldStatus = oldStatus;
        NewStatus = newStatus;
    }
}

public class ProjectDueChanged : ProjectEventPayload
{
    /// <summary>
    /// These values live inside the JSON string, so the model's UTC DateTime converter never
    /// touches them.
    /// </summary>
    public DateTime OldDue { get; set; }
    public DateTime NewDue { get; set; }

    public ProjectDueChanged(DateTime oldDue, DateTime newDue)
    {
        OldDue = oldDue;
        NewDue = newDue;
    }
}
