using System.Collections.Generic;
using System.Linq;

namespace ZenneVan.Utilities
{
    public static class Util
    {
        /// <summary>
        /// Reads the rows once into a list; null gives an empty list.
        /// </summary>
        public static List<T> CreateData<T>(IEnumerable<T> Data)
        {
            return Data?.ToList() ?? new List<T>();
        }
    }
}
