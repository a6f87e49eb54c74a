using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Xunit;

namespace VeltaLio.Tests
{
	/// <summary>
	/// Runs components as the host does: the plug-in loaded from its own folder, its components emitted by id, placed on a
	/// document, given values or wired to each other, and solved.
	/// </summary>
	public abstract class HostTests
	{
		static HostTests() => Instances.ComponentServer.LoadAssembly(typeof(HostTests).Assembly
			.GetCustomAttributes<AssemblyMetadataAttribute>().Single(a => a.Key == "PlugIn").Value);

		protected readonly GH_Document _doc = new GH_Document();

		/// <summary>Places the component; each input gets an output param (a wire), several values (an array) or one value; null leaves it empty.</summary>
		protected GH_Component Add(string id, params object[] inputs)
		{
			var component = Instances.ComponentServer.EmitObject(new Guid(id));
			_doc.AddObject(component);
			for (int i = 0; i < inputs.Length; i++)
			{
				switch (inputs[i])
				{
					case null: break;
					case IGH_Param source: component.Params.Input[i].AddSource(source); break;
					case IGH_Param[] sources: foreach (var source in sources) component.Params.Input[i].AddSource(source); break;
					case object[] values: component.Params.Input[i].SetPersistentData(values); break;
					default: component.Params.Input[i].SetPersistentData(inputs[i]); break;
				}
			}
			return component;
		}

		protected static IGH_Param Out(GH_Component component, int index = 0) => component.Params.Output[index];

		protected static List<IGH_Goo> All(GH_Component component, int index = 0) =>
			component.Params.Output[index].VolatileData.Branches.SelectMany(b => b).ToList();

		protected static T One<T>(GH_Component component, int index = 0) => (T)All(component, index).Single();

		protected static object Value(GH_Component component, int index = 0) => All(component, index).Single().ScriptVariable();

		/// <summary>Solves what is out of date: everything at first, then what changed and what lies downstream of it.</summary>
		protected void Solve() => _doc.NewSolution(false);

		/// <summary>
		/// Starts solutions (a solve, a press of a Run button) and waits, while components work on other threads and
		/// solve again, until the component has output data or an error or plain message.
		/// </summary>
		protected void SolveUntil(GH_Component component, Action start = null)
		{
			using (var done = new ManualResetEventSlim())
			{
				EventHandler ended = (sender, e) =>
				{
					if (component.Params.Output.Any(p => p.VolatileData.DataCount > 0)
						|| component.RuntimeMessages(GH_RuntimeMessageLevel.Error).Count + component.RuntimeMessages(GH_RuntimeMessageLevel.Blank).Count > 0)
						done.Set();
				};
				_doc.SolutionEnd += ended;
				try
				{
					(start ?? Solve)();
					Assert.True(done.Wait(TimeSpan.FromSeconds(90)), component.Name + " did not finish");
				}
				finally
				{
					_doc.SolutionEnd -= ended;
				}
			}
		}
	}
}
