// Stand-in for the CAD host's parameters (Grasshopper.Kernel, Grasshopper.Kernel.Parameters): the
// inputs and outputs of a component. A parameter keeps the data it was given (persistent data), the
// data of the last solution (volatile data), and its wires to other parameters.
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;

namespace Grasshopper.Kernel
{
    public enum GH_ParamAccess { item, list, tree }

    public enum GH_DataMapping { None, Flatten }

    public enum GH_ParameterSide { Input, Output }

    public interface IGH_PreviewObject
    {
        bool Hidden { get; set; }
    }

    public interface IGH_Param
    {
        string Name { get; set; }
        string NickName { get; set; }
        string Description { get; set; }
        GH_ParamAccess Access { get; set; }
        bool Optional { get; set; }
        GH_DataMapping DataMapping { get; set; }

        /// <summary>The outputs wired into this input.</summary>
        IList<IGH_Param> Sources { get; }

        /// <summary>The inputs this output is wired into.</summary>
        IList<IGH_Param> Recipients { get; }

        /// <summary>The data of the last solution.</summary>
        GH_Structure<IGH_Goo> VolatileData { get; }

        /// <summary>Wires the output of another component into this input.</summary>
        void AddSource(IGH_Param source);

        /// <summary>The values this input uses when nothing is wired into it (branch {0}); objects are wrapped as goo.</summary>
        void SetPersistentData(params object[] values);
    }

    public class GH_Param : IGH_Param, IGH_PreviewObject
    {
        private readonly List<IGH_Goo> _persistent = new List<IGH_Goo>();

        public string Name { get; set; }
        public string NickName { get; set; }
        public string Description { get; set; }
        public GH_ParamAccess Access { get; set; }
        public bool Optional { get; set; }
        public GH_DataMapping DataMapping { get; set; }
        public bool Hidden { get; set; }
        public IList<IGH_Param> Sources { get; } = new List<IGH_Param>();
        public IList<IGH_Param> Recipients { get; } = new List<IGH_Param>();
        public GH_Structure<IGH_Goo> VolatileData { get; private set; } = new GH_Structure<IGH_Goo>();

        internal GH_Component Owner { get; set; }

        public void AddSource(IGH_Param source)
        {
            Sources.Add(source);
            source.Recipients.Add(this);
            Owner?.ExpireSolution(false);
        }

        public void SetPersistentData(params object[] values)
        {
            _persistent.Clear();
            _persistent.AddRange(values.Select(GH_DataAccess.ToGoo));
            Owner?.ExpireSolution(false);
        }

        internal void ClearData() => VolatileData = new GH_Structure<IGH_Goo>();

        /// <summary>Gathers the data of the wired outputs, or else the persistent data.</summary>
        internal void CollectData()
        {
            ClearData();
            if (Sources.Count == 0)
            {
                if (_persistent.Count > 0) VolatileData.AppendRange(_persistent, new GH_Path(0));
                return;
            }
            foreach (var source in Sources)
                for (int i = 0; i < source.VolatileData.PathCount; i++)
                    VolatileData.AppendRange(source.VolatileData.Branches[i], DataMapping == GH_DataMapping.Flatten ? new GH_Path(0) : source.VolatileData.Paths[i]);
        }
    }

    /// <summary>Registers the parameters of a component, in order.</summary>
    public class GH_ComponentParamServer
    {
        private readonly GH_Component _owner;

        internal GH_ComponentParamServer(GH_Component owner) { _owner = owner; }

        public List<IGH_Param> Input { get; } = new List<IGH_Param>();
        public List<IGH_Param> Output { get; } = new List<IGH_Param>();

        public bool RegisterInputParam(IGH_Param param, int index) => Register(Input, param, index);
        public bool RegisterOutputParam(IGH_Param param, int index) => Register(Output, param, index);

        internal bool Register(List<IGH_Param> list, IGH_Param param, int index)
        {
            if (param is GH_Param p) p.Owner = _owner;
            list.Insert(System.Math.Max(0, System.Math.Min(index, list.Count)), param);
            return true;
        }

        /// <summary>Tells the component that its parameters changed: its data is out of date.</summary>
        public void OnParametersChanged() => _owner.ExpireSolution(false);
    }
}

namespace Grasshopper.Kernel.Parameters
{
    public class Param_GenericObject : GH_Param { }

    public class Param_Integer : GH_Param
    {
        /// <summary>Names of values that the input offers to pick from.</summary>
        public List<KeyValuePair<string, int>> NamedValues { get; } = new List<KeyValuePair<string, int>>();

        public void AddNamedValue(string name, int value) => NamedValues.Add(new KeyValuePair<string, int>(name, value));
    }

    public class Param_Number : GH_Param { }

    public class Param_String : GH_Param { }
}
