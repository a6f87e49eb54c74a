// Stand-in for the CAD host's file serialization contracts (GH_IO): the interfaces through which
// components and data types write and read their state. Nothing here saves files.
namespace GH_IO
{
    using GH_IO.Serialization;

    public interface GH_ISerializable
    {
        bool Write(GH_IWriter writer);
        bool Read(GH_IReader reader);
    }
}

namespace GH_IO.Serialization
{
    public interface GH_IWriter
    {
        void SetString(string itemName, string itemValue);
        void SetBoolean(string itemName, bool itemValue);
        void SetInt32(string itemName, int itemValue);
    }

    public interface GH_IReader
    {
        string GetString(string itemName);
        int GetInt32(string itemName);
        bool TryGetBoolean(string itemName, ref bool value);
    }
}
