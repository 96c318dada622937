using Obratia.Stanza.AppSettings;

namespace Obratia.Stanza.Settings.Managers;

/// <summary>
/// The cloud speech service credentials in the "TtsCredentials" section; logging out clears them.
/// </summary>
public class TtsSettingsManager(IStanzaSettingsWriter settingsWriter) : ITtsSettingsManager
{
    public Result UpdateTtsProjectId(string projectId) => Updated(settingsWriter.UpdateTtsProjectId(projectId));

    public Result UpdateTtsAccessKey(string accessKey) => Updated(settingsWriter.UpdateTtsAccessKey(accessKey));

    public Result UpdateTtsSecretKey(string secretKey) => Updated(settingsWriter.UpdateTtsSecretKey(secretKey));

    public Result TtsLogout()
    {
        settingsWriter.UpdateTtsAccessKey(null);
        settingsWriter.UpdateTtsSecretKey(null);
        return Updated(settingsWriter.UpdateTtsProjectId(null));
    }

    /// <summary>
    /// The keys are not sent back to clients.
    /// </summary>
    private static Result Updated(TtsSettings settings) => new SuccessWithPayload<TtsSettings>(new TtsSettings
    {
        HostName = settings.HostName,
        ProjectId = settings.ProjectId
    });
}
