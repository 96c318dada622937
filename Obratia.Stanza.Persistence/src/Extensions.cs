/*
 * Serializes an element to one compact string, without indentation or duplicate namespace
 * declarations.
 */
using System.Xml.Linq;

namespace Obratia.Stanza.Persistence
{
    public static class Extensions
    {
        public static string ToXString(this XElement x) => 
            x.ToString(SaveOptions.DisableFormatting | SaveOptions.OmitDuplicateNamespaces);
    }
}
