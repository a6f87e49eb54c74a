/*
 * Writes a value whose declared type may hold several classes as a pair: the XML type name of its
 * actual class, then that class's own map. Reading uses the name to pick the class. Each class is
 * handled by an XmlSubclassFormatter. A dictionary by exact runtime type serves writing, and a
 * byte-name scan of the same list serves reading.
 */
namespace PrideZa.Plugin.Transfer
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using MessagePack;
  using MessagePack.Formatters;
  using MessagePack.Internal;

  /// <summary>
  /// Reads and writes a value whose declared type may hold several classes, as the pair of the XML name of
  /// its class and its members.
  /// </summary>
  /// <typeparam name="TBase">The type being read.</typeparam>
  internal sealed class XmlPolymorphicFormatter<TBase> : IMessagePackFormatter<TBase>
    where TBase : class
  {
    private readonly Dictionary<Type, XmlSubclassFormatter<TBase>> byClass;
    private readonly XmlSubclassFormatter<TBase>[] subclasses;

    /// <param name="classes">Every class a member may be read as.</param>
    public XmlPolymorphicFormatter(IEnumerable<Type> classes)
    {
      // Each subclass formatter is built with no arguments, so its closed generic type must have a
      // parameterless constructor.
      this.subclasses = classes
        .Select(type => (XmlSubclassFormatter<TBase>)XmlContract.CreateInstance(typeof(XmlSubclassFormatter<,>).MakeGenericType(typeof(TBase), type)))
        .ToArray();

      // Two classes with one XML name could not be told apart when read.
      var sameName = this.subclasses.GroupBy(subclass => subclass.Name).FirstOrDefault(group => group.Count() > 1);
      if (sameName != null)
      {
        throw new NotSupportedException($"Two classes of {typeof(TBase)} are named {sameName.Key} in XML.");
      }

      this.byClass = this.subclasses.ToDictionary(subclass => subclass.Type);
    }

    public void Serialize(ref MessagePackWriter writer, TBase value, MessagePackSerializerOptions options)
    {
      if (value == null)
      {
        writer.WriteNil();
        return;
      }

      // The lookup is by exact runtime type. A class that derives from TBase but was not passed in
      // is refused rather than written as its nearest listed base.
      if (!this.byClass.TryGetValue(value.GetType(), out var subclass))
      {
        throw new MessagePackSerializationException($"XML does not expect {value.GetType()} for {typeof(TBase)}.");
      }

      writer.WriteArrayHeader(2);
      writer.WriteString(subclass.Utf8Name);
      subclass.Serialize(ref writer, value, options);
    }

    public TBase Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
    {
      if (reader.TryReadNil())
      {
        return null;
      }

      // The pair counts as one nesting level for the depth limit, in addition to the level the
      // subclass's own map adds.
      options.Security.DepthStep(ref reader);
      try
      {
        if (reader.ReadArrayHeader() != 2)
        {
          throw new MessagePackSerializationException($"A {typeof(TBase)} is not a pair of its class name and its value.");
        }

        var name = CodeGenHelpers.ReadStringSpan(ref reader);
        var subclass = this.Find(name)
          ?? throw new MessagePackSerializationException($"XML does not expect the class {System.Text.Encoding.UTF8.GetString(name.ToArray())} for {typeof(TBase)}.");
        return subclass.Deserialize(ref reader, options);
      }
      finally
      {
        reader.Depth--;
      }
    }

    private XmlSubclassFormatter<TBase> Find(ReadOnlySpan<byte> name)
    {
      foreach (var subclass in this.subclasses)
      {
        if (name.SequenceEqual(subclass.Utf8Name))
        {
          return subclass;
        }
      }

      return null;
    }
  }
}
