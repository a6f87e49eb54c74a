// Stand-in for the CAD host's components (Grasshopper.Kernel.GH_Component and the data access it
// hands to SolveInstance): a component registers its input and output parameters, and each
// solution runs SolveInstance once per iteration over its item inputs, keeping the runtime
// messages it adds. Previews are plain data: nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using GH_IO.Serialization;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino.Display;
using Rhino.Geometry;

namespace Grasshopper.Kernel
{
    /// <summary>
    /// A component's constructor builds its parameter server and hands input and output managers to
    /// the Register methods, which append each parameter and return its index. Solve resets the
    /// expired flag, the messages and the outputs, then collects the inputs. It stops with a
    /// warning on the first required input that holds no data. Otherwise it runs SolveInstance once
    /// for each item of the largest item input, turns each exception into an Error message and goes
    /// on. Expiring sets the flag only once per solution and spreads to the owners of output
    /// recipients under the document's lock.
    /// </summary>
    [Flags]
    public enum GH_Exposure
    {
        hidden = 1, primary = 2, secondary = 4, tertiary = 8, quarternary = 16,
        quinary = 32, senary = 64, septenary = 128, obscure = 65536,
    }

    public enum GH_RuntimeMessageLevel { Blank, Remark, Warning, Error }

    public enum GH_DocumentContext { Loaded }

    public interface IGH_VariableParameterComponent
    {
        bool CanInsertParameter(GH_ParameterSide side, int index);
        bool CanRemoveParameter(GH_ParameterSide side, int index);
        IGH_Param CreateParameter(GH_ParameterSide side, int index);
        bool DestroyParameter(GH_ParameterSide side, int index);
        void VariableParameterMaintenance();
    }

    public interface IGH_PreviewData
    {
        BoundingBox ClippingBox { get; }
        void DrawViewportWires(GH_PreviewWireArgs args);
        void DrawViewportMeshes(GH_PreviewMeshArgs args);
    }

    public class GH_PreviewWireArgs
    {
        public GH_PreviewWireArgs(DisplayPipeline pipeline, Color color) { Pipeline = pipeline; Color = color; }
        public DisplayPipeline Pipeline { get; }
        public Color Color { get; }
    }

    public class GH_PreviewMeshArgs
    {
        public GH_PreviewMeshArgs(DisplayPipeline pipeline, DisplayMaterial material) { Pipeline = pipeline; Material = material; }
        public DisplayPipeline Pipeline { get; }
        public DisplayMaterial Material { get; }
    }

    /// <summary>What SolveInstance reads its inputs from and writes its outputs to, for one iteration.</summary>
    public interface IGH_DataAccess
    {
        int Iteration { get; }
        bool GetData<T>(int index, ref T destination);
        bool GetDataList<T>(int index, List<T> list);
        bool GetDataTree<T>(int index, out GH_Structure<T> tree) where T : IGH_Goo;
        bool SetData(int index, object data);
        bool SetDataList(int index, IEnumerable data);
        bool SetDataTree(int index, IGH_Structure tree);
        GH_Path ParameterTargetPath(int index);
    }

    public abstract class GH_Component
    {
        private readonly Dictionary<GH_RuntimeMessageLevel, List<string>> _messages = new Dictionary<GH_RuntimeMessageLevel, List<string>>();

        protected GH_Component(string name, string nickname, string description, string category, string subCategory)
        {
            Name = name;
            NickName = nickname;
            Description = description;
            Category = category;
            SubCategory = subCategory;
            Params = new GH_ComponentParamServer(this);
            RegisterInputParams(new GH_InputParamManager(this));
            RegisterOutputParams(new GH_OutputParamManager(this));
        }

        public string Name { get; set; }
        public string NickName { get; set; }
        public string Description { get; set; }
        public string Category { get; set; }
        public string SubCategory { get; set; }
        public string Message { get; set; }
        public GH_ComponentParamServer Params { get; }
        public abstract Guid ComponentGuid { get; }
        public virtual GH_Exposure Exposure => GH_Exposure.primary;
        protected virtual Bitmap Icon => null;

        /// <summary>The icon the host shows for the component.</summary>
        public Bitmap Icon_24x24 => Icon;

