namespace PrideZa.IOM2Rhino.Libraries
{
    /// <summary>
    /// Profile families used for cross-section library lookups.
    /// </summary>
    public enum CrossSectionDBTypes
    {
        I,
        Channel,
        Angle,
        RHS,
        SHS,
        CHS,
        Flat

    }
}
