/*
 * Writes a list as a MessagePack array of its items, in order, each through the resolver's
 * formatter for the item type. A null list is written as nil and read back as null. Reading counts
 * the array as one nesting level toward the depth limit.
 */
namespace PrideZa.Plugin.Transfer
{
  using System.Collections.Generic;
  using MessagePack;
  using MessagePack.Formatters;

  /// <summary>Reads and writes a <see cref="List{T}"/> as its elements in order, the way XML writes a list.</summary>
  /// <typeparam name="T">The element.</typeparam>
  internal sealed class XmlListFormatter<T> : IMessagePackFormatter<List<T>>
  {
    public void Serialize(ref MessagePackWriter writer, List<T> value, MessagePackSerializerOptions options)
    {
      if (value == null)
      {
        writer.WriteNil();
        return;
      }

      // The item formatter is fetched once per list rather than once per item.
      var formatter = options.Resolver.GetFormatterWithVerify<T>();
      writer.WriteArrayHeader(value.Count);
      foreach (var item in value)
      {
        formatter.Serialize(ref writer, item, options);
      }
    }

    public List<T> Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
    {
      if (reader.TryReadNil())
      {
        return null;
      }

      var formatter = options.Resolver.GetFormatterWithVerify<T>();
      options.Security.DepthStep(ref reader);
      try
      {
        var count = reader.ReadArrayHeader();
        // The count read from the header also sets the list's initial capacity.
        var list = new List<T>(count);
        for (var index = 0; index < count; index++)
        {
          list.Add(formatter.Deserialize(ref reader, options));
        }

        return list;
      }
      finally
      {
        reader.Depth--;
      }
    }
  }
}
