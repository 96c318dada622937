/*
 * Plain settings holder of three string values, without logic.
 */
namespace Obratia.Stanza.Converters.Models;

public class XdsSettings
{
    public string XdsRating { get; set; }
    public string XdsProgramName { get; set; }
    public string XdsProgramType { get; set; }
}
