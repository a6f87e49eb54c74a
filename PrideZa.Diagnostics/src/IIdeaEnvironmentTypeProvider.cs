namespace PrideZa.Diagnostics
{	
	/// <summary>
	/// Tells which release channel and build origin the running module belongs to.
	/// </summary>
	public interface IIdeaEnvironmentTypeProvider
	{
		/// <summary>
		/// Running in Production Environment
		/// </summary>
		bool RunningInProductionEnvironment();

		/// <summary>
		/// Running in Beta Environment
		/// </summary>
		bool RunningInBetaEnvironment();

		/// <summary>
		/// Running in Development Environment
		/// </summary>
		bool RunningInDevEnvironment();	

		/// <summary>
		/// Running in Development or Testing Environment
		/// </summary>
		bool RunningInDevOrTestingEnvironment();

		/// <summary>
		/// Running in Development or Testing or Internal Testing Environment
		/// </summary>
		bool RunningInDevOrInternalTestingEnvironment();				

		/// <summary>
		/// Module is running in local build version
		/// </summary>
		bool RunningLocalBuild();

		/// <summary>
		/// Module is running in Azure Devops pipeline
		/// </summary>
		bool RunningPipelineBuild();
	}
}
