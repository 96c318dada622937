using Obratia.Stanza.AppSettings;

namespace Obratia.Stanza.Settings.Managers;

/// <summary>
/// The font names listed in the settings file's "Fonts" section.
/// </summary>
public class FontSettingsManager(IStanzaSettingsWriter settingsWriter) : IFontSettingsManager
{
    public IEnumerable<string> GetFonts() => settingsWriter.GetFonts();
}
