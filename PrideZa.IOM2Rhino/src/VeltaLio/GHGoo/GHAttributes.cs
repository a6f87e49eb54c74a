using System;

namespace VeltaLio.GHGoo
{
    /// <summary>
    /// Marks a property that is exposed in Grasshopper.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class GHPropertyAttribute : Attribute
    {
        /// <summary>
        /// Gets a value indicating whether the property can be edited.
        /// </summary>
        public bool IsEditable { get; }

        /// <summary>
        /// Gets the description of the property.
        /// </summary>
        public string Description { get; }

        /// <summary>
        /// Gets a value indicating whether the property is one of the object's key properties.
        /// </summary>
        public bool IsKeyProperty { get; }

        /// <summary>
        /// Defaults to read-only with an empty description, so plain [GHProperty] marks a
        /// display-only property.
        /// </summary>
        public GHPropertyAttribute(bool isEditable = false, string description = "", bool isKeyProperty = false)
        {
            IsEditable = isEditable;
            Description = description;
            IsKeyProperty = isKeyProperty;
        }
    }

    /// <summary>
    /// Marks a class whose items can be added.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class GHAddableAttribute : Attribute
    {
        /// <summary>
        /// Carries no data; only its presence on a class matters.
        /// </summary>
        public GHAddableAttribute()
        {
        }
    }

    /// <summary>
    /// Marks a class whose items can be modified.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class GHModifyableAttribute : Attribute
    {
        public GHModifyableAttribute()
        {
        }
    }
}
