namespace VeltaLio.GHGoo.Interfaces
{
    /// <summary>
    /// Grasshopper wrapper of an object that cuts another part.
    /// </summary>
    public interface IGH_CuttingObject
    {
    }
}
