/*
 * Common identity exposed by open-model goo: numeric Id, Name, text UId.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;

namespace PrideZa.Grasshopper
{
    public interface IGH_IdeaOpenObject
    {
        int Id { get; }
        string Name { get; }
        string UId { get; }

    }
}
