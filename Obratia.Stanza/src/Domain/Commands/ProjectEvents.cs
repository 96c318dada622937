/*
 * Changes a project's workflow status or its assignee. Each handler first checks the
 * ModifyProjectSettings permission, then loads the project through LoadProject and validates the
 * requested target. When nothing would change, it returns Success without writing. Otherwise it
 * appends a ProjectEvent holding before-and-after snapshots and attributed to the current origin,
 * then sets the new value and calls Save. Save stamps Updated, saves with retry and pushes the
 * full project to the projects group of the hub.
 */
using Mediator;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Obratia.Stanza.Authentication;
using Obratia.Stanza.Persistence;
using Obratia.Stanza.SignalR;
using Obratia.Stanza.SignalR.Dto;

namespace Obratia.Stanza.Domain.Commands;

/// <summary>Moves a project to another workflow status, recording who did it in the project's history.</summary>
public class SetProjectStatus : ICommand<Result>
{
    public Guid ProjectId { get; set; }
    public Guid NewStatusId { get; set; }
}

/// <summary>Gives a project to a user (or to nobody, with no id), recording it in the project's history.</summary>
public class SetProjectAssignee : ICommand<Result>
{
    public Guid ProjectId { get; set; }
    public Guid? NewAssigneeId { get; set; }
}

public class ProjectEventHandlers : ICommandHandler<SetProjectStatus, Result>, ICommandHandler<SetProjectAssignee, Result>
{
    private readonly StanzaDbContext _dbContext;
    private readonly IUserAuthenticator _userAuthenticator;
    private readonly IOriginContext _originContext;
    private readonly IHubContext<ProjectHub, IUpdatesClient> _hubContext;

    public ProjectEventHandlers(StanzaDbContext dbContext, IUserAuthenticator userAuthenticator,
        IOriginContext originContext, IHubContext<ProjectHub, IUpdatesClient> hubContext)
    {
        _dbContext = dbContext;
        _userAuthenticator = userAuthenticator;
        _originContext = originContext;
        _hubContext = hubContext;
    }

    public async ValueTask<Result> Handle(SetProjectStatus command, CancellationToken cancellationToken)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.ModifyProjectSettings))
        {
            return new NotAuthorized();
        }

        var project = await LoadProject(command.ProjectId, cancellationToken);
        if (project == null)
        {
            return new NotFound<Project>(command.ProjectId.ToString());
        }

        // An unknown status id is treated as a fault in the command itself, so it returns
        // InvalidCommand; NotFound is used only for the project.
        var status = await _dbContext.ProjectStatuses.FirstOrDefaultAsync(s => s.Id == command.NewStatusId, cancellationToken);
        if (status == null)
        {
            return new InvalidCommand($"There is no project status {command.NewStatusId}.");
        }

        // Setting the current status again does nothing: no event is recorded and no client is
        // notified. A project with no status yet (null) always goes on to the change.
        if (project.Status?.Id == status.Id)
        {
            return new Success();
        }

        // The event is built before project.Status is overwritten, so the old snapshot holds the
        // previous status. A project's first status is recorded with a null old side.
        project.Events.Add(new ProjectEvent(_originContext.CurrentOrigin, new ProjectStatusChanged(
            project.Status == null ? null : ProjectStatusSnapshot.FromProjectStatus(project.Status),
            ProjectStatusSnapshot.FromProjectStatus(status))));
        project.Status = status;
        return await Save(project);
    }

    public async ValueTask<Result> Handle(SetProjectAssignee command, CancellationToken cancellationToken)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.ModifyProjectSettings))
        {
            return new NotAuthorized();
        }

        var project = await LoadProject(command.ProjectId, cancellationToken);
        if (project == null)
        {
            return new NotFound<Project>(command.ProjectId.ToString());
        }

        // A null NewAssigneeId means unassigning. Only a non-null id is looked up, and that user
        // must exist.
        User? assignee = null;
        if (command.NewAssigneeId != null)
        {
            assignee = await _dbContext.Users.FirstOrDefaultAsync(u => u.Id == command.NewAssigneeId, cancellationToken);
            if (assignee == null)
            {
                return new InvalidCommand($"There is no user {command.NewAssigneeId}.");
            }
        }

        // The ids are compared with null propagation. Unassigned to unassigned (null == null)
        // therefore counts as unchanged and returns Success without an event.
        if (project.Assignee?.Id == assignee?.Id)
        {
            return new Success();
        }

        project.Events.Add(new ProjectEvent(_originContext.CurrentOrigin, new ProjectAssigneeChanged(
            project.Assignee == null ? null : UserSnapshot.FromUser(project.Assignee),
            assignee == null ? null : UserSnapshot.FromUser(assignee))));
        project.Assignee = assignee;
        return await Save(project);
    }

    /// <summary>
    /// Loads everything ProjectFullDto.FromProject reads, programs and their document paragraphs
    /// included, because Save sends the full project to clients. AsSplitQuery runs the collection
    /// includes as separate queries rather than one joined result.
    /// </summary>
    private Task<Project?> LoadProject(Guid projectId, CancellationToken cancellationToken) =>
        _dbContext.Projects
            .Include(p => p.Status)
            .Include(p => p.Assignee)
            .Include(p => p.Events)
            .Include(p => p.Programs).ThenInclude(p => p.Document.Paragraphs)
            .AsSplitQuery()
            .FirstOrDefaultAsync(p => p.Id == projectId, cancellationToken);

    private async Task<Result> Save(Project project)
    {
        // Updated is set in UTC before the save, so it is stored together with the changed field
        // and the new event.
        project.Updated = DateTime.UtcNow;
        await _dbContext.SaveChangesRetryAsync();
        // Clients are told only after the save has completed.
        await _hubContext.Clients.Group(ProjectHub.ProjectsGroup).NotifyProjectUpdated(ProjectFullDto.FromProject(project));
        return new Success();
    }
}
