/*
 * Adds a lazy DistinctBy that yields only the first element for each key, using the key type's
 * default equality. For example, keys 1, 1, 2 yield the first and third elements.
 */
using System;
using System.Collections.Generic;

namespace Talmetra.Mobile.OTHVAC.Extensions
{
    public static class IEnumerableExtensions
    {
        public static IEnumerable<T> DistinctBy<T, U>(this IEnumerable<T> source, Func<T, U> keySelector)
        {
            HashSet<U> knownKeys = new HashSet<U>();

            foreach (T element in source)
            {
                if (knownKeys.Add(keySelector(element)))
                    yield return element;
            }
        }
    }
}
