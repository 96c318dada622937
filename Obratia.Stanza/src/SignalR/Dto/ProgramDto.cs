using System;
using System.Linq.Expressions;
using Obratia.Stanza.Persistence;

namespace Obratia.Stanza.SignalR.Dto;

/// <summary>
/// Represents a DTO for a program that can be transferred over the network
/// </summary>
public class ProgramDto
{
    /// <summary> Id of the program </summary>
    public Guid Id { get; set; }
        
    /// <summary> Name of the program </summary>
    public string Name { get; set; }
        
    /// <summary> Id of the project with which the program is associated </summary>
    public Guid ProjectId { get; set; }
        
    /// <summary> Ttml representation of the program </summary>
    public string Ttml { get; set; }
        
    /// <summary>
    /// Used when the caller supplies TTML that differs from the text stored on the program.
    /// </summary>
    public static ProgramDto FromProgramAndTtml(Program program, string ttml)
    {
        return new ProgramDto
        {
            Id = program.Id,
            Name = program.Name,
            ProjectId = program.ProjectId,
            Ttml = ttml
        };
    }

    /// <summary> Needed for serialization </summary>
    public ProgramDto()
    {
                
    }
        
    /// <summary>
    /// A plain delegate rather than an expression, so it runs in memory and cannot be translated
    /// into a database query.
    /// </summary>
    public static Func<Program, ProgramDto> FromProgram { get; } = program => new ProgramDto
    {
        Id = program.Id,
        Name = program.Name,
        ProjectId = program.ProjectId,
        Ttml = program.Ttml
    };
}
