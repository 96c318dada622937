/*
 * Reads and adds global spelling words, keyed by a language string.
 */
namespace Obratia.Stanza.Settings.Managers;

public interface ISpellingSettingsManager
{
    IEnumerable<string> GetGlobalSpellings(string language);

    Result AddGlobalSpelling(string language, string word);
}
