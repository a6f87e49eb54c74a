/*
 * Adapts Unity's container to IIdeaContainer. The registration members turn this library's
 * lifetime enums into Unity managers through GetManager, forward to the matching Unity call, and
 * cast the result back to IIdeaContainer. The constructor registers the container as its own
 * IIdeaContainer, and RegisterInstance refuses to overwrite that entry.
 */
using System;
using System.Collections.Generic;
using Unity;
using Unity.Extension;
using Unity.Injection;
using Unity.Lifetime;
using Unity.Resolution;

namespace PrideZa.IoC
{
	public class IdeaContainer : UnityContainer, IIdeaContainer
	{
		private const string LogFileName = "ioc.log";

		private static readonly SimpleLogger SimpleLogger;

		/// <summary>
		/// Re-exposes Unity's registration list as a public member so the interface property is
		/// satisfied.
		/// </summary>
		public new IEnumerable<IContainerRegistration> Registrations => base.Registrations;

		static IdeaContainer()
		{
			SimpleLogger = null;
		}

		public IdeaContainer()
		{
			// Registers this container as the unnamed IIdeaContainer, so resolving IIdeaContainer
			// returns the container itself; the guard in RegisterInstance protects this entry.
			this.RegisterInstance<IIdeaContainer>(this);
			SimpleLogger?.LogWithCaller($"IoC container created, ID = '{GetHashCode()}'");
		}

		public IIdeaContainer RegisterInstance(Type type, string name, object instance, InstanceLifetimeManager lifetimeManager)
		{
			// Blocks an unnamed registration of IIdeaContainer or IdeaContainer once the
			// self-registration exists; a named registration, or any other type, passes through
			// unchanged.
			if ((type == typeof(IIdeaContainer) || type == typeof(IdeaContainer)) && this.IsRegistered<IIdeaContainer>() && string.IsNullOrEmpty(name)) {
                // The message depends on whether the caller passed this same container again or a
                // different object, compared by reference against what TryResolve returns.
                throw this.TryResolve<IIdeaContainer>() == instance
				    ? new InvalidOperationException("The inner registration of the container itself is done by default. Manual re-registration causes an unwanted dispose of the entire container")
				    : new InvalidOperationException("Replacing the inner registration of the container itself causes an unwanted dispose of the entire container");
            }

            // Calling through IUnityContainer reaches Unity's own registration method; the result
            // is cast back to IIdeaContainer for chaining.
            return (IIdeaContainer)((IUnityContainer)this).RegisterInstance(type, name, instance, lifetimeManager.GetManager());
        }

		public new IIdeaContainer RegisterType(Type typeFrom, Type typeTo, string name = null, TypeLifetimeManager lifetimeManager = TypeLifetimeManager.Default, params InjectionMember[] injectionMembers) =>
			(IIdeaContainer)((IUnityContainer)this).RegisterType(typeFrom, typeTo, name, lifetimeManager.GetManager(), injectionMembers);

		/// <summary>
		/// The lambda adapts the caller's factory to Unity's signature by casting the container
		/// argument that Unity supplies to IIdeaContainer, then passing the type and name through.
		/// </summary>
		public IIdeaContainer RegisterFactory(Type type, string name, Func<IIdeaContainer, Type, string, object> factory, FactoryLifetimeManager lifetimeManager = FactoryLifetimeManager.Default) =>
			(IIdeaContainer)base.RegisterFactory(type, name, (c, t, n) => factory((IIdeaContainer)c, t, n), lifetimeManager.GetManager());

		public new object Resolve(Type type, string name = null, params ResolverOverride[] overrides) =>
			((IUnityContainer)this).Resolve(type, name, overrides);

		public bool IsRegistered(Type type, string name) =>
			((IUnityContainer)this).IsRegistered(type, name);

		public new IIdeaContainer AddExtension(IUnityContainerExtensionConfigurator extension) => 
			(IIdeaContainer)base.AddExtension(extension);

		public new object BuildUp(Type type, object existing, string name = null, params ResolverOverride[] overrides) =>
			((IUnityContainer)this).BuildUp(type, existing, name, overrides);

		public new object Configure(Type configurationInterface) =>
			base.Configure(configurationInterface);
	}
}
