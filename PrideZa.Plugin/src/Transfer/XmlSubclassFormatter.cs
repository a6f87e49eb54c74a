/*
 * Connects one class to the name XML gives it and to that class's own formatter, for the
 * polymorphic formatter to pick by. The abstract base lets a list of classes sharing one base type
 * be held together. The generic subclass casts between the base and the class and takes its
 * formatter from the contract resolver.
 */
namespace PrideZa.Plugin.Transfer
{
  using System;
  using System.Text;
  using MessagePack;
  using MessagePack.Formatters;

  /// <summary>One class the polymorphic formatter knows by name.</summary>
  /// <typeparam name="TBase">The base class.</typeparam>
  internal abstract class XmlSubclassFormatter<TBase>
  {
    /// <param name="type">The class.</param>
    protected XmlSubclassFormatter(Type type)
    {
      this.Type = type;

      // The name XML gives the class, by which the value is read back.
      this.Name = XmlContract.TypeName(type);
      // The name is encoded once, so the polymorphic formatter can compare the bytes read against
      // it.
      this.Utf8Name = Encoding.UTF8.GetBytes(this.Name);
    }

    /// <summary>The class.</summary>
    public Type Type { get; }

    /// <summary>The name its XML documents carry.</summary>
    public string Name { get; }

    /// <summary>The name, as its bytes.</summary>
    public byte[] Utf8Name { get; }

    /// <summary>Writes the class's value.</summary>
    /// <param name="writer">The output writer.</param>
    /// <param name="value">The value, as the base class.</param>
    /// <param name="options">The serializer options.</param>
    public abstract void Serialize(ref MessagePackWriter writer, TBase value, MessagePackSerializerOptions options);

    /// <summary>Reads the class's value.</summary>
    /// <param name="reader">The reader.</param>
    /// <param name="options">The serializer options.</param>
    public abstract TBase Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options);
  }

  /// <summary>One class the polymorphic formatter knows by name.</summary>
  /// <typeparam name="TBase">The base class.</typeparam>
  /// <typeparam name="TClass">The class.</typeparam>
  internal sealed class XmlSubclassFormatter<TBase, TClass> : XmlSubclassFormatter<TBase>
    where TClass : class, TBase
  {
    /// <summary>
    /// The polymorphic formatter creates this type by reflection without arguments, so this
    /// constructor must stay parameterless.
    /// </summary>
    public XmlSubclassFormatter()
      : base(typeof(TClass))
    {
    }

    /// <inheritdoc/>
    public override void Serialize(ref MessagePackWriter writer, TBase value, MessagePackSerializerOptions options)
    {
      // The cast through object is needed because TBase and TClass are generic. The polymorphic
      // formatter only calls this after an exact-type match, so the cast holds there.
      Formatter(options).Serialize(ref writer, (TClass)(object)value, options);
    }

    /// <inheritdoc/>
    public override TBase Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
    {
      return (TBase)(object)Formatter(options).Deserialize(ref reader, options);
    }

    // The class's own formatter, not the one of the type it is declared as.
    private static IMessagePackFormatter<TClass> Formatter(MessagePackSerializerOptions options)
    {
      // The options must carry an XmlContractResolver. Any other resolver makes this cast throw
      // InvalidCastException on the first value.
      return ((XmlContractResolver)(object)options.Resolver).ExactFormatter<TClass>();
    }
  }
}
