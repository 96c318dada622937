/*
 * Declares TTML wrapper rental and update by program id, with every member marked Obsolete with
 * error set to true, so any call fails to compile.
 */
using Obratia.Stanza.Persistence;

namespace Obratia.Stanza.TtmlWrapperProvisioning;

public interface ITtmlWrapperProvider
{
    [Obsolete("removing TTML wrapper rental", true)]
    TtmlWrapperAccessor RentTtmlWrapper(Guid programId, string ttml);
    [Obsolete("removing TTML wrapper rental", true)]
    Task<TtmlWrapperAccessor> RentTtmlWrapperAsync(Guid programId, string ttml);

    [Obsolete("removing TTML wrapper rental", true)]
    void UpdateTtmlWrapper(Guid programId, string ttml);
}
