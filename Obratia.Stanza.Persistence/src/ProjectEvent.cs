/*
 * Stores a project event as JSON text plus the simple type names of its payload and origin, and
 * rebuilds the typed objects on first read through a fixed name-to-type map.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obratia.Stanza.Persistence;

public class ProjectEvent
{
    /// <summary>
    /// Keys are Type.Name values, as stored by the constructor; reading Payload or Origin throws
    /// KeyNotFoundException for a stored name that is absent here.
    /// </summary>
    private static readonly IReadOnlyDictionary<string, Type> TypeMap = new Dictionary<string, Type>
    {
        {nameof(EmptyOrigin), typeof(EmptyOrigin)},
        {nameof(UserOrigin), typeof(UserOrigin)},
        {nameof(ProjectStatusChanged), typeof(ProjectStatusChanged)},
        {nameof(ProjectAssigneeChanged), typeof(ProjectAssigneeChanged)},
        {nameof(ProjectDueChanged), typeof(ProjectDueChanged)},
    };

    /// <summary>
    /// Enums are written and read as their names.
    /// </summary>
    private static readonly JsonSerializerOptions JsonSerializerOptions = new JsonSerializerOptions
    {
        Converters = {new JsonStringEnumConverter()}
    };

    private ProjectEventPayload? _payload;
    private Origin? _origin;

    public int Id { get; set; }
    public DateTime Timestamp { get; set; }
    public Project Project { get; set; }
    /// <summary>
    /// Deserialized once and cached, so later changes to PayloadSerialized are not reflected in
    /// this instance.
    /// </summary>
    [NotMapped]
    public ProjectEventPayload Payload => _payload ??= (ProjectEventPayload)JsonSerializer.Deserialize(PayloadSerialized, TypeMap[PayloadType], JsonSerializerOptions);
    public string PayloadSerialized { get; set; }
    public string PayloadType { get; set; }
    [NotMapped]
    public Origin Origin => _origin ??= (Origin)JsonSerializer.Deserialize(OriginSerialized, TypeMap[OriginType], JsonSerializerOptions);
    public string OriginSerialized { get; set; }
    public string OriginType { get; set; }

    private ProjectEvent()
    {
    }
    public ProjectEvent(Origin origin, ProjectEventPayload payload)
    {
        Timestamp = DateTime.UtcNow;
        OriginType = origin.GetType().Name;
        // Serializing with the runtime type writes the derived class's properties, which
        // serializing as the base type would leave out.
        OriginSerialized = JsonSerializer.Serialize(origin, origin.GetType(), JsonSerializerOptions);
        PayloadType = payload.GetType().Name;
        PayloadSerialized = JsonSerializer.Serialize(payload, payload.GetType(), JsonSerializerOptions);
    }
}
