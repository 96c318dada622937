/*
 * Reads projects for the project list and the project view. GetFilteredProjectsQuery turns
 * optional filters into combined Where clauses. Both GetProjectsCount and GetProjectsPaginated use
 * it, so the total and each page come from the same set. GetProjectsPaginated adds sorting by a
 * named column, then an offset and page size. GetProjects returns every project, and GetProject
 * loads a single project together with its programs, their paragraphs, its status and its
 * assignee. All of them project to DTOs in the database query except GetProject, which maps after
 * loading.
 */
using Obratia.Stanza.Persistence;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;
using Obratia.Stanza.SignalR.Dto;

namespace Obratia.Stanza.SignalR;

public partial class ProjectHub
{
    /*
     *
     *Projects
     *
    */
    public Task<List<ProjectInfoDto>> GetProjects()
    {
        // AsNoTracking fits here because the results are only read and never saved back.
        return _dbContext.Projects.AsNoTracking()
        .Include(p => p.Programs)
        .Select(ProjectInfoDto.FromProjectExpr)
        .ToListAsync();
    }
    /// <summary>
    /// With null filters the input query comes back unchanged. Each filter that is set adds a Where
    /// clause, and all of them must hold together.
    /// </summary>
    public static IQueryable<Project> GetFilteredProjectsQuery(IQueryable<Project> projects, ProjectFiltersDto? filters)
    {
        var projectsQuery = projects;

        if (!string.IsNullOrEmpty(filters?.Name))
        {
            // Both sides are upper-cased, so the match is a case-insensitive substring; for
            // example "news" matches "Evening News".
            projectsQuery = projectsQuery.Where(p => p.Name.ToUpper().Contains(filters.Name.ToUpper()));
        }

        if (filters?.OnlyUpcomingDeadline ?? false)
        {
            projectsQuery = projectsQuery.Where(p => p.DueDateTime >= DateTime.UtcNow);
        }
        if (filters?.OnlyWithDeadline ?? false)
        {
            // A DueDateTime equal to DateTime.UnixEpoch counts as having no deadline.
            projectsQuery = projectsQuery.Where(p => p.DueDateTime != DateTime.UnixEpoch);
        }

        if (filters?.LastTenMinutes ?? false)
        {
            // This keeps projects created less than ten minutes before the current UTC time.
            projectsQuery = projectsQuery.Where(p => p.Created.AddMinutes(10) > DateTime.UtcNow);
        }

        if (filters?.CreatedDateRange != null)
        {
            // Both ends of each date range are inclusive.
            projectsQuery = projectsQuery.Where(p => p.Created >= filters.CreatedDateRange.StartDate
                                                        && p.Created <= filters.CreatedDateRange.EndDate);
        }

        if (filters?.UpdatedDateRange != null)
        {
            projectsQuery = projectsQuery.Where(p => p.Updated >= filters.UpdatedDateRange.StartDate
                                                        && p.Updated <= filters.UpdatedDateRange.EndDate);
        }

        if (filters?.DeadlineDateRange != null)
        {
            projectsQuery = projectsQuery.Where(p => p.DueDateTime >= filters.DeadlineDateRange.StartDate
                                                        && p.DueDateTime <= filters.DeadlineDateRange.EndDate);
        }

        if (filters?.StatusesFilter?.Length > 0)
        {
            // Each filter value is compared to the status id as text, ignoring case, and a project
            // passes if any value matches.
            projectsQuery = projectsQuery.Where(p => filters.StatusesFilter.Any(f => f.ToUpper() == p.Status.Id.ToString().ToUpper()));
        }
        return projectsQuery;
    }
    public async Task<int> GetProjectsCount(ProjectFiltersDto? filters)
    {
        var projectsQuery = GetFilteredProjectsQuery(_dbContext.Projects, filters);
        var count = await projectsQuery.CountAsync();

        return count;
    }
    public async Task<List<ProjectInfoDto>> GetProjectsPaginated(string sortColumn, bool desc, int skip, string? paginationOption, ProjectFiltersDto? filters)
    {
        var projectsQuery = GetFilteredProjectsQuery(_dbContext.Projects, filters);

        // An unknown sortColumn falls back to ascending Id and ignores desc.
        var sortQuery = sortColumn switch
        {
            "name" when !desc => projectsQuery.OrderBy(p => p.Name.ToUpper()),
            "name" => projectsQuery.OrderByDescending(p => p.Name.ToUpper()),
            "created" when !desc => projectsQuery.OrderBy(p => p.Created),
            "created" => projectsQuery.OrderByDescending(p => p.Created),
            "updated" when !desc => projectsQuery.OrderBy(p => p.Updated),
            "updated" => projectsQuery.OrderByDescending(p => p.Updated),
            "dueDateTime" when !desc => projectsQuery.OrderBy(p => p.DueDateTime),
            "dueDateTime" => projectsQuery.OrderByDescending(p => p.DueDateTime),
            "status" when !desc => projectsQuery.OrderBy(p => p.Status.Name.ToUpper()),
            "status" => projectsQuery.OrderByDescending(p => p.Status.Name.ToUpper()),
            "assignee" when !desc => projectsQuery.OrderBy(p => p.Assignee.Name.ToUpper()),
            "assignee" => projectsQuery.OrderByDescending(p => p.Assignee.Name.ToUpper()),
            _ => projectsQuery.OrderBy(p => p.Id),
        };

        int pageSize = 20;
        // A null option parses "20". A non-numeric option makes TryParse set pageSize to 0, so
        // Take returns an empty page.
        int.TryParse((paginationOption != null) ? paginationOption : "20", out pageSize);

        // skip is a row offset, not a page number; the third page of 20 needs skip 40.
        return await sortQuery.Skip(skip).Take(pageSize).Select(ProjectInfoDto.FromProjectExpr).ToListAsync();
    }
    public async Task<ProjectFullDto> GetProject(Guid id)
    {
        // AsSplitQuery loads each included collection with its own SQL query, which avoids one
        // joined result that repeats project rows for every program and paragraph.
        var projectFromMSSQL = await _dbContext.Projects.AsQueryable()
        .AsNoTracking()
        .AsSplitQuery()
        .Include(p => p.Programs)
            .ThenInclude(program => program.Document.Paragraphs)
        .Include(s => s.Status)
        .Include(r => r.Assignee)
        .FirstOrDefaultAsync(sf => sf.Id == id);

        var projectResults = ProjectFullDto.FromProject.Invoke(projectFromMSSQL);

        return projectResults;
    }
}
