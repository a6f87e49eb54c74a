/*
 * Writes one class as a map from member names to values and reads such a map back into a new
 * instance. The constructor compiles a factory for the class and one member formatter per contract
 * member. Serialize counts the members to write before writing the map header. Deserialize creates
 * the instance first and then assigns each known member as its name comes up.
 */
namespace PrideZa.Plugin.Transfer
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Linq.Expressions;
  using System.Reflection;
  using MessagePack;
  using MessagePack.Formatters;
  using MessagePack.Internal;

  /// <summary>
  /// Reads and writes one model class as a map of the members its XML declarations name.
  /// </summary>
  /// <typeparam name="T">The class.</typeparam>
  internal sealed class XmlObjectFormatter<T> : IMessagePackFormatter<T>
    where T : class
  {
    private readonly Func<T> create;
    private readonly XmlMemberFormatter<T>[] members;

    /// <param name="members">Every member of the class, base class first.</param>
    public XmlObjectFormatter(IEnumerable<XmlContractMember> members)
    {
      // Any parameterless constructor is accepted, private included. A class without one fails
      // when the formatter is built rather than when a value is read.
      var constructor = typeof(T).GetConstructor(
          BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)
        ?? throw new NotSupportedException($"{typeof(T)} has no parameterless constructor.");
      // The compiled lambda calls the constructor directly, so each object read avoids reflection.
      create = Expression.Lambda<Func<T>>(Expression.New(constructor)).Compile();
      // Each member gets a formatter closed over its declared value type. For example, a double
      // member becomes XmlMemberFormatter<T, double>.
      this.members = members
        .Select(member => (XmlMemberFormatter<T>)XmlContract.CreateInstance(typeof(XmlMemberFormatter<,>).MakeGenericType(typeof(T), member.ValueType), member))
        .ToArray();
    }

    public void Serialize(ref MessagePackWriter writer, T value, MessagePackSerializerOptions options)
    {
      if (value == null)
      {
        writer.WriteNil();
        return;
      }

      // A null member is left out.
      var written = 0;
      // The map header needs its count before any entry is written, so the members are tested
      // twice. Both passes must give the same answer, or the header and the entries disagree.
      foreach (var member in this.members)
      {
        if (member.IsWritten(value))
        {
          written++;
        }
      }

      writer.WriteMapHeader(written);
      foreach (var member in this.members)
      {
        if (member.IsWritten(value))
        {
          writer.WriteString(member.Utf8Name);
          member.Write(ref writer, value, options);
        }
      }
    }

    public T Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
    {
      if (reader.TryReadNil())
      {
        return null;
      }

      // DepthStep counts this map toward the security depth limit, and the finally block gives the
      // level back even when reading throws.
      options.Security.DepthStep(ref reader);
      try
      {
        var value = this.create();
        var count = reader.ReadMapHeader();
        for (var index = 0; index < count; index++)
        {
          // Keys are matched as raw UTF-8 bytes against each member's name by a linear scan. A key
          // that appears twice is assigned twice, so the later value stands.
          var name = CodeGenHelpers.ReadStringSpan(ref reader);
          var member = Find(name);
          if (member == null)
          {
            // An unknown member is skipped.
            reader.Skip();
          }
          else
          {
            member.Read(ref reader, value, options);
          }
        }

        return value;
      }
      finally
      {
        reader.Depth--;
      }
    }

    private XmlMemberFormatter<T> Find(ReadOnlySpan<byte> name)
    {
      foreach (var member in this.members)
      {
        if (name.SequenceEqual(member.Utf8Name))
        {
          return member;
        }
      }

      return null;
    }
  }
}
