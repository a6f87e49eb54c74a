// Stand-in for the CAD host's data trees (Grasshopper.Kernel.Data): paths such as {0;2}, and
// structures that keep a list of items (a branch) under each path, in path order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel.Types;

namespace Grasshopper.Kernel.Data
{
    public class GH_Path : IComparable<GH_Path>, IEquatable<GH_Path>
    {
        private readonly int[] _indices;

        public GH_Path(params int[] path) { _indices = (int[])path.Clone(); }
        public GH_Path(GH_Path other) : this(other._indices) { }

        public GH_Path AppendElement(int element) => new GH_Path(_indices.Concat(new[] { element }).ToArray());

        public int CompareTo(GH_Path other)
        {
            for (int i = 0; i < Math.Min(_indices.Length, other._indices.Length); i++)
                if (_indices[i] != other._indices[i]) return _indices[i].CompareTo(other._indices[i]);
            return _indices.Length.CompareTo(other._indices.Length);
        }

        public bool Equals(GH_Path other) => other != null && CompareTo(other) == 0;
        public override bool Equals(object obj) => Equals(obj as GH_Path);
        public override int GetHashCode() => _indices.Aggregate(17, (h, i) => h * 31 + i);
        public override string ToString() => "{" + string.Join(";", _indices) + "}";
    }

    /// <summary>A tree of any item type.</summary>
    public interface IGH_Structure
    {
        IList<GH_Path> Paths { get; }
        IList get_Branch(GH_Path path);
    }

    public class GH_Structure<T> : IGH_Structure where T : IGH_Goo
    {
        private readonly SortedList<GH_Path, List<T>> _branches = new SortedList<GH_Path, List<T>>();

        public int PathCount => _branches.Count;
        public IList<GH_Path> Paths => _branches.Keys;
        public IList<List<T>> Branches => _branches.Values;
        public int DataCount => _branches.Values.Sum(b => b.Count);

        /// <summary>The branch at the path, made empty when it was not there.</summary>
        public List<T> EnsurePath(GH_Path path)
        {
            if (!_branches.TryGetValue(path, out var branch)) _branches.Add(path, branch = new List<T>());
            return branch;
        }

        public void Append(T data, GH_Path path) => EnsurePath(path).Add(data);
        public void AppendRange(IEnumerable<T> data, GH_Path path) => EnsurePath(path).AddRange(data);

        /// <summary>The branch at the path; null when there is none.</summary>
        public IList get_Branch(GH_Path path) => _branches.TryGetValue(path, out var branch) ? branch : null;
    }
}
