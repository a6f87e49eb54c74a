/*
 * Read-only access to a loading object's ReferenceElement.
 */
using SyneLin.OpenModel;

namespace PrideZa.IOM2Rhino.Interfaces
{
    public interface ILoading
    {
        ReferenceElement ReferenceElement { get; }
    }
}
