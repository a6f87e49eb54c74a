/*
 * One string output method, whose Json flag defaults to false.
 */
namespace VeltaLio.GHGoo.Interfaces
{
    public interface IGH_XmlOutputObject
    {
        string GetXmlString(bool Json = false);
    }
}
