using System;
using System.Collections.Generic;
using System.Linq;
using Xero.Api.Core;
using Xero.Api.Infrastructure.Exceptions;
using Xero.Api.Infrastructure.Interfaces;
using Xero.Api.Serialization;

/// <summary>
/// Static class with extention methods that work on enumerables
/// </summary>
public static class XeroBatchLinq
{
    /// <summary>
    /// Extension method that allows you to batch the result of this query.
    /// </summary>
    /// <typeparam name="T">The type of item that this extension should operate on</typeparam>
    /// <param name="enumerable"> The specified enumerable query that this extension should operate on.</param>
    /// <param name="size">The number of items to take per batch.</param>
    /// <returns>The specified enumerable query, batched</returns>
    public static IEnumerable<IEnumerable<T>> Batch<T>(this IEnumerable<T> enumerable, int size)
    {
        // Rejected up front because a size of zero or less could never end a batch.
        if (size <= 0)
        {
            throw new ArgumentOutOfRangeException("size", "size must be greater than 0");
        }

        using (var enumerator = enumerable.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                // Shared between the inner iterator and the skip loop below, so each knows how
                // many items of the batch were already read.
                var i = 0;

                // Each batch reads lazily from the one shared enumerator, so batches must be
                // consumed in order; a batch kept and read later yields the wrong items.
                IEnumerable<T> Next()
                {
                    do
                    {
                        yield return enumerator.Current;
                    }
                    while (++i < size && enumerator.MoveNext());
                }

                // With 7 items and size 3 this yields groups of 3, 3 and 1; an empty source yields
                // no groups.
                yield return Next();

                // Skip whatever the caller did not read from the current batch
                while (++i < size && enumerator.MoveNext())
                {
                }
            }
        }
    }
}
