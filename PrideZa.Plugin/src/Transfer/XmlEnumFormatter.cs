/*
 * Writes an enum value as the name XML gives it, taken from XmlEnum or from the field name, and
 * reads such names back. Names from XmlIgnore fields are left out. For a Flags enum, a value
 * without a name of its own is written as the space-separated names of its bits. Such a value
 * reads back by OR-ing those bits.
 */
namespace PrideZa.Plugin.Transfer
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Reflection;
  using System.Text;
  using System.Xml.Serialization;
  using MessagePack;
  using MessagePack.Formatters;
  using MessagePack.Internal;

  /// <summary>
  /// Reads and writes an enum by its <see cref="XmlEnumAttribute"/> names, as XML writes it.
  /// </summary>
  /// <typeparam name="T">The enum.</typeparam>
  internal sealed class XmlEnumFormatter<T> : IMessagePackFormatter<T>
    where T : struct, Enum
  {
    /// <summary>Whether several names making up one value are XML's list form.</summary>
    private static readonly bool IsFlags = typeof(T).IsDefined(typeof(FlagsAttribute), false);

    private readonly Dictionary<T, byte[]> namesByValue = new();
    private readonly List<(byte[] Name, T Value)> values = new();

    public XmlEnumFormatter()
    {
      // The public static fields of an enum are its named values.
      foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static))
      {
        if (field.IsDefined(typeof(XmlIgnoreAttribute), false))
        {
          continue;
        }

        var attribute = field.GetCustomAttribute<XmlEnumAttribute>();
        var name = Encoding.UTF8.GetBytes(string.IsNullOrEmpty(attribute?.Name) ? field.Name : attribute.Name);
        var value = (T)field.GetValue(null);
        // When several names share one value, the first name met is the one written.
        if (!this.namesByValue.ContainsKey(value))
        {
          this.namesByValue.Add(value, name);
        }

        // Every name is kept for reading, so an alias written by another program still reads back.
        this.values.Add((name, value));
      }
    }

    /// <inheritdoc/>
    public void Serialize(ref MessagePackWriter writer, T value, MessagePackSerializerOptions options)
    {
      if (this.namesByValue.TryGetValue(value, out var name))
      {
        writer.WriteString(name);
        return;
      }

      // For [Flags] A = 1, B = 2, the value 3 has no name of its own and is written as "A B".
      // Names with value 0 are never included.
      if (IsFlags)
      {
        // XML writes a flags value as every one of its bits, space-separated.
        var bits = Convert.ToUInt64(value);
        var names = this.values
          .Where(known =>
          {
            var flag = Convert.ToUInt64(known.Value);
            return flag != 0 && (bits & flag) == flag;
          })
          .ToList();
        if (names.Aggregate(0UL, (all, known) => all | Convert.ToUInt64(known.Value)) != bits)
        {
          throw new MessagePackSerializationException($"{value} is not a value of {typeof(T)} XML can write.");
        }

        writer.Write(string.Join(" ", names.Select(known => Encoding.UTF8.GetString(known.Name))));
        return;
      }

      throw new MessagePackSerializationException($"{value} is not a value of {typeof(T)} XML can write.");
    }

    /// <inheritdoc/>
    public T Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
    {
      // A whole-string match is tried first, so a name that happens to contain a space can still
      // match exactly.
      var name = CodeGenHelpers.ReadStringSpan(ref reader);
      foreach (var known in this.values)
      {
        if (name.SequenceEqual(known.Name))
        {
          return known.Value;
        }
      }

      var text = Encoding.UTF8.GetString(name.ToArray());
      if (IsFlags)
      {
        ulong bits = 0;
        // Reading "A B" gives 1 | 2 = 3. Extra spaces are ignored, and any part that is not a
        // known name throws.
        foreach (var part in text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
        {
          var utf8Part = Encoding.UTF8.GetBytes(part);
          var known = this.values.FirstOrDefault(candidate => candidate.Name.AsSpan().SequenceEqual(utf8Part));
          if (known.Name == null)
          {
            throw new MessagePackSerializationException($"{part} is not a value of {typeof(T)}.");
          }

          bits |= Convert.ToUInt64(known.Value);
        }

        return (T)Enum.ToObject(typeof(T), bits);
      }

      throw new MessagePackSerializationException($"{text} is not a value of {typeof(T)}.");
    }
  }
}
