/*
 * A List whose Add returns the item it stored, so calls can be chained.
 */
using System.Collections.Generic;

namespace ElvaRio.Core.Collections
{
    public class CrudeList<T> : List<T>
    {
        public CrudeList()
        {
        }

        public T Add(T item)
        {
            base.Add(item);
            return item;
        }
    }
}
