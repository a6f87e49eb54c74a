/*
 * Wraps Newtonsoft JSON conversion so that each call first checks that a type carries
 * SerializableAttribute and throws InvalidOperationException if it does not. The serialize
 * overloads reject a null value with ArgumentNullException and check the value's runtime type.
 * Deserializing checks the requested type T.
 */
using System;
using Newtonsoft.Json;

namespace PrideZa.Diagnostics.Checks
{
    public class SafeJsonConvert
    {
        public static string SerializeObject(object value)
        {
            AssertIsSerializable(value);

            return JsonConvert.SerializeObject(value);
        }

        public static string SerializeObject(object value, JsonSerializerSettings settings)
        {
            AssertIsSerializable(value);

            return JsonConvert.SerializeObject(value, settings);
        }

        public static string SerializeObject(object value, Formatting formatting, JsonSerializerSettings settings)
        {
            AssertIsSerializable(value);

            return JsonConvert.SerializeObject(value, formatting, settings);
        }

        public static T DeserializeObject<T>(string value)
        {
            AssertIsSerializable(typeof(T));

            return JsonConvert.DeserializeObject<T>(value);
        }

        private static void AssertIsSerializable(Type type)
        {
            // Because inherit is false, a type whose base class is marked but which is not marked
            // itself still fails the check.
            var isSerializable = type.IsDefined(typeof(SerializableAttribute), inherit: false);

            if (!isSerializable)
                throw new InvalidOperationException($"The type {type.FullName} is not marked as Serializable by System.SerializableAttribute.");
        }

        private static void AssertIsSerializable(object value)
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value));
            
            AssertIsSerializable(value.GetType());
        }
    }
}
