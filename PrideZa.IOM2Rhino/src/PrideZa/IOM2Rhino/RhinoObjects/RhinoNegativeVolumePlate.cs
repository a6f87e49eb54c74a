/*
 * Turns an existing plate into a negative-volume plate. The RhinoPlate copy constructor takes over
 * the geometry, thickness and material but not the flag, so the constructor then sets the flag.
 */
using SyneLin.OpenModel.Connection;
using PrideZa.IOM2Rhino.Interfaces;
using Rhino;
using Rhino.Geometry;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    public class RhinoNegativeVolumePlate : RhinoPlate,  INegativeVolume
    {
        public RhinoNegativeVolumePlate(RhinoPlate rhinoPlate) : base(rhinoPlate)
        {
            IsNegativeVolumne = true;
        }

        public override string DefaultPrefix()
        {
            return "NegVolumePlate";
        }
    }
}
