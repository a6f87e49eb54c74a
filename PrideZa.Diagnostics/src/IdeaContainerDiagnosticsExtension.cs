/*
 * Adds the Unity diagnostic extension to an IdeaContainer and returns the result of AddExtension.
 */
using PrideZa.IoC;
using Unity;

namespace PrideZa.Diagnostics;
public static class IdeaContainerDiagnosticsExtension
{
    /// <summary>
    /// AddIdeaDiagnostics
    /// </summary>
    public static IIdeaContainer AddIdeaDiagnostics(this IdeaContainer container)
    {
        return container.AddExtension(new Unity.Diagnostic());
    }
}
