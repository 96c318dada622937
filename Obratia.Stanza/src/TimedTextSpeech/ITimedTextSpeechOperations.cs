/*
 * Handles text-to-speech accounts: logging in and out, checking login state, listing TtsProject
 * entries, and reading or saving the current project id.
 */
namespace Obratia.Stanza.TimedTextSpeech;

public interface ITimedTextSpeechOperations
{
    Task<IEnumerable<TtsProject>> GetTtsProjects(string accessKey = "", string secretKey = "", string hostName = "");

    /// <summary>
    /// Takes credentials and host name together, while TtsLogin takes only a username and password
    /// and returns a bool.
    /// </summary>
    Task<IEnumerable<TtsProject>> LoginAndGetTtsProjects(string username, string password, string hostName);
    string GetCurrentTtsProject();

    void SaveTtsProjectId(string projectId);

    bool IsUserLogged();

    Task<bool> TtsLogin(string username, string password);

    void TtsLogout();
}
