/*
 * Keeps a tag dictionary in which setting a tag to null removes the key. Setting an existing key
 * again overwrites its earlier value.
 */
namespace PrideZa.Diagnostics.Internal;

internal class IdeaSentryScopeData
{
    public Dictionary<string, string> Tags { get => tags; }

    private Dictionary<string, string> tags = new();

    public void SetTag(string key, string value)
    {
        if (value != null)
        {
            tags[key] = value;
        }
        else
        {
            tags.Remove(key);
        }
    }
}
