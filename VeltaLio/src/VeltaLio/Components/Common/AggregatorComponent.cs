/*
 * Collects one result string per input row over successive solutions and writes all rows to a CSV
 * file. The Inputs tree sets the row count, one row per branch, and the cache is sized to match
 * it. Each solution stores the current Outputs, joined into one string, in the first unfilled
 * cache slot. When Write is true, each branch is written with its cached result. A change in
 * branch count or a true Reset rebuilds the cache. The cache is also saved and restored with the
 * document through Write and Read.
 */
using GH_IO.Serialization;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace VeltaLio.Components.Common
{
    public class AggregatorComponent : GH_Component
    {
        /// <summary>
        /// Marks a cache slot that has not been filled yet; UpdateCache looks for the first slot
        /// equal to it.
        /// </summary>
        private const string Unknown = "Unknown";
        /// <summary>
        /// Holds one string per input branch, so index i pairs with branch i when writing; it
        /// survives between solutions.
        /// </summary>
        private List<string> _outputCache = new List<string>();

        public AggregatorComponent()
          : base("CSV Aggregator", "CSVAg", "Aggregates constant Inputs with gradually supplied Outputs and writes them to CSV.",
                 "IDEA StatiCa", "Tools")
        { }

        public override GH_Exposure Exposure => GH_Exposure.secondary;
        protected override Bitmap Icon => Properties.Resources.IDEALogo_24_gray;

        public override Guid ComponentGuid => new Guid("9D16A2CC-5B0E-44CE-9B6B-53C5E1D8D572");

        protected override void RegisterInputParams(GH_InputParamManager p)
        {
            p.AddTextParameter("FilePath", "F", "Directory or file path of the CSV.", GH_ParamAccess.item);
            p.AddGenericParameter("Inputs", "I", "Constant data – each branch is a row, first column.", GH_ParamAccess.tree);
            p.AddGenericParameter("Outputs", "O", "Changing data – list cached into the second column.", GH_ParamAccess.list);
            p.AddBooleanParameter("Write", "W", "True ➜ append CSV with current cached rows.", GH_ParamAccess.item, false);
            p.AddBooleanParameter("Reset", "R", "True ➜ clear cached Outputs.", GH_ParamAccess.item, false);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager p)
        {
            p.AddBooleanParameter("Saved", "S", "True if rows were written during this solution.", GH_ParamAccess.item);
            p.AddTextParameter("Path", "P", "Resolved CSV path.", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // A null path ends the solution without setting any output.
            string path = GetFilePath(DA);
            if (string.IsNullOrEmpty(path)) return;

            var inputsTree = GetInputsTree(DA);
            if (inputsTree == null) return;

            var outputsList = GetOutputsList(DA);
            bool write = GetWriteFlag(DA);
            bool reset = GetResetFlag(DA);

            // Each branch of the Inputs tree counts as one CSV row.
            int totalRows = inputsTree.PathCount;

            // For example, if the tree grows from 3 to 4 branches, the cache becomes four Unknown
            // slots and earlier results are lost. With Reset the solution ends here, so the
            // current Outputs are not cached; after a size change it continues and the current
            // Outputs fill slot 0.
            if (ShouldResetCache(reset, totalRows))
            {
                ResetCache(totalRows);
                if (reset) return;
            }

            UpdateCache(outputsList);

            if (write)
            {
                // Saved is false when no write was requested or the write failed.
                write = WriteToCsv(path, inputsTree, totalRows);
            }

            Push(write, path, DA);
        }

        private string GetFilePath(IGH_DataAccess DA)
        {
            string path = null;

            if (!DA.GetData(0, ref path) || string.IsNullOrWhiteSpace(path))
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "File path is empty.");
                return null;
            }

            // A relative path is resolved against the process's current directory.
            path = Path.GetFullPath(path);

            // When a directory is given, the file aggregated.csv inside it is used.
            if (Directory.Exists(path))
            {
                path = Path.Combine(path, "aggregated.csv");
            }
            else if (!Directory.Exists(Path.GetDirectoryName(path)))
            {
                // A missing parent directory only raises this error; the path is still returned
                // and used.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "File path is not valid.");
            }

            return path;
        }

        private GH_Structure<IGH_Goo> GetInputsTree(IGH_DataAccess DA)
        {
            var inputs = new GH_Structure<IGH_Goo>();
            // A missing tree or one with no paths stops the solution.
            if (!DA.GetDataTree(1, out inputs) || inputs == null || inputs.PathCount == 0)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Inputs tree is empty.");
                return null;
            }
            return inputs;
        }

        private List<IGH_Goo> GetOutputsList(IGH_DataAccess DA)
        {
            var outputs = new List<IGH_Goo>();
            // An unconnected or empty Outputs gives an empty list, which caches as an empty
            // string.
            DA.GetDataList(2, outputs);
            return outputs;
        }

        private bool GetWriteFlag(IGH_DataAccess DA)
        {
            bool write = false;
            DA.GetData(3, ref write);
            return write;
        }

        private bool GetResetFlag(IGH_DataAccess DA)
        {
            bool reset = false;
            DA.GetData(4, ref reset);
            return reset;
        }

        private bool ShouldResetCache(bool reset, int rowCount)
        {
            return reset || _outputCache.Count != rowCount;
        }

        private void ResetCache(int rowCount)
        {
            _outputCache = Enumerable.Repeat(Unknown, rowCount).ToList();
        }

        private void UpdateCache(List<IGH_Goo> outputsList)
        {
            // Only the first Unknown slot is filled per solution, so rows fill in branch order,
            // one per solution. With cache [Unknown, Unknown] and Outputs [1.2, OK], the cache
            // becomes ["1.2, OK", Unknown]. Once no Unknown slot is left, new Outputs are ignored
            // until the cache is reset.
            var idx = _outputCache.FindIndex(val => val == Unknown);
            if (idx != -1)
            {
                // Null items become empty strings, so [1.2, null, OK] gives "1.2, , OK".
                var combined = string.Join(", ", outputsList.Select(output => output?.ToString() ?? string.Empty));
                if(idx > _outputCache.Count)
                {
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Overflow");
                    return;
                }
                _outputCache[idx] = combined;
            }
        }

        private bool WriteToCsv(string pathIn, GH_Structure<IGH_Goo> inputsTree, int rowCount)
        {
            try
            {
                // With append set to false the file is overwritten, so each write replaces the
                // contents with every row, including rows still marked Unknown.
                using (var sw = new StreamWriter(pathIn, false))
                {
                    for (int i = 0; i < rowCount; i++)
                    {
                        // Rows follow the order of the tree's Paths list.
                        var branch = inputsTree.get_Branch(inputsTree.Paths[i]);
                        var values = branch.Cast<IGH_Goo>().Select(g => g?.ToString() ?? string.Empty);
                        // Branch [A, B] with cached "1.2, OK" produces the line "A|B,1.2, OK".
                        var rowText = string.Join("|", values);
                        var outText = _outputCache[i];
                        sw.WriteLine($"{rowText},{outText}");
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception message from opening or writing the file is shown, and Saved
                // becomes false.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
                return false;
            }
        }

        public override bool Write(GH_IWriter writer)
        {
            // Stores the count first, then each entry under key O plus its index; Read expects
            // exactly these keys.
            writer.SetInt32("CacheCount", _outputCache.Count);
            for (int i = 0; i < _outputCache.Count; i++) writer.SetString($"O{i}", _outputCache[i]);
            return base.Write(writer);
        }

        public override bool Read(GH_IReader reader)
        {
            int cnt = reader.GetInt32("CacheCount");
            // The list is first filled to the stored count so that the indexed assignments below
            // have slots to write into.
            _outputCache = new List<string>(Enumerable.Repeat(Unknown, cnt));
            for (int i = 0; i < cnt; i++) _outputCache[i] = reader.GetString($"O{i}");
            return base.Read(reader);
        }

        private void Push(bool saved, string path, IGH_DataAccess DA)
        {
            DA.SetData(0, saved);
            DA.SetData(1, path);
        }
    }
}