        /// <summary>True while the component waits to be solved again.</summary>
        internal bool Expired { get; private set; } = true;

        internal GH_Document Document { get; set; }

        protected abstract void RegisterInputParams(GH_InputParamManager pManager);
        protected abstract void RegisterOutputParams(GH_OutputParamManager pManager);
        protected abstract void SolveInstance(IGH_DataAccess DA);

        /// <summary>Runs after the iterations of each solution.</summary>
        protected virtual void AfterSolveInstance() { }

        /// <summary>
        /// Write and Read here store and restore nothing and only return true, whereas
        /// Grasshopper's base implementations persist the component's own state, such as its
        /// parameters.
        /// </summary>
        public virtual bool Write(GH_IWriter writer) => true;
        public virtual bool Read(GH_IReader reader) => true;
        public virtual void DocumentContextChanged(GH_Document document, GH_DocumentContext context) { }

        public GH_Document OnPingDocument() => Document;

        public void AddRuntimeMessage(GH_RuntimeMessageLevel level, string text)
        {
            lock (_messages)
            {
                if (!_messages.TryGetValue(level, out var list)) _messages[level] = list = new List<string>();
                list.Add(text);
            }
        }

        /// <summary>The messages of the given level that the last solution added.</summary>
        public IList<string> RuntimeMessages(GH_RuntimeMessageLevel level)
        {
            lock (_messages) return _messages.TryGetValue(level, out var list) ? list.ToList() : new List<string>();
        }

        /// <summary>Marks the component and everything downstream of it out of date; with recompute, the document solves again.</summary>
        public virtual void ExpireSolution(bool recompute)
        {
            var document = Document;
            if (document == null) { Expire(); return; }
            lock (document.SyncRoot) Expire();
            if (recompute) document.NewSolution(false);
        }

        private void Expire()
        {
            if (Expired) return;
            Expired = true;
            ExpireDownStreamObjects();
        }

        /// <summary>Marks the components wired to this one's outputs out of date.</summary>
        protected virtual void ExpireDownStreamObjects()
        {
            foreach (var recipient in Params.Output.SelectMany(p => p.Recipients).OfType<GH_Param>())
                recipient.Owner?.Expire();
        }

        /// <summary>
        /// One solution: gathers the inputs, then runs SolveInstance once per item of the longest
        /// item input (once when there is none). A missing input that is not optional skips it.
        /// </summary>
        internal void Solve()
        {
            Expired = false;
            lock (_messages) _messages.Clear();
            foreach (var p in Params.Output.OfType<GH_Param>()) p.ClearData();
            foreach (var p in Params.Input.OfType<GH_Param>()) p.CollectData();
            var missing = Params.Input.FirstOrDefault(p => !p.Optional && p.VolatileData.DataCount == 0);
            if (missing != null)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, $"Input parameter {missing.NickName} failed to collect data");
                return;
            }
            int iterations = Params.Input.Where(p => p.Access == GH_ParamAccess.item)
                .Select(p => p.VolatileData.DataCount).DefaultIfEmpty(1).Max();
            for (int i = 0; i < Math.Max(1, iterations); i++)
            {
                try { SolveInstance(new GH_DataAccess(this, i, iterations)); }
                catch (Exception ex) { AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Solution exception:" + ex.Message); }
            }
            AfterSolveInstance();
        }

        public class GH_InputParamManager
        {
            private readonly GH_Component _owner;

            internal GH_InputParamManager(GH_Component owner) { _owner = owner; }

            public IGH_Param this[int index] => _owner.Params.Input[index];
            private int ParamCount => _owner.Params.Input.Count;
            public IGH_Param GetParameter(int index) => this[index];
            public Param_Integer GetIntParam(int index) => this[index] as Param_Integer;

            private int Add(GH_Param param, string name, string nickname, string description, GH_ParamAccess access, object defaultValue)
            {
                param.Name = name;
                param.NickName = nickname;
                param.Description = description;
                param.Access = access;
                if (defaultValue != null) param.SetPersistentData(defaultValue);
                _owner.Params.RegisterInputParam(param, ParamCount);
                return ParamCount - 1;
            }

