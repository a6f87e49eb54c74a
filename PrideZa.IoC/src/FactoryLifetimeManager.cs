/*
 * Factory lifetime choices; GetManager maps Default to null and the others to Unity managers.
 */
namespace PrideZa.IoC
{
	public enum FactoryLifetimeManager
	{
		Default,
		Transient,
		ContainerControlledTransient,
		ContainerControlled,
		Singleton,
		ExternallyControlled,
		Hierarchical,
		PerResolve,
		PerThread
	}
}
