namespace VeltaLio.GHGoo.Interfaces
{
    /// <summary>
    /// Grasshopper wrapper of a part that welds, cuts and fasteners connect.
    /// </summary>
    public interface IGH_ConnectedPart
    {
    }
}
