using System.Collections.Generic;

namespace ElvaRio.Common
{
    /// <summary>A Dictionary whose indexer gives the default value for a missing key instead of throwing.</summary>
    public class DictionaryFx<TKey, TValue> : Dictionary<TKey, TValue>
    {
        public new TValue this[TKey key]
        {
            get
            {
                TValue value;
                return TryGetValue(key, out value) ? value : default(TValue);
            }
            set { base[key] = value; }
        }
    }
}
