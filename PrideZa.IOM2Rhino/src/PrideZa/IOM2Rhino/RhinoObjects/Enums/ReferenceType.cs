namespace PrideZa.IOM2Rhino.RhinoObjects.Enums
{
    /// <summary>
    /// Says which field of a reference element is used to find the target object.
    /// </summary>
    public enum ReferenceType
    {
        /// <summary>
        /// Reference element contains Id parameter that corresponds to bar, plate or cross-section Id in model.
        /// </summary>
        Id,
        /// <summary>
        /// Reference element contains Name parameter that corresponds to Material or Cross-section CrossSectionName parameter of bar, plate or cross-section in model.
        /// </summary>
        Name,
        /// <summary>
        /// Reference element contains Uid parameter that corresponds to Material or Cross-section Uid parameter of bar, plate or cross-section in model.
        /// </summary>
        Uid
    }
}
