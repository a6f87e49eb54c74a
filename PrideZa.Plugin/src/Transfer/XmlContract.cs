/*
 * Uses reflection to find which classes and members the XML serializer would handle, for the
 * formatters to use. ReachableClasses walks outward from one type through XmlInclude types, base
 * classes and member types, so a formatter can be made for every class a value may hold. MembersOf
 * lists the members of one class, base class first, with the names XML gives them. It throws
 * NotSupportedException on any XML feature that would write a member conditionally or in a form of
 * its own. TypeName and ItemType give the class name and the list or array element type that the
 * formatters also use.
 */
namespace PrideZa.Plugin.Transfer
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Reflection;
  using System.Runtime.ExceptionServices;
  using System.Xml.Serialization;

  /// <summary>
  /// Reads the XML serialization contract of the model classes: the classes a type reaches and the members
  /// XML writes, refusing the XML features that write a member only under conditions.
  /// </summary>
  internal static class XmlContract
  {
    /// <summary>
    /// Only members declared on the type itself are taken. Inherited ones are picked up by walking
    /// the base classes.
    /// </summary>
    private const BindingFlags DeclaredInstanceMembers = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;

    /// <summary>The classes reachable from <paramref name="root"/>.</summary>
    /// <param name="root">The type as a member names it, whether or not anything is declared that way.</param>
    public static HashSet<Type> ReachableClasses(Type root)
    {
      // The set keeps each class once, so a class that refers back to itself or to an earlier
      // class is not queued again and the walk ends.
      var classes = new HashSet<Type>();
      var pending = new Queue<Type>();
      void Reach(Type type)
      {
        // A list or array stands for its element. For example, List<Beam> reaches Beam, and
        // Beam[,] is kept as the array type because ItemType gives null for rank 2. Strings and
        // open generic definitions are never collected.
        var element = ItemType(type) ?? type;
        if (element.IsClass && element != typeof(string) && !element.IsGenericTypeDefinition && classes.Add(element))
        {
          pending.Enqueue(element);
        }
      }

      Reach(root);
      while (pending.Count > 0)
      {
        var type = pending.Dequeue();
        // With inherit false, only the XmlInclude attributes on this exact type are read. Those on
        // a base class are read when the base class itself comes off the queue.
        foreach (var include in type.GetCustomAttributes<XmlIncludeAttribute>(inherit: false))
        {
          Reach(include.Type);
        }

        if (type.BaseType != null && type.BaseType != typeof(object))
        {
          Reach(type.BaseType);
        }

        // This only drops XmlIgnore members. Read-only or indexed members are still followed here,
        // even though ContractOf leaves them out of the contract.
        foreach (var member in DeclaredMembers(type).Where(member => !member.IsDefined(typeof(XmlIgnoreAttribute), true)))
        {
          Reach(member is FieldInfo field ? field.FieldType : ((PropertyInfo)member).PropertyType);
        }
      }

      return classes;
    }

    /// <summary>
    /// The members of <paramref name="type"/>, base class first, as XML writes them: each once, by its own
    /// name. That is why a member may not be shadowed with <c>new</c>: the two would go out under one name.
    /// </summary>
    /// <param name="type">The class.</param>
    public static IReadOnlyList<XmlContractMember> MembersOf(Type type)
    {
      if (typeof(IXmlSerializable).IsAssignableFrom(type))
      {
        throw new NotSupportedException($"{type} writes its own XML.");
      }

      // The stack reverses the walk from the class up to object, so the base class is enumerated
      // first. For C : B : A, the order is A, B, C.
      var chain = new Stack<Type>();
      for (var current = type; current != null && current != typeof(object); current = current.BaseType)
      {
        chain.Push(current);
      }

      var members = new List<XmlContractMember>();
      var names = new HashSet<string>(StringComparer.Ordinal);
      foreach (var declaring in chain)
      {
        foreach (var metadata in DeclaredMembers(declaring))
        {
          // An override is written once, as the base class member it overrides.
          if (metadata is PropertyInfo overriding && overriding.GetMethod is { } getter
            && getter.GetBaseDefinition().DeclaringType != getter.DeclaringType)
          {
            continue;
          }

          var member = ContractOf(metadata);
          if (member == null)
          {
            continue;
          }

          // Names are compared ordinally across the whole chain. A base member and a derived
          // member that end up with the same XML name, through an attribute or shadowing, make the
          // class unsupported.
          if (!names.Add(member.Name))
          {
            throw new NotSupportedException($"{type} has two members named {member.Name}.");
          }

          members.Add(member);
        }
      }

      return members;
    }

    /// <summary>The name XML makes of a type by default.</summary>
    /// <param name="type">The class.</param>
    public static string TypeName(Type type)
    {
      // An XmlType attribute with a non-empty TypeName wins. For class Beam with [XmlType("B")]
      // the name is "B", while [XmlType] without a name, or no attribute, gives "Beam".
      return type.GetCustomAttribute<XmlTypeAttribute>(inherit: false)?.TypeName
        is { Length: > 0 } name ? name : type.Name;
    }

    /// <summary>The class item of a list or an array, or null when <paramref name="type"/> is neither.</summary>
    /// <param name="type">The declared type of a member or a class.</param>
    public static Type ItemType(Type type)
    {
      if (type.IsArray)
      {
        // Only single-dimension arrays count as lists. A multi-dimensional array gives null and is
        // treated as a value of its own.
        return type.GetArrayRank() == 1 ? type.GetElementType() : null;
      }

      // Only List<T> itself matches. Other generic collections and subclasses of List<T> give
      // null.
      return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)
        ? type.GetGenericArguments()[0]
        : null;
    }

    /// <summary>
    /// Creates an instance of a type, rethrowing a failure inside the constructor as itself rather than
    /// wrapped.
    /// </summary>
    /// <param name="type">The class.</param>
    /// <param name="arguments">The constructor arguments.</param>
    public static object CreateInstance(Type type, params object[] arguments)
    {
      try
      {
        return Activator.CreateInstance(type, arguments);
      }
      catch (TargetInvocationException error) when (error.InnerException is { } inner)
      {
        // Capture keeps the inner exception's original stack trace when it is rethrown. The throw
        // after it only satisfies the compiler's rule that every path returns or throws.
        ExceptionDispatchInfo.Capture(inner).Throw();
        throw;
      }
    }

    /// <summary>Every field and property of the class itself, as declared.</summary>
    /// <param name="type">The class.</param>
    private static IEnumerable<MemberInfo> DeclaredMembers(Type type)
    {
      // Fields and properties are sorted by metadata token, so each class always yields its
      // members in one fixed order.
      return type
        .GetFields(DeclaredInstanceMembers)
        .Concat<MemberInfo>(type.GetProperties(DeclaredInstanceMembers))
        .OrderBy(member => member.MetadataToken);
    }

    /// <summary>
    /// The member as XML sees it, null when it is not part of the contract. A member XML writes only under
    /// conditions is an error.
    /// </summary>
    /// <param name="member">The metadata.</param>
    private static XmlContractMember ContractOf(MemberInfo member)
    {
      // XmlIgnore is also looked up on inherited declarations of an overridden property.
      if (member.IsDefined(typeof(XmlIgnoreAttribute), true))
      {
        return null;
      }

      Type valueType;
      if (member is FieldInfo field)
      {
        // XML cannot assign readonly or const fields, so they are not part of the contract.
        if (field.IsInitOnly || field.IsLiteral)
        {
          return null;
        }

        valueType = field.FieldType;
      }
      else
      {
        var property = (PropertyInfo)member;
        // Indexers and properties without a public getter are outside the contract.
        if (property.GetIndexParameters().Length > 0 || property.GetMethod?.IsPublic != true)
        {
          return null;
        }

        if (property.SetMethod?.IsPublic != true)
        {
          // XML fills a read-only collection in place; every other read-only member is left out.
          if (property.PropertyType != typeof(string)
            && typeof(System.Collections.IEnumerable).IsAssignableFrom(property.PropertyType))
          {
            throw new NotSupportedException($"{member.DeclaringType}.{member.Name} is a read-only collection.");
          }

          return null;
        }

        valueType = property.PropertyType;
      }

      // Refusals are checked only for members that made it into the contract. An ignored or
      // read-only member may carry any of these attributes.
      RefuseConditionalXml(member);
      return new XmlContractMember(member, XmlName(member), valueType);
    }

    /// <summary>Refuses the member XML writes only under conditions or in a form of its own.</summary>
    /// <param name="member">The field or property.</param>
    private static void RefuseConditionalXml(MemberInfo member)
    {
      var refused = new[]
      {
        typeof(System.ComponentModel.DefaultValueAttribute),
        typeof(XmlAnyElementAttribute),
        typeof(XmlAnyAttributeAttribute),
        typeof(XmlTextAttribute),
        typeof(XmlChoiceIdentifierAttribute),
      }.FirstOrDefault(type => member.IsDefined(type, true));
      if (refused != null)
      {
        throw new NotSupportedException($"{member.DeclaringType}.{member.Name} has {refused.Name}.");
      }

      // A member may not name several elements or element types of its own.
      var elements = member.GetCustomAttributes<XmlElementAttribute>(true).ToArray();
      var items = member.GetCustomAttributes<XmlArrayItemAttribute>(true).ToArray();
      // For example, two [XmlElement] attributes on one member, or [XmlElement(typeof(Beam))],
      // throw. A single [XmlElement("name")] without a type is accepted.
      if (elements.Length > 1 || elements.Any(element => element.Type != null) || items.Length > 1 || items.Any(item => item.Type != null))
      {
        throw new NotSupportedException($"{member.DeclaringType}.{member.Name} declares its own types.");
      }

      // ShouldSerialize and X-Specified make XML leave a member out.
      var declaring = member.DeclaringType;
      // The ShouldSerialize method must take no parameters to count, while a Specified member
      // counts whatever kind it is and whatever its accessibility.
      if (declaring.GetMethod("ShouldSerialize" + member.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
        || declaring.GetMember(member.Name + "Specified", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Length > 0)
      {
        throw new NotSupportedException($"{declaring}.{member.Name} is written only when specified.");
      }
    }

    /// <summary>The name the class declared for XML, by which the document and the reader know it.</summary>
    /// <param name="member">The field or property.</param>
    private static string XmlName(MemberInfo member)
    {
      // The name comes from XmlElement first, then XmlAttribute, then XmlArray, and the member
      // name is used when none of them gives a non-empty name.
      var name = member.GetCustomAttribute<XmlElementAttribute>(true)?.ElementName;
      if (string.IsNullOrEmpty(name))
      {
        name = member.GetCustomAttribute<XmlAttributeAttribute>(true)?.AttributeName;
      }

      if (string.IsNullOrEmpty(name))
      {
        name = member.GetCustomAttribute<XmlArrayAttribute>(true)?.ElementName;
      }

      return string.IsNullOrEmpty(name) ? member.Name : name;
    }
  }
}
