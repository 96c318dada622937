/*
 * Lists, adds, removes by Guid and edits export locations, each change returning a Result.
 */
namespace Obratia.Stanza.Settings.Managers;

public interface IExportLocationsSettingsManager
{
    IEnumerable<ExportLocation> GetExportLocations();
    Result AddExportLocation(ExportLocation exportLocation);

    Result RemoveExportLocation(Guid exportLocationId);

    Result EditExportLocation(ExportLocation exportLocation);

    /// <summary>
    /// Takes the default location's path, update interval and file name as separate values rather
    /// than as an ExportLocation.
    /// </summary>
    Result AddOrUpdateDefaultExportLocation(string path, int updateInterval, string defaultFilename);
}
