using System.Collections.Generic;

namespace PrideZa.ConnectionApi.Client
{
    /// <summary>
    /// Several values under one key, e.g. a query parameter repeated for each item of a list.
    /// </summary>
    public class Multimap<TKey, TValue> : Dictionary<TKey, List<TValue>>
    {
        public void Add(TKey key, TValue value)
        {
            if (!TryGetValue(key, out var values))
            {
                this[key] = values = new List<TValue>();
            }
            values.Add(value);
        }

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

    /// <summary>
    /// The parts of one request: path, query and header parameters and the body.
    /// </summary>
    public class RequestOptions
    {
        public Dictionary<string, string> PathParameters { get; } = new Dictionary<string, string>();

        public Multimap<string, string> QueryParameters { get; } = new Multimap<string, string>();

        public Multimap<string, string> HeaderParameters { get; } = new Multimap<string, string>();

        /// <summary>The body, sent as JSON.</summary>
        public object Data { get; set; }

        /// <summary>"Class.Operation" of the call, for the caller's own use.</summary>
        public string Operation { get; set; }

        public int OperationIndex { get; set; }
    }
}
