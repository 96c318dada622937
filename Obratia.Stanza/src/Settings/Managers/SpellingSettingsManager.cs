using Obratia.Stanza.AppSettings;

namespace Obratia.Stanza.Settings.Managers;

/// <summary>
/// The words accepted for every project of a language, kept in the spelling settings file.
/// </summary>
public class SpellingSettingsManager(IStanzaSettingsWriter settingsWriter) : ISpellingSettingsManager
{
    public IEnumerable<string> GetGlobalSpellings(string language) => settingsWriter.GetGlobalSpellings(language);

    public Result AddGlobalSpelling(string language, string word)
    {
        if (string.IsNullOrWhiteSpace(language) || string.IsNullOrWhiteSpace(word))
        {
            return new InvalidCommand("A spelling needs a language and a word.");
        }

        return new SuccessWithPayload<Spellings[]>(settingsWriter.AddGlobalSpelling(language, word.Trim()));
    }
}
