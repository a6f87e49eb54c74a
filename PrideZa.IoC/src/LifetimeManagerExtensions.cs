/*
 * Converts the library's three lifetime enums into Unity lifetime manager objects. IdeaContainer
 * calls GetManager on every registration, so each call builds a fresh manager instead of sharing
 * one across registrations. The factory and type maps cover the same nine values, while the
 * instance map has no Default and only four choices.
 */
using System;
using Unity.Lifetime;

namespace PrideZa.IoC
{
	internal static class LifetimeManagerExtensions
	{
		internal static IFactoryLifetimeManager GetManager(this FactoryLifetimeManager manager)
		{
			switch (manager)
			{
				case FactoryLifetimeManager.Default:
					// Default yields null, so no lifetime manager is passed and Unity chooses the
					// lifetime itself.
					return null;
				case FactoryLifetimeManager.Transient:
					return new TransientLifetimeManager();
				case FactoryLifetimeManager.ContainerControlledTransient:
					return new ContainerControlledTransientManager();
				case FactoryLifetimeManager.ContainerControlled:
					return new ContainerControlledLifetimeManager();
				case FactoryLifetimeManager.Singleton:
					return new SingletonLifetimeManager();
				case FactoryLifetimeManager.ExternallyControlled:
					return new ExternallyControlledLifetimeManager();
				case FactoryLifetimeManager.Hierarchical:
					return new HierarchicalLifetimeManager();
				case FactoryLifetimeManager.PerResolve:
					return new PerResolveLifetimeManager();
				case FactoryLifetimeManager.PerThread:
					return new PerThreadLifetimeManager();
				default:
					// Any other value, such as (FactoryLifetimeManager)42 from a cast integer,
					// throws ArgumentOutOfRangeException carrying the parameter name and value.
					throw new ArgumentOutOfRangeException(nameof(manager), manager, null);
			}
		}

		internal static ITypeLifetimeManager GetManager(this TypeLifetimeManager manager)
		{
			switch (manager)
			{
				case TypeLifetimeManager.Default:
					return null;
				case TypeLifetimeManager.Transient:
					return new TransientLifetimeManager();
				case TypeLifetimeManager.ContainerControlledTransient:
					return new ContainerControlledTransientManager();
				case TypeLifetimeManager.ContainerControlled:
					// ContainerControlled is the mapping every RegisterSingleton overload relies
					// on.
					return new ContainerControlledLifetimeManager();
				case TypeLifetimeManager.Singleton:
					return new SingletonLifetimeManager();
				case TypeLifetimeManager.ExternallyControlled:
					return new ExternallyControlledLifetimeManager();
				case TypeLifetimeManager.Hierarchical:
					return new HierarchicalLifetimeManager();
				case TypeLifetimeManager.PerResolve:
					return new PerResolveLifetimeManager();
				case TypeLifetimeManager.PerThread:
					return new PerThreadLifetimeManager();
				default:
					throw new ArgumentOutOfRangeException(nameof(manager), manager, null);
			}
		}

		/// <summary>
		/// Unlike the other two maps, no value yields null here, so an instance registration always
		/// receives a concrete manager.
		/// </summary>
		internal static IInstanceLifetimeManager GetManager(this InstanceLifetimeManager manager)
		{
			switch (manager)
			{
				case InstanceLifetimeManager.ContainerControlled:
					return new ContainerControlledLifetimeManager();
				case InstanceLifetimeManager.Singleton:
					return new SingletonLifetimeManager();
				case InstanceLifetimeManager.ExternallyControlled:
					return new ExternallyControlledLifetimeManager();
				case InstanceLifetimeManager.PerResolve:
					return new PerResolveLifetimeManager();
				default:
					throw new ArgumentOutOfRangeException(nameof(manager), manager, null);
			}
		}
	}
}
