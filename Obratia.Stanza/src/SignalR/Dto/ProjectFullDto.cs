using System;
using System.Collections.Generic;
using System.Linq;
using Obratia.Stanza.Persistence;

namespace Obratia.Stanza.SignalR.Dto;

/// <summary>
/// Represents a DTO for a project with full information
/// </summary>
public class ProjectFullDto
{ 
     /// <summary>
    /// Id of the project
    /// </summary>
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
    /// Date the project was last piece of data regarding the project or
    /// one of its program were updated.
    /// </summary>
    public DateTime Updated { get; set; }

    /// <summary>
    /// Datetime indicating the due date of the project.
    /// </summary>
    public DateTime DueDateTime { get; set; } 
        
    public Guid? StatusId { get; set; } 

    /// <summary>
    /// The user who is assigned to work on the project
    /// </summary>
    public UserInfoDto Assignee { get; set; } 
        
    public CaptionsConfigurationDto Configuration { get; set; } 

    public List<ProgramDto> Programs { get; set; } 

    public string VideoFile { get; set; }
        
    public bool VideoFileOpen { get; set; }

    public string SelectedTimecodeTrack { get; set; }
        
    public string UserDefinedTimecode { get; set; }
        
    public string AvidMobId { get; set; }

    /// <summary> Needed for serialization </summary>
    public ProjectFullDto()
    {
                
    }
    
    /// <summary>
    /// Copies the program TTML too, so project.Programs must be loaded before this runs or it
    /// throws on null.
    /// </summary>
    public static Func<Project, ProjectFullDto> FromProject { get; } = project => new ProjectFullDto
    {
        Id = project.Id,
        Name = project.Name,
        Created = project.Created,
        Updated = project.Updated,
        DueDateTime = project.DueDateTime,
        StatusId = project.Status?.Id,
        Assignee = project.Assignee == null ? null : UserInfoDto.FromUser(project.Assignee),
        Configuration = CaptionsConfigurationDto.FromCaptionsConfiguration(project.Configuration),
        Programs = project.Programs.Select(ProgramDto.FromProgram).ToList(),
        VideoFile = project.VideoFile,
        VideoFileOpen = project.VideoFileOpen,
        SelectedTimecodeTrack = project.SelectedTimecodeTrack,
        UserDefinedTimecode = project.UserDefinedTimecode,
        AvidMobId = project.AvidMobId
    };
}
