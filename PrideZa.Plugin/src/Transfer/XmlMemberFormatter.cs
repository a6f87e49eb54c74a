/*
 * Binds one member of a class to compiled get and set delegates and to the formatter for its
 * declared type. The object formatter uses the non-generic base, so it can hold members of
 * different value types in one array and drive them through IsWritten, Write and Read by name.
 */
namespace PrideZa.Plugin.Transfer
{
  using System;
  using System.Linq.Expressions;
  using System.Text;
  using MessagePack;
  using MessagePack.Formatters;

  /// <summary>A member as a class sees it, behind the type the class declares.</summary>
  /// <typeparam name="TObject">The class.</typeparam>
  internal abstract class XmlMemberFormatter<TObject>
  {
    /// <summary>Creates the formatter of a member.</summary>
    /// <param name="name">The name in the document.</param>
    protected XmlMemberFormatter(string name)
    {
      // The name is encoded once, so writing and matching keys never need to decode.
      this.Utf8Name = Encoding.UTF8.GetBytes(name);
    }

    /// <summary>The name the document, and the reader, know the member by.</summary>
    public byte[] Utf8Name { get; }

    /// <summary>Whether the member is written; XML leaves a null member out.</summary>
    /// <param name="value">The class.</param>
    public abstract bool IsWritten(TObject value);

    /// <summary>Writes the member's value, as a member formatter does.</summary>
    /// <param name="writer">The output writer.</param>
    /// <param name="value">The class.</param>
    /// <param name="options">The serializer options.</param>
    public abstract void Write(ref MessagePackWriter writer, TObject value, MessagePackSerializerOptions options);

    /// <summary>Reads the member's value, as a member formatter does.</summary>
    /// <param name="reader">The reader.</param>
    /// <param name="value">The class.</param>
    /// <param name="options">The serializer options.</param>
    public abstract void Read(ref MessagePackReader reader, TObject value, MessagePackSerializerOptions options);
  }

  /// <summary>A member of a class, read and written through the type it is declared as.</summary>
  /// <typeparam name="TObject">The class.</typeparam>
  /// <typeparam name="TValue">The declared type of the member.</typeparam>
  internal sealed class XmlMemberFormatter<TObject, TValue> : XmlMemberFormatter<TObject>
  {
    /// <summary>Whether the member's value can be null.</summary>
    private static readonly bool IsReference = !typeof(TValue).IsValueType;

    private readonly Func<TObject, TValue> get;
    private readonly Action<TObject, TValue> set;
    private IMessagePackFormatter<TValue> formatter;

    /// <param name="member">The field or property.</param>
    public XmlMemberFormatter(XmlContractMember member)
      : base(member.Name)
    {
      var instance = Expression.Parameter(typeof(TObject));
      var value = Expression.Parameter(typeof(TValue));
      // MakeMemberAccess works for both fields and properties. A member declared on a base class
      // is still reachable through the derived instance parameter.
      var access = Expression.MakeMemberAccess(instance, member.Member);
      this.get = Expression.Lambda<Func<TObject, TValue>>(access, instance).Compile();
      // Assigning to a property access compiles to a call of its setter. ContractOf only lets
      // through writable fields and properties with a public setter.
      this.set = Expression.Lambda<Action<TObject, TValue>>(Expression.Assign(access, value), instance, value).Compile();
    }

    /// <summary>A null member is left out.</summary>
    /// <param name="value">The class.</param>
    public override bool IsWritten(TObject value)
    {
      // An int member is always written, even when it is 0. A string member is written only when
      // it is not null.
      return !IsReference || this.get(value) != null;
    }

    /// <summary>Writes the member under the serializer the value's own type is written with.</summary>
    /// <param name="writer">The output writer.</param>
    /// <param name="value">The class.</param>
    /// <param name="options">The serializer options.</param>
    public override void Write(ref MessagePackWriter writer, TObject value, MessagePackSerializerOptions options)
    {
      this.Formatter(options).Serialize(ref writer, this.get(value), options);
    }

    /// <summary>Reads the member and assigns it.</summary>
    /// <param name="reader">The reader.</param>
    /// <param name="value">The class.</param>
    /// <param name="options">The serializer options.</param>
    public override void Read(ref MessagePackReader reader, TObject value, MessagePackSerializerOptions options)
    {
      // A nil reference leaves the member as it is.
      if (IsReference && reader.TryReadNil())
      {
        return;
      }

      this.set(value, this.Formatter(options).Deserialize(ref reader, options));
    }

    private IMessagePackFormatter<TValue> Formatter(MessagePackSerializerOptions options)
    {
      // The constructor has no options, so the formatter is fetched on first use and kept. Later
      // calls reuse it whatever options they carry.
      return this.formatter ?? (this.formatter = options.Resolver.GetFormatterWithVerify<TValue>());
    }
  }
}
