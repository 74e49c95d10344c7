using System;
using System.Collections.Generic;

namespace Welvorio.Package.Core.BusinessRules.QueueProcessors.Implementation
{
    public static class BatchLinq
    {
        /// <summary>
        /// Splits a sequence into consecutive chunks of at most size items, using one pass over the
        /// source without buffering.
        /// </summary>
        public static IEnumerable<IEnumerable<T>> Batch<T>(this IEnumerable<T> source, int size)
        {
            if (size <= 0)
                throw new ArgumentOutOfRangeException("size", "Must be greater than zero.");

            using (IEnumerator<T> enumerator = source.GetEnumerator())
                while (enumerator.MoveNext())
                {
                    int i = 0;

                    // Batch is a local function closing over `i` and `enumerator` that
                    // executes the inner batch enumeration
                    IEnumerable<T> Batch()
                    {
                        // The inner batch reads from the shared enumerator, so each batch must be
                        // used before the next one is requested.
                        do
                            yield return enumerator.Current;
                        while (++i < size && enumerator.MoveNext());
                    }

                    yield return Batch();

                    // skip the items of a batch that was not fully enumerated
                    while (++i < size && enumerator.MoveNext()) ;
                }
        }
    }
}
