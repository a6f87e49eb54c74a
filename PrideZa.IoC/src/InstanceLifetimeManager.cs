/*
 * Lifetime choices for instance registrations; every value maps to a Unity manager.
 */
namespace PrideZa.IoC
{
	public enum InstanceLifetimeManager
	{
		ContainerControlled,
		Singleton,
		ExternallyControlled,
		PerResolve
	}
}
