// Replacement for the Artemis entity system: Bag, a list that can also be filled by index.
using System.Collections.Generic;

namespace Artemis.Utils
{
    public class Bag<T> : List<T>
    {
        public T Get(int index) => index < Count ? this[index] : default(T);

        internal void Set(int index, T item)
        {
            while (Count <= index) Add(default(T));
            this[index] = item;
        }
    }
}
