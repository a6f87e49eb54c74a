/*
 * Picks and caches a MessagePack formatter for each requested type. GetFormatter keeps one
 * formatter per type, built by CreateFormatter. CreateFormatter tries, in order, caller-supplied
 * formatters, the standard resolver for listed primitives, enums, collections by item type, and
 * then the classes fixed at construction from the root type. A class that is abstract or has
 * several concrete candidates gets a polymorphic formatter over those candidates. A class with a
 * single concrete candidate gets an object formatter shared with ExactFormatter. Any other type
 * throws NotSupportedException.
 */
using PrideZa.Plugin.Xml;
using MessagePack;
using MessagePack.Formatters;
using MessagePack.Resolvers;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.Plugin.Transfer
{
    /// <summary>
    /// Resolves MessagePack formatters for the XML object model reachable from a root type.
    /// Only primitives, enums, collections and the reachable classes are supported.
    /// </summary>
    internal sealed class XmlContractResolver : IFormatterResolver
    {
        /// <summary>
        /// Only these exact types go to the standard resolver; types such as decimal, char,
        /// DateTime or nullables are not listed and fall through to the later checks.
        /// </summary>
        private static readonly HashSet<Type> Primitives = new HashSet<Type>
        {
            typeof(bool), typeof(byte), typeof(sbyte), typeof(short), typeof(ushort), typeof(int),
            typeof(uint), typeof(long), typeof(ulong), typeof(float), typeof(double), typeof(string),
        };

        private readonly HashSet<Type> classes;
        private readonly IReadOnlyDictionary<Type, object> ownFormatters;
        private readonly ConcurrentDictionary<Type, object> formatters = new ConcurrentDictionary<Type, object>();

        public XmlContractResolver(Type root, IReadOnlyDictionary<Type, object> ownFormatters = null)
        {
            // The class set is fixed here, so a class outside it later throws in CreateFormatter.
            classes = XmlContract.ReachableClasses(root);
            this.ownFormatters = ownFormatters ?? new Dictionary<Type, object>();
        }

        public IMessagePackFormatter<T> GetFormatter<T>()
        {
            // GetOrAdd may run the factory more than once under contention, but only one stored
            // formatter is returned to every caller.
            return (IMessagePackFormatter<T>)formatters.GetOrAdd(typeof(T), _ => CreateFormatter<T>());
        }

        private readonly ConcurrentDictionary<Type, object> exactFormatters = new ConcurrentDictionary<Type, object>();

        public IMessagePackFormatter<T> ExactFormatter<T>() where T : class
        {
            // Always builds the plain object formatter, even for a type that GetFormatter would
            // treat polymorphically, and shares its cache with the single-class case below.
            return (IMessagePackFormatter<T>)exactFormatters.GetOrAdd(typeof(T), _ =>
                XmlContract.CreateInstance(typeof(XmlObjectFormatter<T>), XmlContract.MembersOf(typeof(T))));
        }

        private object CreateFormatter<T>()
        {
            Type type = typeof(T);
            // Caller-supplied formatters take precedence over every later rule, including
            // primitives.
            if (ownFormatters.TryGetValue(type, out object own))
            {
                return own;
            }
            if (Primitives.Contains(type))
            {
                return StandardResolver.Instance.GetFormatter<T>();
            }
            if (type.IsEnum)
            {
                return XmlContract.CreateInstance(typeof(XmlEnumFormatter<>).MakeGenericType(type));
            }

            // A null item type means the type is not treated as a collection.
            Type item = XmlContract.ItemType(type);
            if (item != null)
            {
                Type collection = type.IsArray ? typeof(XmlArrayFormatter<>) : typeof(XmlListFormatter<>);
                return XmlContract.CreateInstance(collection.MakeGenericType(item));
            }

            if (type.IsClass && classes.Contains(type))
            {
                // The type itself counts when it is concrete; for a concrete Base with one
                // subclass Derived in the set, accepted holds both, Count is 2, and the
                // polymorphic branch is taken.
                List<Type> accepted = classes.Where(known => type.IsAssignableFrom(known) && !known.IsAbstract).ToList();
                if (type.IsAbstract || accepted.Count > 1)
                {
                    if (accepted.Count == 0)
                    {
                        throw new NotSupportedException($"XML accepts no class for {type}.");
                    }
                    // The ordinal sort by name makes the candidate order independent of HashSet
                    // enumeration order.
                    return XmlContract.CreateInstance(
                        typeof(XmlPolymorphicFormatter<>).MakeGenericType(type),
                        accepted.OrderBy(XmlContract.TypeName, StringComparer.Ordinal).ToList());
                }
                return exactFormatters.GetOrAdd(type, _ => XmlContract.CreateInstance(
                    typeof(XmlObjectFormatter<>).MakeGenericType(type),
                    XmlContract.MembersOf(type)));
            }

            throw new NotSupportedException(
                $"{type} is not a type XML writes for the classes of this transfer.");
        }
    }
}
