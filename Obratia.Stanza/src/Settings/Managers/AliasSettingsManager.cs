/*
 * Checks alias edits against the stored list and applies them through the settings writer. After
 * each applied change it sends the writer's timestamp and full alias list to worker nodes without
 * waiting. Every check calls GetAliases afresh, so it sees the current stored list. Each path
 * returns a Result: Failure or NotFound when a check fails, otherwise a payload of alias DTOs;
 * connection tests return a plain Success or Failure.
 */
using Obratia.Glimpse.Core;
using Obratia.Glimpse.Locations.Aliases;
using Obratia.Glimpse.SignalR;
using Obratia.Stanza.AppSettings;
using Obratia.Stanza.Appsettings.Dto;
using Obratia.Stanza.ManagerModel;

namespace Obratia.Stanza.Settings.Managers;

/// <summary>
/// Edits the location aliases and sends the changed list to the worker nodes.
/// </summary>
public class AliasSettingsManager(IStanzaSettingsWriter settingsWriter, ILocationAliasesBroadcaster broadcaster) : IAliasSettingsManager
{
    public IEnumerable<AliasDto> GetAliases() => settingsWriter.GetAliases().Select(AliasDto.FromAlias);

    public Result AddAlias(Alias alias)
    {
        // Blank or whitespace names are rejected, as is an exact, case-sensitive name match, so
        // "Media" and "media" can both exist.
        if (string.IsNullOrWhiteSpace(alias.Name) || settingsWriter.GetAliases().Any(existing => existing.Name == alias.Name))
        {
            return new Failure("An alias needs a name no other alias has.");
        }

        return Changed(() => settingsWriter.AddAlias(alias));
    }

    public Result RemoveLocationAlias(Guid aliasId)
    {
        if (settingsWriter.GetAliases().All(alias => alias.Id != aliasId))
        {
            return new NotFound<Alias>(aliasId.ToString());
        }

        return Changed(() => settingsWriter.RemoveAlias(aliasId));
    }

    public Result EditAliasPartially(AliasDto alias)
    {
        if (settingsWriter.GetAliases().All(existing => existing.Id != alias.Id))
        {
            return new NotFound<Alias>(alias.Id.ToString());
        }

        return Changed(() => settingsWriter.EditAliasPartially(alias));
    }

    public Result EditAliasFully(Alias alias)
    {
        if (settingsWriter.GetAliases().All(existing => existing.Id != alias.Id))
        {
            return new NotFound<Alias>(alias.Id.ToString());
        }

        return Changed(() => settingsWriter.EditAliasFully(alias));
    }

    /// <summary>
    /// Tests the stored alias with the DTO's edits applied.
    /// </summary>
    public Result TestAliasDtoConnection(AliasDto aliasDto, int timeoutSeconds)
    {
        var alias = settingsWriter.GetAliases().FirstOrDefault(existing => existing.Id == aliasDto.Id);
        if (alias == null)
        {
            return new NotFound<Alias>(aliasDto.Id.ToString());
        }

        // The DTO's edits are applied to the alias returned by GetAliases, and that alias is
        // tested, not the DTO on its own.
        aliasDto.ApplyTo(alias);
        return TestAliasConnection(alias, timeoutSeconds);
    }

    public Result TestAliasConnection(Alias alias, int timeoutSeconds)
    {
        // Blocks until the Glimpse test finishes. A Glimpse Failure keeps its reason; any other
        // outcome becomes Success.
        var result = Obratia.Glimpse.SignalR.FileBrowserHub.TestAliasConnection(alias, timeoutSeconds).Result;
        return result is Obratia.Glimpse.Core.Failure failure
            ? new Failure(failure.Reason)
            : new Success();
    }

    private Result Changed(Func<Alias[]> change)
    {
        // The payload is the array the change returns. The timestamp and wrapped list for the
        // broadcast are read only after the change has run.
        var aliases = change();
        _ = broadcaster.BroadcastUpdatedLocationAliases(settingsWriter.GetLocationAliasesTimestamp(), settingsWriter.GetAliasesWrapped());
        return new SuccessWithPayload<IEnumerable<AliasDto>>(aliases.Select(AliasDto.FromAlias).ToArray());
    }
}
