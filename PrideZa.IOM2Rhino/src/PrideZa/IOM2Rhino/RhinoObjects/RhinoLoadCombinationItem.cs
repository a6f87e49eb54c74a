/*
 * Pairs a load case or combination with its coefficient in a load combination; Coeff is 1 unless
 * given.
 */
using PrideZa.IOM2Rhino.Interfaces;
using PrideZa.IOM2Rhino.OpenModelRS;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    public class RhinoLoadCombinationItem
    {
        public int Id;
        public ILoading Loading { get; set; }
        public double Coeff = 1;

        public RhinoLoadCombinationItem()
        {
        }

        public RhinoLoadCombinationItem(ILoading loading, double coeff)
        {
            Loading = loading;
            Coeff = coeff;
        }
    }
}
