using System;
using Obratia.Stanza.Persistence;

namespace Obratia.Stanza.SignalR.Dto.ProjectEvents;

/// <summary>
/// One entry of a project's history: when, what (the payload's type name and its values) and
/// who (the origin's type and values).
/// </summary>
public class ProjectEventDto
{
    public int Id { get; set; }

    public DateTime Timestamp { get; set; }

    public string Type { get; set; }

    public object Payload { get; set; }

    public string OriginType { get; set; }

    public object Origin { get; set; }

    public static ProjectEventDto FromProjectEvent(ProjectEvent projectEvent) => new ProjectEventDto
    {
        Id = projectEvent.Id,
        Timestamp = projectEvent.Timestamp,
        Type = projectEvent.PayloadType,
        Payload = projectEvent.Payload,
        OriginType = projectEvent.OriginType,
        Origin = projectEvent.Origin,
    };
}
