/*
 * Provides two deep-copy routines that serialize an object and read it back, one with
 * System.Text.Json and one with DataContractSerializer. Both return default for null input.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace VeltaLio.GHGoo.Tools
{
    public static class DeepCopyHelper
    {
        public static T DeepCopyJson<T>(this T obj)
        {
            if (obj == null) return default;
            // Nulls are left out, enums travel as names and public fields are included. The same
            // options serve both directions, so the enum names read back.
            var options = new JsonSerializerOptions
            {
                DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                WriteIndented = false,
                Converters = { new JsonStringEnumConverter() },
                IncludeFields = true
            };
            return JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(obj, options), options);
        }

        public static T DeepCopyOfDataContract<T>(T obj)
        {
            if (obj == null) return default;
            using (var memoryStream = new MemoryStream())
            {
                var dataContractSerializer = new DataContractSerializer(typeof(T));
                dataContractSerializer.WriteObject(memoryStream, obj);
                // Writing leaves the stream at its end, so it is rewound before reading.
                memoryStream.Seek(0, SeekOrigin.Begin);
                return (T)dataContractSerializer.ReadObject(memoryStream);
            }
        }
    }
}
