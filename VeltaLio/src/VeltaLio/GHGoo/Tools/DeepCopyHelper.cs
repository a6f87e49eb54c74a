/*
 * Makes deep copies by serialising an object and reading it back, either as JSON with
 * System.Text.Json or as XML with DataContractSerializer. Both methods return default for null
 * input, and each copies only what its serializer writes.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace VeltaLio.GHGoo.Tools
{
    public static class DeepCopyHelper
    {
        public static T DeepCopyJson<T>(T obj)
        {
            if (obj is null)
                return default;

            // IncludeFields adds public fields, which System.Text.Json skips otherwise. Enums
            // round-trip as names. WhenWritingNull omits null members, so they come back at
            // whatever the type's constructor leaves.
            JsonSerializerOptions options = new()
            {
                DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                WriteIndented = false,
                Converters = { new JsonStringEnumConverter() },
                IncludeFields = true
            };
            var json = JsonSerializer.Serialize(obj, options);
            return JsonSerializer.Deserialize<T>(json, options);
        }
        public static T DeepCopyOfDataContract<T>(T obj)
        {
            if (obj is null)
                return default;

            using (MemoryStream ms = new MemoryStream())
            {
                // Serialises as the static type T, so a derived runtime type not known to the
                // contract can make WriteObject throw.
                DataContractSerializer dcs = new(typeof(T));
                dcs.WriteObject(ms, obj);
                // Rewinds to the start because WriteObject leaves the position at the end, where
                // ReadObject would find no data.
                ms.Seek(0, System.IO.SeekOrigin.Begin);
                return (T)dcs.ReadObject(ms);
            }
        }
    }
}