            public int AddGenericParameter(string name, string nickname, string description, GH_ParamAccess access) =>
                Add(new Param_GenericObject(), name, nickname, description, access, null);
            public int AddTextParameter(string name, string nickname, string description, GH_ParamAccess access, string defaultValue = null) =>
                Add(new Param_String(), name, nickname, description, access, defaultValue);
            public int AddIntegerParameter(string name, string nickname, string description, GH_ParamAccess access, int? defaultValue = null) =>
                Add(new Param_Integer(), name, nickname, description, access, defaultValue);
            public int AddNumberParameter(string name, string nickname, string description, GH_ParamAccess access, double? defaultValue = null) =>
                Add(new Param_Number(), name, nickname, description, access, defaultValue);
            /// <summary>
            /// Boolean, point, plane, vector and curve inputs get a plain GH_Param here, and so do
            /// those outputs below, while Grasshopper creates a typed parameter such as
            /// Param_Boolean or Param_Point that converts incoming data to its type; here data is
            /// converted only when GH_DataAccess.Cast runs in a GetData call.
            /// </summary>
            public int AddBooleanParameter(string name, string nickname, string description, GH_ParamAccess access, bool? defaultValue = null) =>
                Add(new GH_Param(), name, nickname, description, access, defaultValue);
            public int AddPointParameter(string name, string nickname, string description, GH_ParamAccess access) =>
                Add(new GH_Param(), name, nickname, description, access, null);
            public int AddPlaneParameter(string name, string nickname, string description, GH_ParamAccess access, Plane? defaultValue = null) =>
                Add(new GH_Param(), name, nickname, description, access, defaultValue);
            public int AddVectorParameter(string name, string nickname, string description, GH_ParamAccess access) =>
                Add(new GH_Param(), name, nickname, description, access, null);
            public int AddCurveParameter(string name, string nickname, string description, GH_ParamAccess access) =>
                Add(new GH_Param(), name, nickname, description, access, null);
        }

        public class GH_OutputParamManager
        {
            private readonly GH_Component _owner;

            internal GH_OutputParamManager(GH_Component owner) { _owner = owner; }

            public IGH_Param this[int index] => _owner.Params.Output[index];

            private int Add(GH_Param param, string name, string nickname, string description, GH_ParamAccess access)
            {
                param.Name = name;
                param.NickName = nickname;
                param.Description = description;
                param.Access = access;
                _owner.Params.RegisterOutputParam(param, _owner.Params.Output.Count);
                return _owner.Params.Output.Count - 1;
            }

