/*
 * Decides which deployment environment and build kind the process runs in, from environment
 * variables read through the injected getter and from the application version. Nothing is cached,
 * so every check reads the variable again and a change to it shows on the next call.
 */
using System;

namespace PrideZa.Diagnostics.Internal
{
	/// <summary>
	/// Reads the environment type from the IDEA_ENVIRONMENT_TYPE variable; a missing or unknown
	/// value means production.
	/// </summary>
	public class IdeaEnvironmentTypeProvider : IIdeaEnvironmentTypeProvider
	{
		private readonly IIdeaCurrentUserInformationGetter ideaCurrentUserInformationGetter;

		public IdeaEnvironmentTypeProvider(IIdeaCurrentUserInformationGetter ideaCurrentUserInformationGetter)
		{
			this.ideaCurrentUserInformationGetter = ideaCurrentUserInformationGetter;
		}

		/// <summary>
		/// The value is trimmed and lower-cased before matching, so only constants written in lower
		/// case can ever match. A missing variable gives null, which falls to the default case.
		/// </summary>
		private string EnvironmentType
		{
			get
			{
				string value = ideaCurrentUserInformationGetter.GetEnvironmentVariable(Constants.IdeaEnvironmentTypeVariable)?.Trim().ToLowerInvariant();
				switch (value)
				{
					case Constants.DevelopmentEnvironment:
					case Constants.AutomatedTestingEnvironment:
					case Constants.InternalTestingEnvironment:
					case Constants.BetaEnvironment:
					case Constants.ProductionEnvironment:
						return value;
					default:
						return Constants.DefaultEnvironment;
				}
			}
		}

		public bool RunningInProductionEnvironment() => EnvironmentType == Constants.ProductionEnvironment;

		public bool RunningInBetaEnvironment() => EnvironmentType == Constants.BetaEnvironment;

		public bool RunningInDevEnvironment() => EnvironmentType == Constants.DevelopmentEnvironment;

		public bool RunningInDevOrTestingEnvironment() => RunningInDevEnvironment() || EnvironmentType == Constants.AutomatedTestingEnvironment;

		/// <summary>
		/// Widens the check above it: development, automated testing and internal testing all give
		/// true, at the cost of up to three reads of the variable.
		/// </summary>
		public bool RunningInDevOrInternalTestingEnvironment() => RunningInDevOrTestingEnvironment() || EnvironmentType == Constants.InternalTestingEnvironment;

		/// <summary>
		/// A local build carries no build number in its version.
		/// </summary>
		public bool RunningLocalBuild()
		{
			Version version = IdeaDiagnostics.GetAppVersion();
			return version.Build == 0 && version.Revision == 0;
		}

		/// <summary>
		/// Azure DevOps sets TF_BUILD in its pipelines.
		/// </summary>
		public bool RunningPipelineBuild()
		{
			return string.Equals(ideaCurrentUserInformationGetter.GetEnvironmentVariable("TF_BUILD"), "true", StringComparison.OrdinalIgnoreCase);
		}
	}
}
