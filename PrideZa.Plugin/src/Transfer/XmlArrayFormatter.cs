/*
 * Reads and writes an array by converting it to and from a list and reusing the list formatter, so
 * arrays and lists have the same binary form.
 */
namespace PrideZa.Plugin.Transfer
{
  using System.Linq;
  using MessagePack;
  using MessagePack.Formatters;

  /// <summary>Reads and writes an array the way <see cref="XmlListFormatter{T}"/> writes a list.</summary>
  /// <typeparam name="T">The element.</typeparam>
  internal sealed class XmlArrayFormatter<T> : IMessagePackFormatter<T[]>
  {
    private readonly XmlListFormatter<T> list = new();

    public void Serialize(ref MessagePackWriter writer, T[] value, MessagePackSerializerOptions options)
    {
      // The array is copied into a new list for writing. A null array stays null and is written as
      // nil.
      this.list.Serialize(ref writer, value?.ToList(), options);
    }

    public T[] Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
    {
      return this.list.Deserialize(ref reader, options)?.ToArray();
    }
  }
}
