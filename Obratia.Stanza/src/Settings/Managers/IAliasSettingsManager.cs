/*
 * Manages location aliases: listing them as AliasDto, adding them, removing them by Guid, editing
 * them partially through a DTO or fully through an Alias, and testing a connection with a timeout
 * in seconds.
 */
using Obratia.Glimpse.Locations.Aliases;
using Obratia.Stanza.Appsettings.Dto;

namespace Obratia.Stanza.Settings.Managers;

public interface IAliasSettingsManager
{
    IEnumerable<AliasDto> GetAliases();
    Result AddAlias(Alias alias);

    Result RemoveLocationAlias(Guid aliasId);

    Result EditAliasPartially(AliasDto alias);

    Result EditAliasFully(Alias alias);

    Result TestAliasDtoConnection(AliasDto aliasDto, int timeoutSeconds);

    Result TestAliasConnection(Alias alias, int timeoutSeconds);
}
