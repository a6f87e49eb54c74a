/*
 * Grasshopper components that turn canvas inputs into structural model objects, and one that turns
 * a parametric cross-section back into its parts. One splits a section into name, material, type,
 * parameter lists and mirror and axis flags. Others build section shapes from a type code plus
 * numbers, from a library lookup, or from a planar outline with openings, and the rest wrap weld
 * properties, database bolt assemblies and load groups. Each class registers its inputs and
 * outputs in order, and SolveInstance reads and writes by those same zero-based indices, so the
 * two must stay in step. Enumerated choices arrive as integers, are cast to the matching enum, and
 * results leave wrapped in the GH_Idea wrapper types.
 */
using Grasshopper.Kernel;
using SyneLin.OpenModel.CrossSection;
using PrideZa.IOM2Rhino;
using System;
using System.Collections.Generic;
using System.Linq;
using Properties = VeltaLio.Properties;

namespace PrideZa.Grasshopper
{

    /// <summary>
    /// Reads one cross-section wrapper and fans its properties out over nine outputs, indices 0 to
    /// 8.
    /// </summary>
    public class IomSectionDeconstruct : GH_Component
    {
        public IomSectionDeconstruct()
           : base("Deconstruct Cross-section (IOM)", "CSDeconstruct",
               "Deconstruct a cross-section To get cross-section information",
               "IDEA StatiCa", "  Open Model Create")
        {
        }
        public override GH_Exposure Exposure => GH_Exposure.primary | GH_Exposure.obscure;



        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            // Registered as generic so any wrapper can connect; SolveInstance asks for a
            // GH_IdeaCrossSection, and GetData leaves the local null when the incoming item is not
            // one.
            pManager.AddGenericParameter("Cross Section", "C", "Open Model Cross Section to Deconstruct", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            // Registration order fixes the output indices used in SolveInstance: Name 0, Material
            // 1, Type 2, Shape Name 3, Param Values 4, Param Keys 5, Mirror Y 6, Mirror Z 7,
            // Principle Axis 8. Inserting a new output here shifts every later SetData index.
            pManager.AddTextParameter("Name", "N", "Name of Cross-Section", GH_ParamAccess.item);
            pManager.AddGenericParameter("Material", "M", "Material of Cross-Section", GH_ParamAccess.item);
            pManager.AddTextParameter("Type", "T", "Cross-section shape type", GH_ParamAccess.item);
            pManager.AddTextParameter("Shape Name", "P", "Name of the profile or shape", GH_ParamAccess.item);
            pManager.AddGenericParameter("Param Values", "V", "List of Cross-Section Parameter Values. Values should go in order of those required by the applicable IOM Cross Section Factory Methods",GH_ParamAccess.list);
            pManager.AddTextParameter("Param Keys", "P", "List of parameters descriptions for provided type", GH_ParamAccess.list);
            pManager.AddBooleanParameter("Mirror Y", "Y", "Mirror Y. If Applicable to Cross Section", GH_ParamAccess.item);
            pManager.AddBooleanParameter("Mirror Z", "Y", "Mirror Z. If Applicable to Cross Section", GH_ParamAccess.item);
            pManager.AddBooleanParameter("Principle Axis", "P", "Cross-Section is applied in Principle Axis to Member if Applicable", GH_ParamAccess.item);

        }



        /// <summary>
        /// When nothing arrives the wrapper stays null and no output is set, so downstream
        /// components see empty outputs rather than stale defaults.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_IdeaCrossSection gh_CrossSection = null;
            DA.GetData(0, ref gh_CrossSection);
            if (gh_CrossSection != null)
            {
                // The wrapper's Value is read as the parametric section type, which is the type
                // that supplies the parameter lists and flags read below.
                RhinoCrossSectionParameteric crossSection = gh_CrossSection.Value as RhinoCrossSectionParameteric;
                DA.SetData(0, crossSection.Name);
                // The material is wrapped again in GH_IdeaMaterial so it can travel through
                // generic parameters to other components of this plugin.
                DA.SetData(1, new GH_IdeaMaterial(crossSection.Material));
                // The enum is sent as its name text, matching the text parameter registered at
                // output 2.
                DA.SetData(2, crossSection.CrossSectionType.ToString());
                DA.SetData(3, crossSection.ShapeName);
                // Values and descriptors go out as whole lists through SetDataList, matching the
                // list access given to outputs 4 and 5.
                DA.SetDataList(4, crossSection.GetParameterValues());
                DA.SetDataList(5, crossSection.GetParameterDescriptors());
                DA.SetData(6, crossSection.MirrorY);
                DA.SetData(7, crossSection.MirrorZ);
                DA.SetData(8, crossSection.Principle);
            }
        }

