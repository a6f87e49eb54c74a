/*
 * Two components build connection points from 1D members. IomPointCreate makes one connection
 * point at a given centre from the supplied members and also outputs the connected members that
 * the new point reports. IomConnectionPointsCreate passes the whole member list to
 * ConnectionPointUtils.ConnectionPointsFromMembers, together with optional filter locations, a
 * minimum member count and a tolerance. Both components unwrap each GH_IdeaMember1d to its Value
 * before building, and wrap the results back in goo for output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel;
using PrideZa.IOM2Rhino.RhinoObjects;
using PrideZa.IOM2Rhino.Utils;
using VeltaLio.GHGoo;
using VeltaLio.Properties;
using Rhino.Geometry;

namespace VeltaLio.Components
{
    public class IomPointCreate : GH_Component
    {
        public IomPointCreate() : base("Create Connection Point (IOM)",
            "CP",
            "Create a Connection Point From a List of Member 1D's",
            "IDEA StatiCa", "  Open Model Create")
        { }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("Centre Point", "L", "Origin of Connection Point", GH_ParamAccess.item);
            pManager.AddGenericParameter("Member1Ds", "M", "Member 1D's to be apart of the Connection Point",
                GH_ParamAccess.list);
            pManager.AddGenericParameter("Name", "N", "Optional Name", GH_ParamAccess.item);
            pManager[2].Optional = true;
        }

        public override GH_Exposure Exposure => GH_Exposure.secondary;

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection Point", "CP", "Connection Point", GH_ParamAccess.item);
            pManager.AddGenericParameter("Connected Members", "CM", "Connected Members in the Connection Point",
                GH_ParamAccess.list);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            var members = new List<GH_IdeaMember1d>();
            var centrePtLoc = Point3d.Unset;
            // If the centre is missing, the solve stops before anything is built. The Unset
            // starting value is never used.
            if (!DA.GetData(0, ref centrePtLoc)) return;

            // The centre is wrapped as a RhinoPoint because that is the form the connection point
            // constructor takes.
            var cpRhinoPt = new RhinoPoint(centrePtLoc, "", 0);

            // The member list is required too. Without it, the solve stops and the RhinoPoint
            // created above is discarded.
            if (!DA.GetDataList(1, members)) return;

            var name = "";
            // Name is optional. When nothing is supplied, the local keeps its starting value and
            // is passed to the constructor as is.
            DA.GetData(2, ref name);

            var newCp = new RhinoConnectionPoint(cpRhinoPt,
                members.Select(x => x.Value).ToList(), name);
            DA.SetData(0, new GH_IdeaConnectionPoint(newCp));
            // Connected members are read from the newly built point rather than from the input
            // list, so they show what the constructor produced from those members.
            DA.SetDataList(1, newCp.GetConnectedMembers().ConvertAll(x => new GH_IdeaConnectedMember(x)));
        }

        protected override System.Drawing.Bitmap Icon => Resources.point_add;

        public override Guid ComponentGuid => new Guid("{ea70a19e-27ed-4b33-a632-d272f74c5992}");
    }
    public class IomConnectionPointsCreate : GH_Component
    {
        public IomConnectionPointsCreate() : base("Create Auto Connection Points (IOM)",
            "CP",
            "Automatically Create a list of Connection Point From a List of Member 1D's",
            "IDEA StatiCa", "  Open Model Create")
        { }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Member1Ds", "M",
                "Member 1D's to be searched for Connection Point creation", GH_ParamAccess.list);
            pManager.AddPointParameter("Filter Points", "FP", "[OPTIONAL] Locations in which to filter created connection points. Only create connections at these locations", GH_ParamAccess.list);
            pManager.AddIntegerParameter("Min Number of Members", "FM", "[OPTIONAL] Remove Connection Points with less than this number of Members in the found Connection", GH_ParamAccess.item, 1);
            // The default of 0.001 in metres corresponds to 1 mm.
            pManager.AddNumberParameter("Tolerance", "T", "Tolerance for inclusion of Interconnection Member Points into a Connection [m]", GH_ParamAccess.item, 0.001);
            pManager[1].Optional = true;
            // Flattening merges members and filter points from all branches into single lists. All
            // members are therefore searched together in one solve instead of once per branch.
            pManager[0].DataMapping = pManager[1].DataMapping = GH_DataMapping.Flatten;
        }

        public override GH_Exposure Exposure => GH_Exposure.secondary;

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection Points", "CP", "Auto Created Connection Points",
                GH_ParamAccess.list);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            var members = new List<GH_IdeaMember1d>();
            var filterPoints = new List<Point3d>();

            // These local defaults match the registered ones. If GetData leaves a value unchanged,
            // the same numbers still apply.
            var minNumberOfMembers = 1;
            var tolerance = 1e-3;

            if (!DA.GetDataList(0, members)) return;
            // The filter points are optional. When none are connected, the list stays empty and is
            // passed on unchanged.
            DA.GetDataList(1, filterPoints);
            DA.GetData(2, ref minNumberOfMembers);
            DA.GetData(3, ref tolerance);

            // The search, filtering and tolerance handling all happen inside
            // ConnectionPointsFromMembers. This component only collects the inputs and wraps the
            // result.
            var cps = ConnectionPointUtils.ConnectionPointsFromMembers(members.Select(x => x.Value).ToList(),
                filterPoints, minNumberOfMembers, tolerance);
            DA.SetDataList(0, cps.ConvertAll(x => new GH_IdeaConnectionPoint(x)));
        }

        protected override System.Drawing.Bitmap Icon => Resources.point_add;

        public override Guid ComponentGuid => new Guid("{87AC2FAC-B403-4376-AE55-B4FBB401EBEE}");
    }
}
