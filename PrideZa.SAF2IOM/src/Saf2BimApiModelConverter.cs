using PrideZa.SAF2IOM.BimApi;
using SyneLin.OpenModel;
using System;
using System.IO;
using SAF.Infrastructure.Bootstrapping;
using SAF.DataAccess.Contracts;
using SAF.Infrastructure.Events;
using SAF.Infrastructure.Extensions;
using SAF.DataAccess.Models;
using SAF.Bootstrappers.SimpleInjector4;

namespace PrideZa.SAF2IOM
{
	/// <summary>
	/// Saf 2 BimApi converter.
	/// Particapants to the transformation process:
	/// IModel (Bim API) that is base of SAFModel - the only class we need to export.
	/// </summary>
	public class Saf2BimApiModelConverter
	{
		private readonly IBootstrapper _bootstrapper;

		public Saf2BimApiModelConverter()
		{
			_bootstrapper = new SimpleInjectorBootstrapper();
		}

		public SAFModel Convert(Stream safStream, CountryCode countryCode) 
		{
			if (safStream == null)
				throw new ArgumentNullException(nameof(safStream));

			var model = new SAFModel(CreateSafModel(safStream), countryCode);

			return model;
		}

		public SAFModel Convert(string path, CountryCode countryCode)
		{
			if (path == null)
				throw new ArgumentNullException(nameof(path));

			using var stream = new FileStream(path, FileMode.Open);
			return Convert(stream, countryCode);
		}

		private ExcelModel CreateSafModel(Stream safStream)
		{
			SafIomLogger.GetLogger().LogDebug("Reading ExcelModel from a given stream.");
			SafPackageGuard.ThrowIfUnreadable(safStream);

			using var scope = _bootstrapper.CreateScope();
			var safConvertor = scope.GetService<IExcelImportService>();

			// Subscribe to SAF logging events to forward them to IOM logger
			var eventService = scope.GetService<IEventService>();
			var logSubscription = eventService.Subscribe<LogEvent>(OnSafLogEvent);

			try
			{
				var importedModel = safConvertor.Import(safStream);
				return importedModel;
			}
			catch (Exception ex)
			{
				throw new Exception("Loading of SAF file failed.\n" + ex.Message, ex);
			}
			finally
			{
				// Unsubscribe from SAF logging events
				if (logSubscription != null)
				{
					eventService.Unsubscribe(logSubscription);
				}
			}
		}

		/// <summary>
		/// Handler for SAF log events that forwards them to the IOM logger.
		/// </summary>
		/// <param name="logEvent">The SAF log event.</param>
		private static void OnSafLogEvent(LogEvent logEvent)
		{
			var logger = SafIomLogger.GetLogger();

			switch (logEvent.Severity)
			{
				case LogEvent.Level.Debug:
					logger.LogDebug(logEvent.Message);
					break;
				case LogEvent.Level.Verbose:
					logger.LogTrace(logEvent.Message);
					break;
				case LogEvent.Level.Info:
					logger.LogInformation(logEvent.Message);
					break;
				case LogEvent.Level.Warn:
					logger.LogWarning(logEvent.Message);
					break;
				case LogEvent.Level.Error:
					logger.LogError(logEvent.Message);
					break;
			}
		}
	}
}
