using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Obratia.Stanza.Persistence;

namespace Obratia.Stanza.SignalR.Dto;

/// <summary>
/// Represents a DTO for a project with basic information
/// </summary>
public class ProjectInfoDto
{
    public Guid Id { get; set; }
        
    /// <summary>
    /// Name of the project.
    /// </summary>
    public string Name { get; set; }
    
    /// <summary>
    /// Date the project was created.
    /// </summary>
    public DateTime Created { get; set; }
        
    /// <summary>
    /// Date the  project was last piece of data regarding the project or
    /// one of its program were updated.
    /// </summary>
    public DateTime Updated { get; set; }

    /// <summary>
    /// Datetime indicating the due date of the project.
    /// </summary>
    public DateTime DueDateTime { get; set; }

    /// <summary>
    /// the id of the selected status.
    /// </summary>
    public Guid? StatusId { get; set; }

    /// <summary>
    /// The user assigned to work on the project.
    /// </summary>
    public UserInfoDto Assignee { get; set; }

    /// <summary>
    /// The programs in the project.
    /// </summary>
    public List<ProgramInfoDto> Programs { get; set; }

    /// <summary>
    /// path to the last opened video file.
    /// </summary>
    public string VideoFile { get; set; }

    /// <summary>
    /// the timecode track selected in the project.
    /// </summary>
    public string SelectedTimecodeTrack { get; set; }

    /// <summary>
    /// the user defined timecode.
    /// </summary>
    public string UserDefinedTimecode { get; set; }

    /// <summary>
    /// Written as an expression so Entity Framework can turn it into one SQL projection. Ternaries
    /// replace ?. because expression trees do not allow that operator, and the user is built with
    /// new instead of UserInfoDto.FromUser so the query can be translated.
    /// </summary>
    public static Expression<Func<Project, ProjectInfoDto>> FromProjectExpr { get; } = project => new ProjectInfoDto()
    {
        Id = project.Id,
        Name = project.Name,
        Created = project.Created,
        Updated = project.Updated,
        DueDateTime = project.DueDateTime,
        StatusId = project.Status != null ? project.Status.Id : null,
        Assignee = project.Assignee != null ? new UserInfoDto(project.Assignee.Id, project.Assignee.Name, project.Assignee.UserRole.Name): null,
        Programs = project.Programs.AsQueryable().Select(ProgramInfoDto.FromProgramExpr).ToList(),
        VideoFile = project.VideoFile,
        SelectedTimecodeTrack = project.SelectedTimecodeTrack,
        UserDefinedTimecode = project.UserDefinedTimecode,
    };
    
    /// <summary>
    /// Compiled once, at type initialization, so in-memory mapping matches the query projection
    /// exactly.
    /// </summary>
    public static Func<Project, ProjectInfoDto> FromProject { get; } = FromProjectExpr.Compile();
}
