/*
 * A preloadable alias whose type is reported as WebDav.
 */
using Obratia.Glimpse.Core.Extensions;

namespace Obratia.Glimpse.Locations.Aliases
{
    public class WebDAVAlias : PreloadableAlias
    {
        public override AliasType Type => AliasType.WebDav;
    }
}
