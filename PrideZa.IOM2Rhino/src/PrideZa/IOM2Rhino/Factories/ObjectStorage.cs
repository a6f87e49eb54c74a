/*
 * Caches one object per string key and builds it with a caller-supplied factory when the key is
 * new. Each entry keeps the comparer hash the object had when it was stored. A later lookup
 * rebuilds the object when that hash no longer matches.
 */
using System;
using System.Collections.Generic;

namespace PrideZa.IOM2Rhino.Factories
{
    /// <summary>
    /// Stores the objects by index
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ObjectStorage<T>
    {
        private readonly IEqualityComparer<T> _equalityComparer;

        private readonly Dictionary<string, (int, T)> _objects = new Dictionary<string, (int, T)>();

        public ObjectStorage(IEqualityComparer<T> comparer)
        {
            _equalityComparer = comparer;
        }
        public ObjectStorage() : this(EqualityComparer<T>.Default) { }

        public void Clear()
        {
            _objects.Clear();
        }

        public int Count()
        {
            return _objects is not null ? _objects.Count : 0;
        }

        public T GetOrCreate(string index, Func<T> factory)
        {
            if (_objects.TryGetValue(index, out (int hash, T value) tuple))
            {
                // A mismatch means the cached object changed after it was stored, so the factory's
                // result replaces it under the same key.
                if (tuple.hash == _equalityComparer.GetHashCode(tuple.value))
                {
                    return tuple.value;
                }
            }

            T v = factory();
            _objects[index] = (_equalityComparer.GetHashCode(v), v);
            return v;
        }
    }
}
