// Stand-in for the SAF bootstrapper on Simple Injector 4: registers the SAF services, one event service per scope.
using SAF.DataAccess;
using SAF.DataAccess.Contracts;
using SAF.Infrastructure.Bootstrapping;
using SAF.Infrastructure.Events;
using SimpleInjector;
using SimpleInjector.Lifestyles;

namespace SAF.Bootstrappers.SimpleInjector4
{
	public class SimpleInjectorBootstrapper : IBootstrapper
	{
		private readonly Container _container = new Container();

		public SimpleInjectorBootstrapper()
		{
			_container.Options.DefaultScopedLifestyle = new AsyncScopedLifestyle();
			_container.Register<IEventService, EventService>(Lifestyle.Scoped);
			_container.Register<IExcelImportService, ExcelImportService>(Lifestyle.Scoped);
		}

		public Scope CreateScope() => new Scope(_container);
	}
}
