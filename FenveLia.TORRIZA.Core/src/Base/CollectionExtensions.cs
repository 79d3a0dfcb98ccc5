using System;
using System.Collections.Generic;

namespace FenveLia.TORRIZA.Core.Base
{
    /// <summary>
    /// Extension helpers the models and view models call on sequences and collections.
    /// </summary>
    public static class CollectionExtensions
    {
        /// <summary>
        /// Runs the action on each item in order.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
            {
                action(item);
            }
        }

        /// <summary>
        /// Runs the action on each item in order, with the item's position.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T, int> action)
        {
            var index = 0;
            foreach (var item in source)
            {
                action(item, index++);
            }
        }

        /// <summary>
        /// Adds the items at the end, in order.
        /// </summary>
        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                collection.Add(item);
            }
        }
    }
}
