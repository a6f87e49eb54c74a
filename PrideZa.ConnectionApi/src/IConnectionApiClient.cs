/*
 * Gathers the API classes of one connection service behind a single client, and ties the client's
 * lifetime to the service process when it owns one. ConnectionApiClient keeps the base path and an
 * optional process. CreateAsync must run before any API property is read, since each property
 * stays null until then. CreateAsync builds every API class on the same base path, so all of them
 * address the same service. Dispose stops and releases the process only when the client was given
 * one.
 */
using System.Diagnostics;
using System.Threading.Tasks;
using PrideZa.Api.Common;
using PrideZa.ConnectionApi.Api;

namespace PrideZa.ConnectionApi
{
    /// <summary>
    /// The client of one connection service: its API classes, all on the service's address.
    /// </summary>
    public interface IConnectionApiClient : IApiClient
    {
        ClientApi ClientApi { get; }

        ProjectApi Project { get; }

        CalculationApi Calculation { get; }

        Api.ConnectionApi Connection { get; }

        MemberApi Member { get; }

        LoadEffectApi LoadEffect { get; }

        OperationApi Operation { get; }

        ParameterApi Parameter { get; }

        MaterialApi Material { get; }

        TemplateApi Template { get; }

        ExportApi Export { get; }

        ReportApi Report { get; }
    }

    public enum ConnReportType
    {
        Pdf,
        Word,
    }

    internal sealed class ConnectionApiClient : IConnectionApiClient
    {
        private readonly string basePath;
        private readonly Process service;

        /// <param name="service">The service process that this client started and stops when disposed; null when attached.</param>
        public ConnectionApiClient(string basePath, Process service = null)
        {
            this.basePath = basePath;
            this.service = service;
        }

        public ClientApi ClientApi { get; private set; }

        public ProjectApi Project { get; private set; }

        public CalculationApi Calculation { get; private set; }

        public Api.ConnectionApi Connection { get; private set; }

        public MemberApi Member { get; private set; }

        public LoadEffectApi LoadEffect { get; private set; }

        public OperationApi Operation { get; private set; }

        public ParameterApi Parameter { get; private set; }

        public MaterialApi Material { get; private set; }

        public TemplateApi Template { get; private set; }

        public ExportApi Export { get; private set; }

        public ReportApi Report { get; private set; }

        /// <summary>
        /// Creates the API classes on the service's address.
        /// </summary>
        public Task CreateAsync()
        {
            // Each API constructor takes the same base path. Calling CreateAsync again replaces
            // every API object with a new one.
            ClientApi = new ClientApi(basePath);
            Project = new ProjectApi(basePath);
            Calculation = new CalculationApi(basePath);
            Connection = new Api.ConnectionApi(basePath);
            Member = new MemberApi(basePath);
            LoadEffect = new LoadEffectApi(basePath);
            Operation = new OperationApi(basePath);
            Parameter = new ParameterApi(basePath);
            Material = new MaterialApi(basePath);
            Template = new TemplateApi(basePath);
            Export = new ExportApi(basePath);
            Report = new ReportApi(basePath);
            // All the work above is synchronous, so the returned task is already complete.
            return Task.CompletedTask;
        }

        public void Dispose()
        {
            if (service != null)
            {
                // Kill is skipped for a process that has already ended, but the Process object is
                // still disposed below.
                if (!service.HasExited)
                {
                    service.Kill();
                    // Waits at most 10000 ms (10 seconds) for the killed process to exit. If it is
                    // still running after that, disposal goes on anyway.
                    service.WaitForExit(10000);
                }
                service.Dispose();
            }
        }
    }
}
