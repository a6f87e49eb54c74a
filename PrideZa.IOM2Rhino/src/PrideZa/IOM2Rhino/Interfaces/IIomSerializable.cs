/*
 * XML and JSON conversion pairs: the Deserialize methods return strings, and the Serialize methods
 * take them.
 */
using SyneLin.OpenModel;

namespace PrideZa.IOM2Rhino.Interfaces
{
    public interface IIomSerializable
    {
        string DeserializeXML();
        string DeserializeJson();

        void SerializeXML(string XMLstring);
        void SerializeJson(string JSONstring);

    }
}
