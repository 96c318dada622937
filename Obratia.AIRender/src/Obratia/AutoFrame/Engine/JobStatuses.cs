/*
 * Job lifecycle states, serialized to and from JSON as names.
 */
using System.Text.Json.Serialization;

namespace Obratia.AutoFrame.Engine;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum JobStatuses
{
    Starting,
    Running,
    Completed,
    Failed,
    Cancelled
}
