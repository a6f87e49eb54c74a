/*
 * Lets components read any negative-volume goo as an INegativeVolume value.
 */
using PrideZa.IOM2Rhino;

namespace PrideZa.Grasshopper
{
    public interface IGH_NegativeVolume
    {
        INegativeVolume GetValue();
    }
}
