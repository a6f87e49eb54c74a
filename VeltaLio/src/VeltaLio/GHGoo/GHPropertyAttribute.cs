/*
 * Declares attributes that mark properties and classes for Grasshopper: the property attribute
 * records whether the property is editable and gives a description, while the two class attributes
 * carry no data.
 */
using System;

namespace VeltaLio.GHGoo
{
    /// <summary>
    /// Property accessible in Grasshopper
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    sealed class GHPropertyAttribute : Attribute
    {
        public bool IsEditable { get; }
        public string Description { get; }

        /// <summary>
        /// With the defaults, a bare [GHProperty] marks a read-only property with an empty
        /// description.
        /// </summary>
        public GHPropertyAttribute(bool isEditable = false, string description = "")
        {
            IsEditable = isEditable;
            Description = description;
        }
    }

    /// <summary>
    /// Has no members, so only its presence on a class carries meaning.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class GHAddableAttribute : Attribute
    {
        public GHAddableAttribute() { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class GHModifyableAttribute : Attribute
    {
        public GHModifyableAttribute() { }
    }
}
