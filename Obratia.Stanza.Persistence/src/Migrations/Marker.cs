namespace Obratia.Stanza.Persistence.Migrations;

/// <summary>
/// Names the assembly that holds the schema migrations (the server passes it to EF Core as the
/// migrations assembly).
/// </summary>
public class Marker
{
}
