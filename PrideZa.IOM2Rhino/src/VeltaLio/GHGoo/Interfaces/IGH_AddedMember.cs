/*
 * Single GetValue accessor returning an IAddedMember, the added-member flag interface.
 */
using PrideZa.IOM2Rhino.Interfaces;

namespace VeltaLio.GHGoo.Interfaces
{
    public  interface IGH_AddedMember
    {

        IAddedMember GetValue();

    }
}
