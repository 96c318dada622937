/*
 * Records who caused a project event; Empty is one shared instance for events without an origin.
 */
namespace Obratia.Stanza.Persistence;

public abstract class Origin
{
    public static readonly EmptyOrigin Empty = new EmptyOrigin();
}

public class EmptyOrigin : Origin
{
}

public class UserOrigin : Origin
{
    public UserSnapshot User { get; set; } = null!;
}
