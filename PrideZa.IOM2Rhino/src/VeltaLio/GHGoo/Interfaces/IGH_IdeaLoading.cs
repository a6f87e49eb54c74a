namespace VeltaLio.GHGoo.Interfaces
{
    /// <summary>
    /// Grasshopper wrapper of a load case or a load combination.
    /// </summary>
    public interface IGH_IdeaLoading
    {
    }
}
