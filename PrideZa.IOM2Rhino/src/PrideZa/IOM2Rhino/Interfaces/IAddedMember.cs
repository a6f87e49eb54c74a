/*
 * Read-only added-member flag; IGH_AddedMember.GetValue returns objects of this type.
 */
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;

namespace PrideZa.IOM2Rhino.Interfaces
{
    public interface IAddedMember
    {
        bool IsAddedMember { get; }
    }
}
