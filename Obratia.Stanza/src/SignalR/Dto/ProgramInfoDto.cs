/*
 * Provides two forms of the same Id and Name projection. The expression tree can be composed into
 * a LINQ query, and the delegate works on objects in memory. The two lambdas are separate, so they
 * must be kept matching by hand.
 */
using System;
using System.Linq.Expressions;
using Obratia.Stanza.Persistence;

namespace Obratia.Stanza.SignalR.Dto;

public class ProgramInfoDto
{
    public Guid Id { get; set; }

    public string Name { get; set; }

    public static Expression<Func<Program, ProgramInfoDto>> FromProgramExpr { get; } = program => new ProgramInfoDto
    {
        Id = program.Id,
        Name = program.Name,
    };
    
    public static Func<Program, ProgramInfoDto> FromProgram { get; } = program => new ProgramInfoDto
    {
        Id = program.Id,
        Name = program.Name,
    };
}
