/*
 * Lets components read any added-member goo as an IAddedMember.
 */
using SyneLin.OpenModel;
using PrideZa.IOM2Rhino;

namespace PrideZa.Grasshopper
{
    public interface IGH_AddedMember
    {
        IAddedMember GetValue();
    }
}
