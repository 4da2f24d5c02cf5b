/*
 * Uses the same paired design as the Dictionary wrapper, but on a SortedList, so base enumeration
 * and indexing follow key order while List and GetPairByIndex keep insertion order. For example,
 * after adding keys 3 and then 1, the base lists key 1 first, but GetPairByIndex(0) returns key 3.
 */
using System;
using System.Collections.Generic;

namespace Util
{
    public class SortedList<TKey, TValue> : System.Collections.Generic.SortedList<TKey, TValue>
    {
        public List<UIPair<TKey, TValue>> List = new List<UIPair<TKey, TValue>>();

        public UIPair<TKey, TValue> GetPairByIndex(int i)
        {
            // An index out of range returns UIPair NULL rather than throwing.
            if (i < 0 || i >= List.Count)
                return UIPair<TKey, TValue>.NULL;

            return List[i];
        }

        public void Add(TKey key, TValue value)
        {
            UIPair<TKey, TValue> pair;
            pair.key = key;
            pair.value = value;

            List.Add(pair);
            base.Add(key, value);
        }

        public void Remove(TKey key)
        {
            for (int i = 0; i < List.Count; ++i)
            {
                if (!Equals(List[i].key, key))
                    continue;

                List.Remove(List[i]);
                break;
            }
            base.Remove(key);
        }

        public void Clear()
        {
            List.Clear();
            base.Clear();
        }
    }
}
