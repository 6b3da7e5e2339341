using System.Collections.Generic;

namespace SOLRALOR.Q7.DataLookup
{
    /// <summary>
    /// A set of data objects (by Equals/GetHashCode) that hands back the instance already stored
    /// </summary>
    public class FastHash<T>
    {
        /// <summary>
        /// Each item is stored as both key and value, so a lookup with an equal item hands back the
        /// stored instance.
        /// </summary>
        private Dictionary<T, T> items = new Dictionary<T, T>();

        /// <summary>
        /// Adds item unless an equal item is stored. Returns false and that item in existing if so
        /// (replaceExisting: store item in its place).
        /// </summary>
        public bool Add(T item, bool replaceExisting, out T existing)
        {
            if (items.TryGetValue(item, out existing))
            {
                if (replaceExisting)
                {
                    // The dictionary keeps the first key object; only the value, which lookups
                    // return, becomes item.
                    items[item] = item;
                }
                return false;
            }
            items.Add(item, item);
            return true;
        }
    }
}
