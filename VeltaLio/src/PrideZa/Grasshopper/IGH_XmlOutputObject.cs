/*
 * Implemented by goo that can print its value as XML, or JSON when asked.
 */
namespace PrideZa.Grasshopper
{
    public interface IGH_XmlOutputObject
    {
        string GetXmlString(bool Json = false);
    }
}
