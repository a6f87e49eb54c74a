/*
 * Supplies the convenience overloads callers use on IIdeaContainer. Each one fills in the omitted
 * arguments (a null name, a null typeFrom, or a Default or ContainerControlled lifetime) and ends,
 * directly or through another overload, in a core interface member, so all behaviour lives in
 * IdeaContainer. Factories that take only the container are wrapped into the three-argument form,
 * and the generic overloads pass typeof(T). TryResolve turns any resolution failure into null,
 * which IdeaContainer.RegisterInstance relies on when it inspects the current self-registration.
 */
using System;
using Unity.Injection;
using Unity.Lifetime;
using Unity.Resolution;
using Unity.Extension;

namespace PrideZa.IoC
{
    public static class IdeaContainerExtensions
	{
		/// <summary>
		/// The extension object is built by resolving T through the container itself, so its
		/// constructor dependencies are injected before it is added; a failing resolve throws
		/// before AddExtension runs.
		/// </summary>
		public static IIdeaContainer AddExtension<T>(this IIdeaContainer container) where T : UnityContainerExtension
		{
			var extension = container.Resolve<T>();
			return container.AddExtension(extension);
		}

		/// <summary>
		/// The short factory is wrapped in a lambda that discards the requested type and name, and
		/// the null name makes this the default unnamed registration.
		/// </summary>
		public static IIdeaContainer RegisterFactory(this IIdeaContainer container, Type type, Func<IIdeaContainer, object> factory, FactoryLifetimeManager lifetimeManager = FactoryLifetimeManager.Default) =>
			container.RegisterFactory(type, null, (c, t, n) => factory(c), lifetimeManager);

		/// <summary>
		/// Passes the full-signature factory through unchanged, with a null name.
		/// </summary>
		public static IIdeaContainer RegisterFactory(this IIdeaContainer container, Type type, Func<IIdeaContainer, Type, string, object> factory, FactoryLifetimeManager lifetimeManager = FactoryLifetimeManager.Default) =>
			container.RegisterFactory(type, null, factory, lifetimeManager);

		public static IIdeaContainer RegisterFactory(this IIdeaContainer container, Type type, string name, Func<IIdeaContainer, object> factory, FactoryLifetimeManager lifetimeManager = FactoryLifetimeManager.Default) =>
			container.RegisterFactory(type, name, (c, t, n) => factory(c), lifetimeManager);

		/// <summary>
		/// typeof(T) becomes the registered type; for example, RegisterFactory&lt;IFoo&gt;(c =&gt;
		/// new Foo()) registers an unnamed IFoo whose factory ignores type and name.
		/// </summary>
		public static IIdeaContainer RegisterFactory<T>(this IIdeaContainer container, Func<IIdeaContainer, object> factory, FactoryLifetimeManager lifetimeManager = FactoryLifetimeManager.Default) =>
			container.RegisterFactory(typeof(T), null, (c, t, n) => factory(c), lifetimeManager);

		public static IIdeaContainer RegisterFactory<T>(this IIdeaContainer container, Func<IIdeaContainer, Type, string, object> factory, FactoryLifetimeManager lifetimeManager = FactoryLifetimeManager.Default) =>
			container.RegisterFactory(typeof(T), null, factory, lifetimeManager);

		public static IIdeaContainer RegisterFactory<T>(this IIdeaContainer container, string name, Func<IIdeaContainer, object> factory, FactoryLifetimeManager lifetimeManager = FactoryLifetimeManager.Default) =>
			container.RegisterFactory(typeof(T), name, (c, t, n) => factory(c), lifetimeManager);

		public static IIdeaContainer RegisterFactory<T>(this IIdeaContainer container, string name, Func<IIdeaContainer, Type, string, object> factory, FactoryLifetimeManager lifetimeManager = FactoryLifetimeManager.Default) =>
			container.RegisterFactory(typeof(T), name, factory, lifetimeManager);

		/// <summary>
		/// A single type is passed as typeTo with a null typeFrom, so the type is registered under
		/// itself rather than mapped from an interface.
		/// </summary>
		public static IIdeaContainer RegisterType(this IIdeaContainer container, Type type, params InjectionMember[] injectionMembers) =>
			container.RegisterType(null, type, null, TypeLifetimeManager.Default, injectionMembers);
		public static IIdeaContainer RegisterType(this IIdeaContainer container, Type type, TypeLifetimeManager lifetimeManager, params InjectionMember[] injectionMembers) =>
			container.RegisterType(null, type, null, lifetimeManager, injectionMembers);

		/// <summary>
		/// Whether the overload taking a string or the one taking a second Type is chosen depends
		/// on the static type of the second argument, so this overload names a self-registration
		/// and the one below maps typeFrom to typeTo.
		/// </summary>
		public static IIdeaContainer RegisterType(this IIdeaContainer container, Type type, string name, params InjectionMember[] injectionMembers) =>
			container.RegisterType(null, type, name, TypeLifetimeManager.Default, injectionMembers);

