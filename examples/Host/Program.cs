/*
 * Acts as a stand-alone Grasshopper host for the plug-in. It loads the assembly into the component
 * server and lists every component with its category, sub-category and parameter counts. It then
 * places eight components on a new document and wires them by parameter index into a two-member
 * frame of a column and a beam. After solving the document once, it prints each component's output
 * data and runtime messages. The exit code reports whether the XML file exists.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Grasshopper;
using Grasshopper.Kernel;
using Rhino.Geometry;

namespace VeltaLio.Host
{
    /// <summary>
    /// Does the host's part: loads the plug-in (the path given, or the one built beside this example), creates
    /// every component and reads its icon, then wires an Open Model of points and members on a document, solves it
    /// and saves the model as XML (to the path given second, or a temporary file).
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Without arguments, the plug-in path comes from the assembly's "PlugIn" metadata;
            // Single throws if there is not exactly one such entry.
            string plugIn = args.Length > 0 ? args[0] : typeof(Program).Assembly
                .GetCustomAttributes<AssemblyMetadataAttribute>().Single(a => a.Key == "PlugIn").Value;
            string xml = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "frame.xml");

            var server = Instances.ComponentServer;
            // The full path is resolved first, so a relative argument is taken against the current
            // directory.
            var info = server.LoadAssembly(Path.GetFullPath(plugIn));
            var components = server.ObjectProxies.ToList();
            Console.WriteLine($"{info.Name} {info.Version}: {components.Count} components, {components.Count(c => c.Exposure.HasFlag(GH_Exposure.hidden))} hidden, {components.Count(c => c.Icon_24x24 != null)} with icons");
            foreach (var c in components.OrderBy(c => c.SubCategory).ThenBy(c => c.Name))
                Console.WriteLine($"  {c.Category} /{c.SubCategory}: {c.Name} ({c.Params.Input.Count} in, {c.Params.Output.Count} out)");

            var doc = new GH_Document();
            // Creates the component whose id is given and adds it to the document; wiring is valid
            // only after both ends are on the same document.
            GH_Component Place(string id)
            {
                var component = server.EmitObject(new Guid(id));
                doc.AddObject(component);
                return component;
            }

            var model = Place("1731855b-deed-42fa-87fd-6fc19b0369d9");        // Create Open Model
            var steel = Place("2e21f229-9452-4547-af1c-3e3610fa34e4");        // Material By Name
            var shape = Place("26053b6a-8080-4a2f-b108-7f2d2d9ce827");        // Shape By Name
            var section = Place("a950ba07-160b-40e7-b07e-f498bc572df6");      // Create Cross-section
            var points = Place("C8F47F4F-E47D-410A-9E46-F30FD74468FC");       // Create Point3D
            var members = Place("1745FED4-0B6C-482A-BC08-74DE5B1AC2D9");      // Create Member 1D
            var modify = Place("37A82E43-21DC-4E11-8CC8-1E05D4022EE2");       // Modify Open Model
            var save = Place("7b16e83b-01ad-4ef6-8ba2-fd281637c4fd");         // Save XML

            // Inputs are addressed by position, so these indices must follow each component's
            // parameter order; reordering a component's inputs breaks this wiring without a
            // compile error.
            steel.Params.Input[0].SetPersistentData("S355");
            shape.Params.Input[0].SetPersistentData("IPE300");
            section.Params.Input[0].SetPersistentData("IPE300");
            section.Params.Input[1].AddSource(shape.Params.Output[0]);
            section.Params.Input[2].AddSource(steel.Params.Output[0]);
            // The three points make a 3-unit column from the foot up to the node and a 5-unit beam
            // from the node along x to the end.
            Point3d foot = new Point3d(0, 0, 0), node = new Point3d(0, 0, 3), end = new Point3d(5, 0, 3);
            points.Params.Input[0].SetPersistentData(foot, node, end);
            points.Params.Input[1].SetPersistentData("N1", "N2", "N3");
            // Names and ids are matched to the points by list position: N1 with id 1 at the foot,
            // N3 with id 3 at the end.
            points.Params.Input[2].SetPersistentData(1, 2, 3);
            members.Params.Input[0].SetPersistentData(new LineCurve(foot, node), new LineCurve(node, end));
            members.Params.Input[1].AddSource(section.Params.Output[0]);
            // Names the two line members in order: C1 is the foot-to-node line, B1 the node-to-end
            // line.
            members.Params.Input[7].SetPersistentData("C1", "B1");
            modify.Params.Input[0].AddSource(model.Params.Output[0]);
            modify.Params.Input[1].AddSource(points.Params.Output[0]);
            modify.Params.Input[2].AddSource(members.Params.Output[0]);
            save.Params.Input[0].AddSource(modify.Params.Output[0]);
            save.Params.Input[1].SetPersistentData(xml);

            // Expires and solves the whole document once; the Save XML component writes the file
            // during this solution.
            doc.NewSolution(true);
            foreach (var component in doc.Objects)
            {
                Console.WriteLine(component.Name);
                foreach (var output in component.Params.Output)
                    Console.WriteLine($"  {output.Name}: {string.Join("; ", output.VolatileData.Branches.SelectMany(b => b))}");
                foreach (GH_RuntimeMessageLevel level in Enum.GetValues(typeof(GH_RuntimeMessageLevel)))
                    foreach (string message in component.RuntimeMessages(level))
                        Console.WriteLine($"  {level}: {message}");
            }
            Console.WriteLine(File.Exists(xml) ? $"Saved {new FileInfo(xml).Length} bytes of Open Model XML to {xml}" : "Nothing saved");
            // Exit code 0 when the file is present after the solution, 1 otherwise, so scripts can
            // check the run without parsing output.
            return File.Exists(xml) ? 0 : 1;
        }
    }
}
