/*
 * Checks export location edits, applies them through the settings writer, then sends the writer's
 * timestamp and encrypted list to worker nodes without awaiting the send. The location named
 * Default matters only to AddOrUpdateDefaultExportLocation, which creates its folder and then adds
 * or updates that entry by name. Every change returns the full list, read again after the change.
 */
using Obratia.Stanza.AppSettings;
using Obratia.Stanza.AppSettings.ExportLocationsBroadcasting;

namespace Obratia.Stanza.Settings.Managers;

/// <summary>
/// Edits the export locations and sends the changed list (credentials encrypted) to the worker nodes.
/// </summary>
public class ExportLocationsSettingsManager(IStanzaSettingsWriter settingsWriter, IExportLocationsBroadcaster broadcaster) : IExportLocationsSettingsManager
{
    public const string DefaultLocationName = "Default";

    public IEnumerable<ExportLocation> GetExportLocations() => settingsWriter.GetExportLocations();

    public Result AddExportLocation(ExportLocation exportLocation)
    {
        // The checks run in order: a blank name or path gives InvalidCommand, then an exact name
        // match gives Failure.
        if (string.IsNullOrWhiteSpace(exportLocation.Name) || string.IsNullOrWhiteSpace(exportLocation.Path))
        {
            return new InvalidCommand("An export location needs a name and a path.");
        }

        if (settingsWriter.GetExportLocations().Any(location => location.Name == exportLocation.Name))
        {
            return new Failure("Export location with this name already exists");
        }

        return Changed(() => settingsWriter.AddExportLocation(exportLocation));
    }

    public Result RemoveExportLocation(Guid exportLocationId)
    {
        if (settingsWriter.GetExportLocations().All(location => location.Id != exportLocationId))
        {
            return new NotFound<ExportLocation>(exportLocationId.ToString());
        }

        return Changed(() => settingsWriter.RemoveExportLocation(exportLocationId));
    }

    public Result EditExportLocation(ExportLocation exportLocation)
    {
        if (settingsWriter.GetExportLocations().All(location => location.Id != exportLocation.Id))
        {
            return new NotFound<ExportLocation>(exportLocation.Id.ToString());
        }

        return Changed(() => settingsWriter.EditExportLocation(exportLocation));
    }

    public Result AddOrUpdateDefaultExportLocation(string path, int updateInterval, string defaultFilename)
    {
        // Creates the folder and any missing parents before anything is stored. An existing folder
        // is left as it is, and an invalid path throws before the settings change.
        Directory.CreateDirectory(path);
        // The entry is matched by name, so calling this twice adds it once and then edits it in
        // place.
        var existing = settingsWriter.GetExportLocations().FirstOrDefault(location => location.Name == DefaultLocationName);
        if (existing == null)
        {
            return Changed(() => settingsWriter.AddExportLocation(new ExportLocation(DefaultLocationName, path, updateInterval, defaultFilename)));
        }

        existing.Path = path;
        existing.UpdateInterval = updateInterval;
        existing.DefaultFilename = defaultFilename;
        return Changed(() => settingsWriter.EditExportLocation(existing));
    }

    private Result Changed(Func<ExportLocation[]> change)
    {
        // The array the change returns is ignored; the payload comes from a fresh
        // GetExportLocations.
        change();
        _ = broadcaster.BroadcastUpdatedExportLocations(settingsWriter.GetExportLocationsTimestamp(), settingsWriter.GetEncryptedExportLocations());
        return new SuccessWithPayload<IEnumerable<ExportLocation>>(settingsWriter.GetExportLocations());
    }
}