		public static IIdeaContainer RegisterType(this IIdeaContainer container, Type type, string name, TypeLifetimeManager lifetimeManager, params InjectionMember[] injectionMembers) =>
			container.RegisterType(null, type, name, lifetimeManager, injectionMembers);

		/// <summary>
		/// The Type-based mapping overloads have no compile-time check that typeTo is assignable to
		/// typeFrom.
		/// </summary>
		public static IIdeaContainer RegisterType(this IIdeaContainer container, Type typeFrom, Type typeTo, params InjectionMember[] injectionMembers) =>
			container.RegisterType(typeFrom, typeTo, null, TypeLifetimeManager.Default, injectionMembers);

		public static IIdeaContainer RegisterType(this IIdeaContainer container, Type typeFrom, Type typeTo, string name, params InjectionMember[] injectionMembers) =>
			container.RegisterType(typeFrom, typeTo, name, TypeLifetimeManager.Default, injectionMembers);

		public static IIdeaContainer RegisterType(this IIdeaContainer container, Type typeFrom, Type typeTo, TypeLifetimeManager lifetimeManager, params InjectionMember[] injectionMembers) =>
			container.RegisterType(typeFrom, typeTo, null, lifetimeManager, injectionMembers);

		public static IIdeaContainer RegisterType<T>(this IIdeaContainer container, params InjectionMember[] injectionMembers) =>
			container.RegisterType(null, typeof(T), null, TypeLifetimeManager.Default, injectionMembers);

		public static IIdeaContainer RegisterType<T>(this IIdeaContainer container, TypeLifetimeManager lifetimeManager, params InjectionMember[] injectionMembers) =>
			container.RegisterType(null, typeof(T), null, lifetimeManager, injectionMembers);

		public static IIdeaContainer RegisterType<T>(this IIdeaContainer container, string name, params InjectionMember[] injectionMembers) =>
			container.RegisterType(null, typeof(T), name, TypeLifetimeManager.Default, injectionMembers);

		public static IIdeaContainer RegisterType<T>(this IIdeaContainer container, string name, TypeLifetimeManager lifetimeManager, params InjectionMember[] injectionMembers) =>
			container.RegisterType(null, typeof(T), name, lifetimeManager, injectionMembers);

		/// <summary>
		/// The constraint TTo : TFrom makes the compiler reject a mapping whose target does not
		/// derive from or implement the source type.
		/// </summary>
		public static IIdeaContainer RegisterType<TFrom, TTo>(this IIdeaContainer container, params InjectionMember[] injectionMembers) where TTo : TFrom =>
			container.RegisterType(typeof(TFrom), typeof(TTo), null, TypeLifetimeManager.Default, injectionMembers);

		public static IIdeaContainer RegisterType<TFrom, TTo>(this IIdeaContainer container, TypeLifetimeManager lifetimeManager, params InjectionMember[] injectionMembers) where TTo : TFrom =>
			container.RegisterType(typeof(TFrom), typeof(TTo), null, lifetimeManager, injectionMembers);

		public static IIdeaContainer RegisterType<TFrom, TTo>(this IIdeaContainer container, string name, params InjectionMember[] injectionMembers) where TTo : TFrom =>
			container.RegisterType(typeof(TFrom), typeof(TTo), name, TypeLifetimeManager.Default, injectionMembers);

		public static IIdeaContainer RegisterType<TFrom, TTo>(this IIdeaContainer container, string name, TypeLifetimeManager lifetimeManager, params InjectionMember[] injectionMembers) where TTo : TFrom =>
			container.RegisterType(typeof(TFrom), typeof(TTo), name, lifetimeManager, injectionMembers);

		/// <summary>
		/// Every RegisterSingleton overload uses TypeLifetimeManager.ContainerControlled rather
		/// than TypeLifetimeManager.Singleton, so the instance is held per registering container.
		/// </summary>
		public static IIdeaContainer RegisterSingleton(this IIdeaContainer container, Type type, params InjectionMember[] injectionMembers) =>
			container.RegisterType(null, type, null, TypeLifetimeManager.ContainerControlled, injectionMembers);

		public static IIdeaContainer RegisterSingleton(this IIdeaContainer container, Type type, string name, params InjectionMember[] injectionMembers) =>
			container.RegisterType(null, type, name, TypeLifetimeManager.ContainerControlled, injectionMembers);

		public static IIdeaContainer RegisterSingleton(this IIdeaContainer container, Type typeFrom, Type typeTo, params InjectionMember[] injectionMembers) =>
			container.RegisterType(typeFrom, typeTo, null, TypeLifetimeManager.ContainerControlled, injectionMembers);

		public static IIdeaContainer RegisterSingleton(this IIdeaContainer container, Type typeFrom, Type typeTo, string name, params InjectionMember[] injectionMembers) =>
			container.RegisterType(typeFrom, typeTo, name, TypeLifetimeManager.ContainerControlled, injectionMembers);

