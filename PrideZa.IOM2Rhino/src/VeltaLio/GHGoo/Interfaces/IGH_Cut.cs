namespace VeltaLio.GHGoo.Interfaces
{
    /// <summary>
    /// Grasshopper wrapper of a cut.
    /// </summary>
    public interface IGH_Cut
    {
    }
}
