using Obratia.Glimpse.Locations.Aliases;

namespace Obratia.Stanza.Appsettings.Dto;

/// <summary>
/// A location alias as clients see and edit it: the fields every kind of alias has, without its
/// credentials. A partial edit changes the name, visibility and caching of the stored alias.
/// </summary>
public class AliasDto
{
    public Guid Id { get; set; }
    public string? Name { get; set; }
    public string? Path { get; set; }
    public AliasType Type { get; set; }
    public bool Hidden { get; set; }
    public bool BackgroundCaching { get; set; }
    public int CacheExpiration { get; set; }

    public static AliasDto FromAlias(Alias alias) => new()
    {
        Id = alias.Id,
        Name = alias.Name,
        Path = alias.Path,
        Type = alias.Type,
        Hidden = alias.Hidden,
        BackgroundCaching = alias.BackgroundCaching,
        CacheExpiration = alias.CacheExpiration
    };

    /// <summary>
    /// Applies the editable fields to a stored alias.
    /// </summary>
    public void ApplyTo(Alias alias)
    {
        alias.Name = Name;
        alias.Hidden = Hidden;
        alias.BackgroundCaching = BackgroundCaching;
        alias.CacheExpiration = CacheExpiration;
    }
}
