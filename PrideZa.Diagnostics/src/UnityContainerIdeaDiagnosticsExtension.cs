/*
 * Adds Unity's built-in Diagnostic extension to a concrete UnityContainer and returns the
 * container so further calls can chain.
 */
namespace PrideZa.Diagnostics;

using global::Unity;

public static class UnityContainerIdeaDiagnosticsExtension
{
	public static IUnityContainer AddIdeaDiagnostics(this UnityContainer container)
	{
		return container.AddExtension(new global::Unity.Diagnostic());
	}
}