		public static IIdeaContainer RegisterSingleton<T>(this IIdeaContainer container, params InjectionMember[] injectionMembers) =>
			container.RegisterType(null, typeof(T), null, TypeLifetimeManager.ContainerControlled, injectionMembers);

		public static IIdeaContainer RegisterSingleton<T>(this IIdeaContainer container, string name, params InjectionMember[] injectionMembers) =>
			container.RegisterType(null, typeof(T), name, TypeLifetimeManager.ContainerControlled, injectionMembers);

		public static IIdeaContainer RegisterSingleton<TFrom, TTo>(this IIdeaContainer container, params InjectionMember[] injectionMembers) where TTo : TFrom =>
			container.RegisterType(typeof(TFrom), typeof(TTo), null, TypeLifetimeManager.ContainerControlled, injectionMembers);

		public static IIdeaContainer RegisterSingleton<TFrom, TTo>(this IIdeaContainer container, string name, params InjectionMember[] injectionMembers) where TTo : TFrom =>
			container.RegisterType(typeof(TFrom), typeof(TTo), name, TypeLifetimeManager.ContainerControlled, injectionMembers);

		/// <summary>
		/// Instance overloads that omit a lifetime default to ContainerControlled and, unless
		/// named, register the unnamed entry for the type.
		/// </summary>
		public static IIdeaContainer RegisterInstance(this IIdeaContainer container, Type type, object instance) =>
			container.RegisterInstance(type, null, instance, InstanceLifetimeManager.ContainerControlled);

		public static IIdeaContainer RegisterInstance(this IIdeaContainer container, Type type, object instance, InstanceLifetimeManager lifetimeManager) =>
			container.RegisterInstance(type, null, instance, lifetimeManager);

		public static IIdeaContainer RegisterInstance(this IIdeaContainer container, Type type, string name, object instance) =>
			container.RegisterInstance(type, name, instance, InstanceLifetimeManager.ContainerControlled);

		/// <summary>
		/// The registered type is the compile-time T, not the runtime type of the instance; for
		/// example, RegisterInstance&lt;IFoo&gt;(foo) registers under IFoo even when foo is a Foo.
		/// </summary>
		public static IIdeaContainer RegisterInstance<T>(this IIdeaContainer container, T instance) =>
			container.RegisterInstance(typeof(T), null, instance, InstanceLifetimeManager.ContainerControlled);

		public static IIdeaContainer RegisterInstance<T>(this IIdeaContainer container, T instance, InstanceLifetimeManager lifetimeManager) =>
			container.RegisterInstance(typeof(T), null, instance, lifetimeManager);

		public static IIdeaContainer RegisterInstance<T>(this IIdeaContainer container, string name, T instance) =>
			container.RegisterInstance(typeof(T), name, instance, InstanceLifetimeManager.ContainerControlled);

		public static IIdeaContainer RegisterInstance<T>(this IIdeaContainer container, string name, T instance, InstanceLifetimeManager lifetimeManager) =>
			container.RegisterInstance(typeof(T), name, instance, lifetimeManager);

		/// <summary>
		/// A null type is rejected here with ArgumentNullException before the container is
		/// consulted.
		/// </summary>
		public static bool IsRegistered(this IIdeaContainer container, Type type) =>
			container.IsRegistered(type ?? throw new ArgumentNullException(nameof(type)), null);

		/// <summary>
		/// The null name checks only the default unnamed registration; named registrations of T are
		/// not counted.
		/// </summary>
		public static bool IsRegistered<T>(this IIdeaContainer container) =>
			container.IsRegistered(typeof(T), null);

		public static bool IsRegistered<T>(this IIdeaContainer container, string name) =>
			container.IsRegistered(typeof(T), name);

		/// <summary>
		/// The object resolved for typeof(T) is cast to T; Unity exceptions from a failed resolve
		/// propagate to the caller.
		/// </summary>
		public static T Resolve<T>(this IIdeaContainer container, params ResolverOverride[] overrides) =>
			(T)container.Resolve(typeof(T), null, overrides);

		public static T Resolve<T>(this IIdeaContainer container, string name, params ResolverOverride[] overrides) =>
			(T)container.Resolve(typeof(T), name, overrides);

		public static object Resolve(this IIdeaContainer container, Type type, params ResolverOverride[] overrides) =>
			container.Resolve(type, null, overrides);

		/// <summary>
		/// Delegates to the non-generic TryResolve and casts the result; for a reference type T, a
		/// failed resolution yields null.
		/// </summary>
		public static T TryResolve<T>(this IIdeaContainer container)
        {
			var resolved = (T)container.TryResolve(typeof(T));
			return resolved != null ? resolved : default;
        }

		/// <summary>
		/// Every exception from Resolve is swallowed, including one thrown by a constructor of the
		/// resolved type, so null does not distinguish a missing registration from a failed build.
		/// </summary>
		public static object TryResolve(this IIdeaContainer container, Type type)
		{
			try
			{
				return container.Resolve(type);
			}
			catch
			{
				return null;
			}
		}
	}
}
