/*
 * Sets the TTS project id, access key and secret key, or logs out, each returning a Result.
 */
namespace Obratia.Stanza.Settings.Managers;

public interface ITtsSettingsManager
{
    Result UpdateTtsProjectId(string projectId);

    Result UpdateTtsAccessKey(string accessKey);

    Result UpdateTtsSecretKey(string secretKey);

    Result TtsLogout();
}
