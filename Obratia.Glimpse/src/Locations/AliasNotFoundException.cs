/*
 * Fixed-message exception raised when a path's alias name matches no configured alias.
 */
using System;


namespace Obratia.Glimpse.Locations;

public class AliasNotFoundException : Exception
{
    public AliasNotFoundException() : base("Alias not found")
    {
    }
}
