using System;
using System.IO;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.PluginAdapter;
using PrideZa.FileLocking;
using PrideZa.IOM.VersioningService.Tools;
using PrideZa.IoC;
using PrideZa.Plugin;
using SyneLin.OpenModel.Result;

namespace VeltaLio.Libraries
{
    /// <summary>
    /// One short part for each library that the plug-in does not reach, each calling it as a caller does and
    /// printing what comes back. Its files go to a new temporary folder, removed at the end.
    /// </summary>
    public static class Program
    {
        public interface IGreeter { string Greet(string name); }

        public class Greeter : IGreeter { public string Greet(string name) => "hello, " + name; }

        public static void Main()
        {
            string folder = Path.Combine(Path.GetTempPath(), "VeltaLio.Libraries." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);

            // 004: the IoC container registers a service and resolves it.
            using (IIdeaContainer container = new IdeaContainer())
            {
                container.RegisterType<IGreeter, Greeter>(TypeLifetimeManager.Singleton);
                Console.WriteLine("004 IoC: " + container.Resolve<IGreeter>().Greet("container"));
            }

            // 014: while the lock is held, a second holder gives up after its timeout.
            string lockFile = Path.Combine(folder, "model.lock");
            using (new LockFileBasedOnFileExistence(lockFile, 1000))
            {
                Console.WriteLine("014 file lock: taken");
                try
                {
                    new LockFileBasedOnFileExistence(lockFile, 200).Dispose();
                }
                catch (ApplicationException ex)
                {
                    Console.WriteLine("014 file lock: second holder: " + ex.Message);
                }
            }

            // 002 and 001: the diagnostics log to a file and the console (no DSN: no crash reports), through a named
            // logger and through the plug-in logger.
            using (IdeaDiagnostics.Init("Libraries.log", logToConsole: true, ideaDiagnosticsSettings: new IdeaDiagnosticsSettings { LogDirectoryPath = folder }))
            {
                IdeaDiagnostics.GetLogger("example.libraries").LogInformation("002 diagnostics: {Count} libraries shown", 6);
                PluginLogger.GetPluginLogger("example.plugin").LogInformation("001 plug-in logger: a plug-in's message");
            }
            Console.Write("002 log file:\n" + File.ReadAllText(Path.Combine(folder, "Libraries.log")));

            // 005: a member's results to bytes and back.
            var section = new ResultOnSection { Position = 0.5 };
            section.Results.Add(new ResultOfInternalForces { My = -12.5 });
            var member = new ResultOnMember(new Member { MemberType = MemberType.Element, Id = 1 }, ResultType.InternalForces);
            member.Results.Add(section);
            byte[] bytes = ResultsTransfer.Serialize(new[] { new OpenModelResult { ResultOnMembers = { new ResultOnMembers { Members = { member } } } } });
            ResultOnMember back = ResultsTransfer.Deserialize(bytes)[0].ResultOnMembers[0].Members[0];
            var forces = (ResultOfInternalForces)((ResultOnSection)back.Results[0]).Results[0];
            Console.WriteLine($"005 results transfer: {bytes.Length} bytes, read back: member {back.Member.Id}, My = {forces.My}");

            // 011: the version of an Open Model XML file.
            string model = Path.Combine(folder, "model.xml");
            File.WriteAllText(model, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<OpenModel xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">\n  <Version>2.1</Version>\n</OpenModel>\n");
            Console.WriteLine("011 model version: " + ModelVersionReader.TryRead(File.ReadAllText(model)));

            Directory.Delete(folder, true);
        }
    }
}
