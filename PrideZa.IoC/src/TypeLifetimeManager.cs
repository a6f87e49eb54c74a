/*
 * Type registration lifetimes; GetManager maps Default to null and the rest to Unity managers.
 */
namespace PrideZa.IoC
{
	public enum TypeLifetimeManager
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