            public int AddGenericParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_GenericObject(), name, nickname, description, access);
            public int AddTextParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_String(), name, nickname, description, access);
            public int AddIntegerParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_Integer(), name, nickname, description, access);
            public int AddNumberParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_Number(), name, nickname, description, access);
            public int AddBooleanParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new GH_Param(), name, nickname, description, access);
            public int AddPointParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new GH_Param(), name, nickname, description, access);
            public int AddPlaneParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new GH_Param(), name, nickname, description, access);
            public int AddCurveParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new GH_Param(), name, nickname, description, access);
            public int AddCircleParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new GH_Param(), name, nickname, description, access);
            public int AddBrepParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new GH_Param(), name, nickname, description, access);

            public void Register_GenericParam(string name, string nickname, string description) =>
                AddGenericParameter(name, nickname, description, GH_ParamAccess.item);
        }
    }

    /// <summary>
    /// The data access of one iteration. Item inputs give the iteration's item (the last one when
    /// they run short), list inputs all their items, tree inputs the whole tree. Item outputs
    /// collect in branch {0}; list and tree outputs get a branch {0;i} per iteration when there
    /// is more than one.
    /// </summary>
    internal class GH_DataAccess : IGH_DataAccess
    {
        private readonly GH_Component _component;
        private readonly int _iterations;

        internal GH_DataAccess(GH_Component component, int iteration, int iterations)
        {
            _component = component;
            Iteration = iteration;
            _iterations = iterations;
        }

        public int Iteration { get; }

        private IGH_Param Input(int index) => _component.Params.Input[index];
        private IGH_Param Output(int index) => _component.Params.Output[index];
        /// <summary>
        /// Items joins every branch into one list, so item and list inputs lose their tree
        /// structure: for branches {0} and {1} of three items each, a list input gives all six
        /// items in every iteration, whereas Grasshopper would give one branch of three per
        /// iteration.
        /// </summary>
        private static List<IGH_Goo> Items(IGH_Param param) => param.VolatileData.Branches.SelectMany(b => b).ToList();

        public bool GetData<T>(int index, ref T destination)
        {
            var items = Items(Input(index));
            if (items.Count == 0 || !Cast(items[Math.Min(Iteration, items.Count - 1)], out T value)) return false;
            destination = value;
            return true;
        }

        public bool GetDataList<T>(int index, List<T> list)
        {
            var items = Items(Input(index));
            foreach (var goo in items)
                if (Cast(goo, out T value)) list.Add(value);
            return items.Count > 0;
        }

        public bool GetDataTree<T>(int index, out GH_Structure<T> tree) where T : IGH_Goo
        {
            var data = Input(index).VolatileData;
            tree = new GH_Structure<T>();
            for (int i = 0; i < data.PathCount; i++)
            {
                var branch = tree.EnsurePath(data.Paths[i]);
                foreach (var goo in data.Branches[i])
                    if (Cast(goo, out T value)) branch.Add(value);
            }
            return true;
        }

        /// <summary>
        /// Target paths always start from {0}: item outputs share one branch, and other outputs get
        /// {0;i} per iteration. Grasshopper derives these paths from the paths of the input data,
        /// so inputs on other paths still give outputs under {0} here.
        /// </summary>
        public GH_Path ParameterTargetPath(int index) =>
            _iterations > 1 && Output(index).Access != GH_ParamAccess.item ? new GH_Path(0, Iteration) : new GH_Path(0);

        public bool SetData(int index, object data)
        {
            Output(index).VolatileData.Append(ToGoo(data), ParameterTargetPath(index));
            return true;
        }

        public bool SetDataList(int index, IEnumerable data)
        {
            var branch = Output(index).VolatileData.EnsurePath(ParameterTargetPath(index));
            if (data != null) branch.AddRange(data.Cast<object>().Select(ToGoo));
            return true;
        }

        public bool SetDataTree(int index, IGH_Structure tree)
        {
            var output = Output(index).VolatileData;
            foreach (var path in tree.Paths)
                output.AppendRange(tree.get_Branch(path).Cast<object>().Select(ToGoo), path);
            return true;
        }

        /// <summary>The goo itself, what it casts to, its value, a new goo of type T made from it, or a converted number or text.</summary>
        internal static bool Cast<T>(IGH_Goo goo, out T value)
        {
            value = default;
            if (goo == null) return false;
            if (goo is T same) { value = same; return true; }
            if (goo.CastTo(out value)) return true;
            object raw = goo.ScriptVariable();
            if (raw is T plain) { value = plain; return true; }
            if (typeof(IGH_Goo).IsAssignableFrom(typeof(T)) && !typeof(T).IsAbstract && typeof(T).GetConstructor(Type.EmptyTypes) != null)
            {
                var made = (IGH_Goo)Activator.CreateInstance(typeof(T));
                if (made.CastFrom(raw) || made.CastFrom(goo)) { value = (T)made; return true; }
            }
            if (raw is IConvertible && (typeof(T).IsPrimitive || typeof(T) == typeof(string)))
            {
                try { value = (T)System.Convert.ChangeType(raw, typeof(T), CultureInfo.InvariantCulture); return true; }
                catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException) { }
            }
            return false;
        }

        /// <summary>Wraps a value in the goo for its type; other objects go in an object wrapper.</summary>
        internal static IGH_Goo ToGoo(object data)
        {
            switch (data)
            {
                case null: return null;
                case IGH_Goo goo: return goo;
                case string s: return new GH_String(s);
                case bool b: return new GH_Boolean(b);
                case int i: return new GH_Integer(i);
                case double d: return new GH_Number(d);
                case Point3d p: return new GH_Point(p);
                case Plane p: return new GH_Plane(p);
                case Curve c: return new GH_Curve(c);
                case Brep b: return new GH_Brep(b);
                default: return new GH_ObjectWrapper(data);
            }
        }
    }
}
