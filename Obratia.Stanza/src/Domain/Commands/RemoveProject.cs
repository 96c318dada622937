/*
 * Deletes a project when the caller holds the DeleteProjects permission. The handler loads the
 * project with its programs, paragraphs, status and assignee, and builds the full DTO before
 * removing anything. After the removal is saved, it drops each program's entry from the profanity
 * filter registry, tells the projects group, and ends the caller's session on the project. The
 * same DTO is returned as the payload.
 */
using Mediator;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Obratia.Stanza.Authentication;
using Obratia.Stanza.Persistence;
using Obratia.Stanza.Profanity;
using Obratia.Stanza.Sessions;
using Obratia.Stanza.SignalR;
using Obratia.Stanza.SignalR.Dto;

namespace Obratia.Stanza.Domain.Commands;

/// <summary>Deletes a project with its programs and ends the caller's session on it.</summary>
public class RemoveProject : ICommand<Result>
{
    public Guid ProjectId { get; set; }
    public string ConnectionId { get; set; }
    public string IpRemoteAddress { get; set; }
}

public class RemoveProjectHandler : ICommandHandler<RemoveProject, Result>
{
    private readonly StanzaDbContext _dbContext;
    private readonly IUserAuthenticator _userAuthenticator;
    private readonly ISessionManager _sessionManager;
    private readonly IHubContext<ProjectHub, IUpdatesClient> _hubContext;

    public RemoveProjectHandler(StanzaDbContext dbContext, IUserAuthenticator userAuthenticator,
        ISessionManager sessionManager, IHubContext<ProjectHub, IUpdatesClient> hubContext)
    {
        _dbContext = dbContext;
        _userAuthenticator = userAuthenticator;
        _sessionManager = sessionManager;
        _hubContext = hubContext;
    }

    public async ValueTask<Result> Handle(RemoveProject command, CancellationToken cancellationToken)
    {
        if (!_userAuthenticator.CanPerformAction(ActionType.DeleteProjects))
        {
            return new NotAuthorized();
        }

        // The includes cover what ProjectFullDto.FromProject reads, so the DTO can be built from
        // the loaded entity before it is removed.
        var project = await _dbContext.Projects
            .Include(p => p.Programs).ThenInclude(p => p.Document.Paragraphs)
            .Include(p => p.Status)
            .Include(p => p.Assignee)
            .AsSplitQuery()
            .FirstOrDefaultAsync(p => p.Id == command.ProjectId, cancellationToken);
        if (project == null)
        {
            return new NotFound<Project>(command.ProjectId.ToString());
        }

        // The answer describes the project as it was, programs included.
        var dto = ProjectFullDto.FromProject(project);
        _dbContext.Projects.Remove(project);
        await _dbContext.SaveChangesRetryAsync();

        // Registry entries are removed only after the delete has been saved, so a save that throws
        // leaves them in place.
        foreach (var program in project.Programs)
        {
            ProfanityFilterRegistry.Remove(program.Id);
        }

        await _hubContext.Clients.Group(ProjectHub.ProjectsGroup).NotifyProjectRemoved(dto);
        // The session key is built from the caller's remote address, the connection id and the
        // project id in string form, and that session is removed.
        await _sessionManager.RemoveSessionAsync(Session.CalculateSessionKey(command.IpRemoteAddress, command.ConnectionId, command.ProjectId.ToString()));

        return new SuccessWithPayload<ProjectFullDto>(dto);
    }
}
