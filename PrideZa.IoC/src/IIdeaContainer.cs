/*
 * Declares the container operations that IdeaContainer implements on top of Unity. The
 * registration members take this library's lifetime enums instead of Unity manager objects and
 * return an IIdeaContainer, so calls can be chained. Every overload in IdeaContainerExtensions
 * ends in one of these members.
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
	public interface IIdeaContainer : IDisposable
	{
		IEnumerable<IContainerRegistration> Registrations { get; }

		IIdeaContainer RegisterInstance(Type type, string name, object instance, InstanceLifetimeManager lifetimeManager);
		IIdeaContainer RegisterType(Type typeFrom, Type typeTo, string name = null, TypeLifetimeManager lifetimeManager = TypeLifetimeManager.Default, params InjectionMember[] injectionMembers);
		/// <summary>
		/// The factory receives the container, the requested type and the registration name.
		/// </summary>
		IIdeaContainer RegisterFactory(Type type, string name, Func<IIdeaContainer, Type, string, object> factory, FactoryLifetimeManager lifetimeManager = FactoryLifetimeManager.Default);
		object Resolve(Type type, string name = null, params ResolverOverride[] overrides);
		bool IsRegistered(Type type, string name);
		IIdeaContainer AddExtension(IUnityContainerExtensionConfigurator extension);
		object BuildUp(Type type, object existing, string name = null, params ResolverOverride[] overrides);
		object Configure(Type configurationInterface);
	}
}
