/*
 * Plain settings holder: three string properties with no logic.
 */
namespace Obratia.Stanza.Converters.Models;
public class EmbedSettings
{
    public string C608Channel { get; set; }
    public string C708Service { get; set; }
    public string Language { get; set; }
}
