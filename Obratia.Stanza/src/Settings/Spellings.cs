/*
 * Per-language lists of allowed and blocked entries. Both lists start empty when only a language
 * is given.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Obratia.Stanza.Settings
{
  public class Spellings
  {
    public string Language { get; set; }
    public List<string> Allow { get; set; }
    public List<string> Block { get; set; }

    public Spellings(string language)
    {
      Language = language;
      Allow = new List<string>();
      Block = new List<string>();
    }

    /// <summary>
    /// Used by Newtonsoft.Json when deserializing. The inputs are copied into new lists, so later
    /// edits do not reach the source collections. A null sequence throws.
    /// </summary>
    [JsonConstructor]
    public Spellings(string language, IEnumerable<string> allow, IEnumerable<string> block)
    {
      Language = language;
      Allow = new List<string>(allow);
      Block = new List<string>(block);
    }
  }
}
