/*
 * Exposes the Origin value that applies to the current context.
 */
using Obratia.Stanza.Persistence;

namespace Obratia.Stanza.Domain;

public interface IOriginContext
{
    Origin CurrentOrigin { get; }
}
