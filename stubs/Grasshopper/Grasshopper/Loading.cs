// Stand-in for the CAD host's plug-in loading (Grasshopper.Instances, GH_AssemblyInfo,
// GH_AssemblyPriority): the component server loads a plug-in assembly as the host does: it runs
// the assembly's priority loaders, takes its assembly info, and registers every public component
// class with a public parameterless constructor under its ComponentGuid. The plug-in's dependencies
// are found in the plug-in's folder.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using Grasshopper.Kernel;

namespace Grasshopper
{
    public static class Instances
    {
        public static GH_ComponentServer ComponentServer { get; } = new GH_ComponentServer();
    }
}

namespace Grasshopper.Kernel
{
    public enum GH_LoadingInstruction { Proceed, Abort }

    /// <summary>Describes a plug-in assembly.</summary>
    public abstract class GH_AssemblyInfo
    {
        public virtual string Name => GetType().Assembly.GetName().Name;
        public virtual string Description => string.Empty;
        public virtual Bitmap Icon => null;
        public virtual Guid Id => Guid.Empty;
        public virtual string Version => GetType().Assembly.GetName().Version.ToString();
    }

    /// <summary>Runs before the components of its assembly are loaded; Abort stops the loading.</summary>
    public abstract class GH_AssemblyPriority
    {
        public abstract GH_LoadingInstruction PriorityLoad();
    }

    public class GH_ComponentServer
    {
        private readonly List<GH_AssemblyInfo> _libraries = new List<GH_AssemblyInfo>();
        private readonly Dictionary<Guid, GH_Component> _components = new Dictionary<Guid, GH_Component>();

        public IReadOnlyList<GH_AssemblyInfo> Libraries => _libraries;

        /// <summary>One instance of each loaded component, for its names, category and id.</summary>
        public IEnumerable<GH_Component> ObjectProxies => _components.Values;

        /// <summary>Loads the plug-in at the path; null when a priority loader aborts.</summary>
        public GH_AssemblyInfo LoadAssembly(string path)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(path));
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                string file = Path.Combine(folder, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };
            var assembly = Assembly.LoadFrom(path);
            var types = assembly.GetExportedTypes().Where(t => !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null).ToList();
            foreach (var type in types.Where(t => typeof(GH_AssemblyPriority).IsAssignableFrom(t)))
                if (((GH_AssemblyPriority)Activator.CreateInstance(type)).PriorityLoad() == GH_LoadingInstruction.Abort) return null;
            var info = types.Where(t => typeof(GH_AssemblyInfo).IsAssignableFrom(t)).Select(t => (GH_AssemblyInfo)Activator.CreateInstance(t)).FirstOrDefault();
            if (info != null) _libraries.Add(info);
            foreach (var type in types.Where(t => typeof(GH_Component).IsAssignableFrom(t)))
            {
                var component = (GH_Component)Activator.CreateInstance(type);
                if (!_components.ContainsKey(component.ComponentGuid)) _components.Add(component.ComponentGuid, component);
            }
            return info;
        }

        /// <summary>A new instance of the component with the id; null when none is loaded.</summary>
        public GH_Component EmitObject(Guid id) =>
            _components.TryGetValue(id, out var proxy) ? (GH_Component)Activator.CreateInstance(proxy.GetType()) : null;
    }
}
