/*
 * Plain settings holder: integer page and option plus a string.
 */
namespace Obratia.Stanza.Converters.Models;
public class TeletextSettings
{
    public int Page { get; set; }
    public string CharacterSet { get; set; }
    public int NationalOption { get; set; }
}
