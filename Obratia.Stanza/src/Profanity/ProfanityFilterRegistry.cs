using System;
using System.Collections.Concurrent;

namespace Obratia.Stanza.Profanity
{
    /// <summary>
    /// The filter attached to each logical program. <see cref="Set"/> reports whether a program's
    /// registered filter changed.
    /// Process-local: the filters are held in memory only.
    /// </summary>
    public static class ProfanityFilterRegistry
    {
        private static readonly ConcurrentDictionary<Guid, ProfanityFilter> Filters = new();
    
        /// <summary>The program's filter, or null when it has none (never set, or the list was empty).</summary>
        public static ProfanityFilter For(Guid? programId)
            => programId.HasValue && Filters.TryGetValue(programId.Value, out var filter) ? filter : null;
    
        /// <returns>True when the filter registered for this program changed.</returns>
        public static bool Set(Guid programId, ProfanityFilter filter)
        {
            if (filter is null || filter.IsEmpty)
                return Filters.TryRemove(programId, out _);
    
            bool changed = true;
            // The update delegate may run more than once under contention. Each run sets changed
            // from its own previous value, and the one whose result is stored runs last.
            Filters.AddOrUpdate(programId, filter, (_, previous) =>
            {
                changed = previous.Fingerprint != filter.Fingerprint;
                return filter;
            });
    
            // A newly added program counts as changed. A replacement counts as changed only when
            // the fingerprint differs.
            return changed;
        }
    
        /// <summary>For when a program is discarded.</summary>
        public static void Remove(Guid programId) => Filters.TryRemove(programId, out _);
    }
}
