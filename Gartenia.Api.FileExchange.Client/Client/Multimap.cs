using System.Collections.Generic;

namespace Gartenia.Api.FileExchange.Client.Client
{
    /// <summary>
    /// A dictionary whose keys may hold several values, as query parameters and headers do.
    /// </summary>
    public class Multimap<TKey, TValue> : Dictionary<TKey, IList<TValue>>
    {
        /// <summary>
        /// Adds the value to those the key already holds.
        /// </summary>
        public void Add(TKey key, TValue value)
        {
            if (!TryGetValue(key, out IList<TValue> values))
            {
                values = new List<TValue>();
                this[key] = values;
            }
            values.Add(value);
        }

        /// <summary>
        /// Adds every value of the other multimap.
        /// </summary>
        public void Add(Multimap<TKey, TValue> other)
        {
            foreach (var pair in other)
            {
                foreach (var value in pair.Value)
                {
                    Add(pair.Key, value);
                }
            }
        }
    }
}
