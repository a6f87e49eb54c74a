/*
 * Read-only Id, Name and UId, with no setters declared here.
 */
namespace VeltaLio.GHGoo.Interfaces
{
    public interface IGH_IdeaOpenObject
    {
        int Id { get; }
        string Name { get;  }

        string UId { get; }
    }
}
