/*
 * Returns the available font names as a sequence of strings.
 */
namespace Obratia.Stanza.Settings.Managers;

public interface IFontSettingsManager
{
    IEnumerable<string> GetFonts();
}