        protected override System.Drawing.Bitmap Icon => Properties.Resources.cross_section_wrench;
        /// <summary>
        /// Grasshopper finds this component in saved definitions by this GUID, so changing it
        /// leaves copies already placed on a canvas unresolved.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{b5c24da7-be41-43b5-ac1d-be7f276b9fc3}");
    }
    /// <summary>
    /// Same flow as the class above with eight outputs and no Shape Name output, so Param Values
    /// sits at index 3 instead of 4 and every later output moves down by one.
    /// </summary>
    public class IomSectionDeconstruct_OBSOLETE : GH_Component
    {
        public IomSectionDeconstruct_OBSOLETE()
            : base("Deconstruct Cross-section (IOM)", "CSDeconstruct",
                "Deconstruct a cross-section To get cross-section information",
                "IDEA StatiCa", "  Open Model Create")
        {
        }

        /// <summary>
        /// Hidden exposure keeps the component off the toolbar, while definitions that already hold
        /// its GUID can still load it.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;


        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Cross Section", "C", "Open Model Cross Section to Deconstruct", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddTextParameter("Name", "N", "Name of Cross-Section", GH_ParamAccess.item);
            pManager.AddGenericParameter("Material", "M", "Material of Cross-Section", GH_ParamAccess.item);
            pManager.AddTextParameter("Type", "T", "The Type of the Cross-section", GH_ParamAccess.item);
            pManager.AddGenericParameter("Param Values", "V", "List of Cross-Section Parameter Values. Values should go in order of those required by the applicable IOM Cross Section Factory Methods", GH_ParamAccess.list);
            pManager.AddTextParameter("Param Keys", "P", "List of parameters descriptions for provided type", GH_ParamAccess.list);
            pManager.AddBooleanParameter("Mirror Y", "Y", "Mirror Y. If Applicable to Cross Section", GH_ParamAccess.item);
            pManager.AddBooleanParameter("Mirror Z", "Y", "Mirror Z. If Applicable to Cross Section", GH_ParamAccess.item);
            pManager.AddBooleanParameter("Principle Axis", "P", "Cross-Section is applied in Principle Axis to Member if Applicable", GH_ParamAccess.item);

        }



        /// <summary>
        /// Mirrors the newer SolveInstance except for the indices: values at 3, keys at 4, flags at
        /// 5 to 7.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_IdeaCrossSection gh_CrossSection = null;
            DA.GetData(0, ref gh_CrossSection);
            if (gh_CrossSection != null)
            {
                RhinoCrossSectionParameteric crossSection = gh_CrossSection.Value as RhinoCrossSectionParameteric;
                DA.SetData(0, crossSection.Name);
                DA.SetData(1, new GH_IdeaMaterial(crossSection.Material));
                DA.SetData(2, crossSection.CrossSectionType.ToString());
                DA.SetDataList(3, crossSection.GetParameterValues());
                DA.SetDataList(4, crossSection.GetParameterDescriptors());
                DA.SetData(5, crossSection.MirrorY);
                DA.SetData(6, crossSection.MirrorZ);
                DA.SetData(7, crossSection.Principle);
            }
        }

        protected override System.Drawing.Bitmap Icon => Properties.Resources.cross_section_wrench;
        public override Guid ComponentGuid => new Guid("{8745df4c-8caf-4058-aaca-2dce34c876da}");
    }

    /// <summary>
    /// Create a Parametric Cross-Section Shape using a List of Parameters
    /// </summary>
    public class IomShapeByParameters : GH_Component
    {
        /// <summary>
        /// Built once, when the type is first used, and shared by every instance. Its keys define
        /// which section types the Type dropdown offers, and each key's list is sent to output 1 as
        /// the parameter keys for that type.
        /// </summary>
        static SortedDictionary<CrossSectionType, List<string>> sorted = RhinoCrossSectionShapeParametric.GetParametricTypeNames();

        public IomShapeByParameters()
            : base("Shape By Parameters (IOM)", "ParametricShape",
                "Create a Parametric Cross-Section Shape using a List of Parameters",
                "IDEA StatiCa", "  Open Model Create") { }
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            // A SortedDictionary enumerates its keys in order, so the name and value arrays line
            // up element by element and AddNamedValuesFromEnum can pair them position by position.
            string[] enums = sorted.Keys.Select(x => x.ToString()).ToArray();
            int[] values = sorted.Keys.Select(x => (int)x).ToArray();

            // The description string comes from Tools.CreateEnumString over the same names and
            // values, and 1 is the integer used when nothing is connected.
            pManager.AddIntegerParameter("Type", "T", Tools.CreateEnumString("Cross Section Type", enums, values), GH_ParamAccess.item, 1);
            pManager[0].AddNamedValuesFromEnum(enums, values);
            // The description text lists the expected parameter order per type, because the values
            // are passed on positionally to the shape factory.
            pManager.AddNumberParameter("Param Values", "V", "List of Cross-Section Parameter Values. Values should go in order of those required by the applicable IOM Cross Section Factory Methods\n\n Angle =\t L, t, r1, r2 \n Channel =\t H, B, tf, tw, r1, r2 \n Circle Hollow =\t D, t \n Circle =\t D \n Generic I =\tHeight, TopWidth, BottomWidth, TopFlangeWidth, BotFlangeWitdth, TopTkHy, BotTkHy, Thick \n Generic T =\t Height = h, TopWidth = bt, BottomWidth = bb, ThickTop = tt, ThickBottom = tb, ThickWeb = ty, FilletR = rr, YLocation = y0, TopL = l1, BotL = l2 \n I Concrete =\tHeight = hc, Width = b, Column width = w, TopTaperWidth = bt, BotTaperWidth = bb, TopFilletT = tt, BotFilletT = tb \n Rectangle Concrete =\tHeight, Width \n Rectangle Hollow =\tHeight, TopWidth, BottomWidth, LeftThick, RighThick, TopThick, BotThick, InnerR, OuterR \n Rectangle =\tH_param = H,B_param = B \n Rectangle Tapered =\tHeight = h, Width = b, TopWidth = dt, BotWidth = db \n Shape By Name =\tname - List 0 \n Slab In Plane =\tHeight = h, WidthParam = b \n Slab Out Of Plane=\tWidthParam = b, ThicknessParam = \t \n Tee =\tHeight = h, TopWidth = bt, BodyWidth = bb, TopThickness = tt, BottomThickness = tb, YParam =\t \n Trapezoid =\tDepth = d, TopWidth = b_s, BottomWidth = bhort_s, Thickness = th_s,\t \n Wall In Plane =\tHeight = h, WidthParam = b \n Wall Out Of Plane =\tHeight = h, WidthParam = b, ThicknessParam = ", GH_ParamAccess.list);
            // Optional so the component still runs with no values and can report the parameter
            // keys for the chosen type.
            pManager[1].Optional = true;
        }



        public override GH_Exposure Exposure => GH_Exposure.primary | GH_Exposure.obscure;

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Shape", "S", "The Cross-section Shape to be provided to a cross-section component", GH_ParamAccess.item);
            pManager.AddTextParameter("Parameter Keys", "P", "List of parameter keys for provided types", GH_ParamAccess.list);
        }

        /// <summary>
        /// Reads the type code, validates it against the dictionary, then builds a shape only when
        /// values are supplied; keys are output for any known type.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            int index = 0;
            DA.GetData(0, ref index);
            // The integer cast does no range check; validation happens only in TryGetValue. An
            // input of 999, for example, gives a CrossSectionType that is no dictionary key and
            // ends in the "Type not found: 999" error.
            var type = (CrossSectionType)index;
            if (sorted.TryGetValue(type, out List<string> keys))
            {
                List<double> parameters = new List<double>();
                DA.GetDataList(1, parameters);

                RhinoCrossSectionShape cs = null;
                // With an empty values list cs remains null and only a warning is raised. The
                // wrapper and the key list are still set, so the user sees which parameters to
                // provide.
                if (parameters.Count > 0)
                {
                    cs = IOM2Rhino.Factories.RhinoCrossSectionShapeFactory.CreateShape(type, parameters, "");
                }
                else
                {
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Provide a list of Parameter Values");

                }


                DA.SetData(0, new GH_IdeaCrossSectionShape(cs));
                // Sends the key list for the chosen type whether or not a shape was built.
                DA.SetDataList(1, keys);

            }
            else
            {
                // An unknown type sets no outputs at all.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Type not found: " + index.ToString());
            }
        }

        protected override System.Drawing.Bitmap Icon => Properties.Resources.cross_section_braces;
        public override Guid ComponentGuid => new Guid("{38171543-f108-40a9-afa9-c459d2d34dca}");
    }
    /// <summary>
    /// Create a Cross-Section Shape by Name
    /// </summary>
    public class IomShapeByName : GH_Component
    {
        public IomShapeByName()
          : base("Shape By Name (IOM)", "LibraryShape",
                "Create a Cross-Section Shape by Name",
                "IDEA StatiCa", "  Open Model Create") { }
        public override GH_Exposure Exposure => GH_Exposure.primary | GH_Exposure.obscure;

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {

            pManager.AddTextParameter("Name", "N", "Name of Cross-Section. Provide Name which corresponds to that in IDEA StatiCa Library", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Shape", "S", "The Cross-section Shape to be provided to a cross-section component", GH_ParamAccess.item);
            pManager.AddBooleanParameter("Found", "F", "True if the cross-section was found in the Material database. If not found, geometry will not be avaliable for the section and conversion will be neccesary.", GH_ParamAccess.item);
        }
        /// <summary>
        /// Looks the name up in the shared section database and wraps either the database entry or
        /// the bare name as a shape, reporting which case occurred.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // GetData leaves this empty string in place when no name is connected, and that value
            // is what gets looked up.
            string Name = "";
            bool Found = false;

            DA.GetData(0, ref Name);

            var ClientDatabase = IOM2Rhino.Libraries.CrossSectionDatabase.Instance;

            IOM2Rhino.Libraries.DatabaseShape foundShape = null;

            RhinoCrossSectionByName cs = null;
            // TryGetItemByName both reports success and hands back the matched entry through
            // foundShape, which the found branch below relies on.
            Found = ClientDatabase.TryGetItemByName(Name, out foundShape);
            if (Found)
            {
                // A database match builds the shape from the stored entry, which per the Found
                // output description is what carries geometry.
                cs = new RhinoCrossSectionByName(foundShape);
            }
            else
            {
                // With no match the shape carries only the name; the Found output lets downstream
                // logic tell the two cases apart.
                cs = new RhinoCrossSectionByName(Name);
            }

            DA.SetData(0, new GH_IdeaCrossSectionShape(cs));
            DA.SetData(1, Found);
            
        }

        protected override System.Drawing.Bitmap Icon => Properties.Resources.cross_section_name;
        public override Guid ComponentGuid => new Guid("{26053b6a-8080-4a2f-b108-7f2d2d9ce827}");
    }

    /// <summary>
    /// Create a cross-section shape by an outline and openings.
    /// </summary>
    public class IomShapeByOutline : GH_Component
    {
        public IomShapeByOutline()
          : base("Shape By Outline (IOM)", "ShapeOutline",
                "Create a cross-section shape by an outline and openings.",
                "IDEA StatiCa", "  Open Model Create") { }
        public override GH_Exposure Exposure => GH_Exposure.primary;

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {

            pManager.AddCurveParameter("Outline", "J", "Outline curve of the shape. Ensure curve is closed and planar and only contains lines and arcs.", GH_ParamAccess.item);
            pManager.AddCurveParameter("Openings", "O", "List of Openings in the shape. Are only used for concrete cross-sections", GH_ParamAccess.list);
            pManager.AddPlaneParameter("Plane", "P", "[Optional] Plane to project curves onto.", GH_ParamAccess.item);
            pManager[1].Optional = pManager[2].Optional = true;
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Shape", "S", "Cross-section shape to pass to a create cross-section component", GH_ParamAccess.item);
        }
        /// <summary>
        /// Converts the outline to a PolyCurve, finds its plane, closes it, converts openings the
        /// same way, lets an optional plane override the found one, then wraps the result.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Rhino.Geometry.Curve perimeterCurve = null;
            Rhino.Geometry.PolyCurve perimeterPolycurve = null;
            List<Rhino.Geometry.Curve> openingCurves = new List<Rhino.Geometry.Curve>();
            List<Rhino.Geometry.PolyCurve> rhinoOpenings = new List<Rhino.Geometry.PolyCurve>();
            // Without an outline curve nothing else is read and no output is set.
            if (DA.GetData(0, ref perimeterCurve))
            {
                DA.GetDataList(1, openingCurves);


                // Starts as Unset and remains Unset whenever TryGetPlane fails, so a non-planar
                // outline reaches the shape constructor with an unset plane unless input 2
                // supplies a valid one.
                Rhino.Geometry.Plane plane = Rhino.Geometry.Plane.Unset;
                if (perimeterCurve is Rhino.Geometry.PolyCurve)
                {
                    // A PolyCurve is used directly rather than rebuilt, so MakeClosed below acts
                    // on this same object.
                    perimeterPolycurve = (Rhino.Geometry.PolyCurve)perimeterCurve;
                    if (!perimeterPolycurve.TryGetPlane(out plane))
                    {
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Perimeter Curve is Not Planar. Ensure Curves are Planar");
                    }
                }

                else if (perimeterCurve is Rhino.Geometry.PolylineCurve poly)
                {
                    // A polyline becomes one LineCurve per consecutive point pair, PointCount
                    // minus one segments in all; a closed rectangle of five points, first and last
                    // equal, gives four segments.
                    perimeterPolycurve = new Rhino.Geometry.PolyCurve();
                    for (int i = 0; i < poly.PointCount - 1; i++)
                    {
                        var line = new Rhino.Geometry.LineCurve(poly.Point(i), poly.Point(i + 1));
                        perimeterPolycurve.Append(line);
                    }
                    if (!perimeterPolycurve.TryGetPlane(out plane))
                    {
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Perimeter Curve is Not Planar. Ensure Curves are Planar");
                    }

                }
                else
                {
                    // Any other curve type is approximated by arcs and lines. RhinoCommon takes
                    // these arguments as tolerance, angle tolerance in radians, minimum segment
                    // length and maximum segment length.
                    perimeterPolycurve = perimeterCurve.ToArcsAndLines(0.001, 0.1, 0.025, 1);
                    if (!perimeterPolycurve.TryGetPlane(out plane))
                    {
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Perimeter Curve is Not Planar. Ensure Curves are Planar");
                    }
                }
                // When the gap between the ends is small enough at a tolerance of 0.001,
                // MakeClosed joins them. Otherwise an error is shown, but the shape is still built
                // from the open curve.
                if (perimeterPolycurve.IsClosable(0.001))
                {
                    perimeterPolycurve.MakeClosed(0.001);
                }
                else
                {
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Ensure curve is a closed curve");
                }
                // Openings follow the outline's conversion, with one difference: a polyline
                // opening goes through ToArcsAndLines instead of being rebuilt segment by segment.
                foreach (var openingCurve in openingCurves)
                {

                    if (openingCurve is Rhino.Geometry.PolyCurve)
                    {
                        rhinoOpenings.Add((Rhino.Geometry.PolyCurve)openingCurve);
                    }
                    else
                    {
                        rhinoOpenings.Add(openingCurve.ToArcsAndLines(0.001, 0.1, 0.025, 1));
                    }
                    // Planarity is tested on the input curve, not the converted one. A failing
                    // opening raises an error but stays in the list.
                    if (!openingCurve.IsPlanar())
                    {
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Curve is Not Planar. Ensure Curves are Planar");
                    }
                }
                Rhino.Geometry.Plane PlaneParameter = Rhino.Geometry.Plane.Unset;
                // A connected plane replaces the derived one only when it is valid, so an unset or
                // degenerate plane input leaves the outline's own plane in place.
                if (DA.GetData(2, ref PlaneParameter))
                {
                    if (PlaneParameter.IsValid)
                    {
                        plane = PlaneParameter;
                    }
                }
                // The outline, the openings and the chosen plane pass to the shape constructor
                // together, and the result goes out through the generic wrapper.
                RhinoCrossSectionShapeByOutline cs = new RhinoCrossSectionShapeByOutline(perimeterPolycurve, rhinoOpenings, plane);
                DA.SetData(0, new GH_IdeaCrossSectionShape(cs));
            }
        }

        protected override System.Drawing.Bitmap Icon => Properties.Resources.cross_section_braces;
        public override Guid ComponentGuid => new Guid("{68a7c2bc-34eb-4cdc-a090-b1164a357b93}");
    }


    /// <summary>
    /// Builds a weld property from throat thickness, weld type and material and sends it out in a
    /// GH_IdeaWeldProp wrapper.
    /// </summary>
    public class IomWeldProperty : GH_Component
    {
        public IomWeldProperty()
            : base("Weld Prop (IOM)", "WeldProp",
                "Weld Parameter",
                "IDEA StatiCa", "  Open Model Create")
        {
        }

        public override GH_Exposure Exposure => GH_Exposure.primary;

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddNumberParameter("Thickness", "Tk", "Weld Throat Thickness", GH_ParamAccess.item, 0.006);
            // Tools.ListEnums returns the description text and fills the parallel name and value
            // arrays through out parameters; those arrays then feed the named values on input 1.
            pManager.AddIntegerParameter("Type", "T", Tools.ListEnums(typeof(IOM2Rhino.RhinoWeld.IOMWELDTYPE), out string[] enumNames, out int[] values), GH_ParamAccess.item, 1);
            pManager[1].AddNamedValuesFromEnum(enumNames, values);
            pManager.AddGenericParameter("Weld Material", "M", "Weld Material", GH_ParamAccess.item);
        }


        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.Register_GenericParam("Weld Prop", "W", "Weld Property");
        }

        /// <summary>
        /// Registered defaults apply when inputs are unconnected, so type becomes 1 from
        /// registration even though the local starts at 0, and thickness becomes 0.006.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            double thickness = 0.006;
            int type = 0;
            GH_IdeaMaterial material = null;
            DA.GetData(0, ref thickness);
            DA.GetData(1, ref type);
            if (!DA.GetData(2, ref material) || material == null)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Provide a valid Weld Material");
                return;
            }

            // The integer is cast to IOMWELDTYPE without a range check, and the material is read
            // through the wrapper's Value before construction.
            var weldmat = new IOM2Rhino.RhinoWeld.RhinoWeldProperty(thickness, material.Value, (IOM2Rhino.RhinoWeld.IOMWELDTYPE)type);

            DA.SetData(0, new GH_IdeaWeldProp(weldmat));
        }

        public override Guid ComponentGuid => new Guid("{6739cbbf-fad6-438a-94a0-bd7da32e4498}");

        protected override System.Drawing.Bitmap Icon => Properties.Resources.weld_braces;
    }

    /// <summary>
    /// Finds a bolt assembly in the shared database by name and country code and wraps the result.
    /// </summary>
    public class IomBoltAssembly : GH_Component
    {
        public IomBoltAssembly()
            : base("Bolt Assembly By Name (IOM)", "BA",
                "Bolt Assembley",
        "IDEA StatiCa", "  Open Model Create")
        { }

        public override GH_Exposure Exposure => GH_Exposure.primary;

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddTextParameter("Name", "N", "Bolt Assembly to Search in Database", GH_ParamAccess.item, "M20 8.8");
            // The country code list comes from the SyneLin.OpenModel.CountryCode enum through
            // Tools.ListEnums, with 1 as the unconnected default.
            pManager.AddIntegerParameter("Country Code", "C", Tools.ListEnums(typeof(SyneLin.OpenModel.CountryCode), out string[] enumNames, out int[] values), GH_ParamAccess.item, 1);
            pManager[1].AddNamedValuesFromEnum(enumNames, values);
        }
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.Register_GenericParam("Bolt Assembly", "B", "Bolt Assembly Property");
        }

        /// <summary>
        /// Produces output only when the name input yields data; the country code is read
        /// afterwards.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            string name = "";
            int index = 0;
            // With the registered default "M20 8.8", GetData succeeds even when nothing is
            // connected, so a lookup always runs for an unconnected component.
            if (DA.GetData(0, ref name))
            {
                DA.GetData(1, ref index);

                // The integer becomes a CountryCode by direct cast, and whatever
                // GetItemByCountryCodeAndName returns is wrapped as it is.
                IOM2Rhino.Libraries.RhinoBoltAssembly ba = IOM2Rhino.Libraries.BoltAssemblyDatabase.Instance.GetItemByCountryCodeAndName(name, (SyneLin.OpenModel.CountryCode)index);
                DA.SetData(0, new GH_IdeaBoltAssembly(ba));
            }

        }
        public override Guid ComponentGuid => new Guid("{28f281f2-65db-4af0-a677-c588bafb41aa}");

        protected override System.Drawing.Bitmap Icon => Properties.Resources.bolt_assembly;
    }

    /// <summary>
    /// Collects a load group's name, relation, group type and four factor values into a single load
    /// group object.
    /// </summary>
    public class IomCreateLoadGroup : GH_Component
    {
        public IomCreateLoadGroup()
            : base("Create Load Group (IOM)", "LoadGroup",
                "Create a Load Group. Load Groups can be used to Generate Enveloped Load Combinations",
                "IDEA StatiCa", "  Open Model Create")
        {
        }

        public override GH_Exposure Exposure => GH_Exposure.tertiary;

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddTextParameter("Name", "N", "Name of Load Group", GH_ParamAccess.item);
            // Relation and group type each get their own name and value arrays from
            // Tools.ListEnums, so each dropdown lists only its own enum.
            pManager.AddIntegerParameter("Relation", "R", Tools.ListEnums(typeof(SyneLin.OpenModel.Loading.Relation), out string[] relationEnumNames, out int[] relationValues), GH_ParamAccess.item, 0);
            pManager[1].AddNamedValuesFromEnum(relationEnumNames, relationValues);
            pManager.AddIntegerParameter("GroupType", "T", Tools.ListEnums(typeof(SyneLin.OpenModel.Loading.LoadGroupType), out string[] groupTypeEnumNames, out int[] values), GH_ParamAccess.item, 0);
            pManager[2].AddNamedValuesFromEnum(groupTypeEnumNames, values);
            pManager.AddNumberParameter("GammaQ", "Q", "GammaQ", GH_ParamAccess.item, 1);
            pManager.AddNumberParameter("Dzeta", "Dz", "Dzeta", GH_ParamAccess.item, 1);
            pManager.AddNumberParameter("GammaGInf", "GInf", "GammaQ", GH_ParamAccess.item, 1);
            pManager.AddNumberParameter("GammaGSup", "GSup", "GammaQ", GH_ParamAccess.item, 1);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Load Group", "G", "Created Load Group (IOM)", GH_ParamAccess.item);
        }

        /// <summary>
        /// Each local starts at the same value as its registered default. A failed GetData leaves
        /// that starting value, so a missing input still gives 1 for the factors and 0 for the enum
        /// codes.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            string name = "";
            int relInd = 0;
            int groupTypeIndex = 0;
            double gammaQ = 1;
            double dzeta = 1;
            double gammaGInf = 1;
            double gammaGSup = 1;
            DA.GetData(0, ref name);
            DA.GetData(1, ref relInd);
            DA.GetData(2, ref groupTypeIndex);
            DA.GetData(3, ref gammaQ);
            DA.GetData(4, ref dzeta);
            DA.GetData(5, ref gammaGInf);
            DA.GetData(6, ref gammaGSup);
            // Both integers are cast straight to their enums; values outside the enum pass through
            // unchecked.
            var relation = (SyneLin.OpenModel.Loading.Relation)relInd;
            var groupType = (SyneLin.OpenModel.Loading.LoadGroupType)groupTypeIndex;
            // The four factors go in the order gammaQ, dzeta, gammaGInf, gammaGSup, which matches
            // the input order 3 to 6. Swapping two inputs here would silently mix up the factors.
            var loadGroup = new IOM2Rhino.RhinoLoadGroup(0, name, relation, groupType, gammaQ, dzeta, gammaGInf, gammaGSup);
            DA.SetData(0, new GH_IdeaLoadGroup(loadGroup));
        }

        protected override System.Drawing.Bitmap Icon => Properties.Resources.braces_load_add;
        public override Guid ComponentGuid => new Guid("{7e19f9de-7e0b-42c8-8c7f-5c1e3c757ec0}");
    }
}
