/*
 * Holds one contract member, as MembersOf produces it: the field or property to get and set
 * through, its name in the document, and the declared type of its value, which picks the member's
 * formatter.
 */
namespace PrideZa.Plugin.Transfer
{
  using System;
  using System.Reflection;

  /// <summary>A member of the contract: the name XML gives it and the type of its value.</summary>
  internal sealed class XmlContractMember
  {
    /// <param name="member">The field or property.</param>
    /// <param name="name">The name in the document.</param>
    /// <param name="valueType">The type of the value.</param>
    public XmlContractMember(MemberInfo member, string name, Type valueType)
    {
      Member = member;
      Name = name;
      ValueType = valueType;
    }

    public MemberInfo Member { get; }

    public string Name { get; }

    public Type ValueType { get; }
  }
}
