using System;
using PrideZa.IoC;
using Xunit;

namespace VeltaLio.Tests
{
	public class IoCTests
	{
		public interface IService { string Name { get; } }

		public class Service : IService
		{
			public Service(string name = "default") { Name = name; }
			public string Name { get; }
		}

		[Fact]
		public void RegistersAndResolvesWithLifetimes()
		{
			using (IIdeaContainer container = new IdeaContainer())
			{
				container.RegisterType<IService, Service>(TypeLifetimeManager.Transient);
				Assert.NotSame(container.Resolve<IService>(), container.Resolve<IService>());
				Assert.Equal("given", container.Resolve<IService>(new ParameterOverride("name", "given")).Name);

				container.RegisterSingleton<IService, Service>("single");
				Assert.Same(container.Resolve<IService>("single"), container.Resolve<IService>("single"));

				var instance = new Service("instance");
				container.RegisterInstance<IService>("inst", instance);
				Assert.Same(instance, container.Resolve<IService>("inst"));

				int calls = 0;
				container.RegisterFactory<IService>("factory", c => new Service("made" + ++calls), FactoryLifetimeManager.Singleton);
				Assert.Equal("made1", container.Resolve<IService>("factory").Name);
				Assert.Equal("made1", container.Resolve<IService>("factory").Name);

				Assert.Same(container, container.Resolve<IIdeaContainer>());
				Assert.Null(container.TryResolve<IDisposable>());
				Assert.Throws<InvalidOperationException>(() => container.RegisterInstance<IIdeaContainer>(container));
				Assert.Throws<InvalidOperationException>(() => container.RegisterInstance<IIdeaContainer>(new IdeaContainer()));
			}
		}
	}
}
