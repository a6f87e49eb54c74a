/*
 * Single GetValue accessor returning an INegativeVolume.
 */
using PrideZa.IOM2Rhino.Interfaces;
using Rhino.Geometry;

namespace VeltaLio.GHGoo.Interfaces
{
    public interface IGH_NegativeVolume
    {
        INegativeVolume GetValue();

    }
}
