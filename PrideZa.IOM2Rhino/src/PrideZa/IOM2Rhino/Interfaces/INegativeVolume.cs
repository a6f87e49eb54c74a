/*
 * Read-only flag marking an object as a negative volume.
 */
namespace PrideZa.IOM2Rhino.Interfaces
{
    public interface INegativeVolume
    {
        bool IsNegativeVolumne { get; }
    }
}
