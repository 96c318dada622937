/*
 * Returns a random uint from 0 up to 0xFFFFFFFE, since NextInt64 excludes its upper bound.
 */
using System;

namespace Obratia.Stanza.Ttml;

public static class RandomExt
{
    public static uint NextUint32(this Random random) =>
        (uint)random.NextInt64(0xFFFFFFFF);
}
