/*
 * Two Grasshopper components take a wrapped cross-section and split a parametric one back into its
 * name, material, shape type, parameter values with their descriptions, mirror flags and axis
 * flag. Both read one GH_IdeaCrossSection, cast its Value to RhinoCrossSectionParameteric and
 * write each property to an output slot whose index follows the registration order in
 * RegisterOutputParams. The first component adds a Shape Name output at index 3, which moves every
 * later output up by one compared with the hidden variant, so the two SolveInstance bodies cannot
 * be swapped. A cross-section of any other kind produces a warning and no outputs.
 */
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Parameters;
using PrideZa.BimApi;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo;
using VeltaLio.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace VeltaLio.Components.OpenModelCreate
{
    /// <summary>
    /// Visible deconstruct component with nine outputs, including the shape name.
    /// </summary>
    public class IomSectionDeconstruct : GH_Component
    {
        public IomSectionDeconstruct()
            : base("Deconstruct Cross-section (IOM)", "CSDeconstruct", "Deconstruct a cross-section To get cross-section information", "IDEA StatiCa", "  Materials")
        {
        }
        public override GH_Exposure Exposure
        {
            get
            {
                // Combines two exposure flags, so the component sits in the secondary group of its
                // panel with the obscure flag set.
                return GH_Exposure.secondary | GH_Exposure.obscure;
            }
        }
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Cross Section", "C", "Open Model Cross Section to Deconstruct", GH_ParamAccess.item);
        }
        /// <summary>
        /// Output order here fixes the indices used by SetData in SolveInstance; inserting or
        /// reordering an output means renumbering every later SetData call.
        /// </summary>
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddTextParameter("Name", "N", "Name of Cross-Section", GH_ParamAccess.item);
            pManager.AddGenericParameter("Material", "M", "Material of Cross-Section", GH_ParamAccess.item);
            pManager.AddTextParameter("Type", "T", "Cross-section shape type", GH_ParamAccess.item);
            pManager.AddTextParameter("Shape Name", "P", "Name of the profile or shape", GH_ParamAccess.item);
            // Values are passed through as generic items so any value type returned by the
            // cross-section can flow out without conversion.
            pManager.AddGenericParameter("Param Values", "V", "List of Cross-Section Parameter Values. Values should go in order of those required by the applicable IOM Cross Section Factory Methods", GH_ParamAccess.list);
            pManager.AddTextParameter("Param Keys", "P", "List of parameters descriptions for provided type", GH_ParamAccess.list);
            pManager.AddBooleanParameter("Mirror Y", "Y", "Mirror Y. If Applicable to Cross Section", GH_ParamAccess.item);
            pManager.AddBooleanParameter("Mirror Z", "Y", "Mirror Z. If Applicable to Cross Section", GH_ParamAccess.item);
            pManager.AddBooleanParameter("Principle Axis", "P", "Cross-Section is applied in Principle Axis to Member if Applicable", GH_ParamAccess.item);
        }
        /// <summary>
        /// Runs once per input item; when no cross-section is connected, co stays null and every
        /// output is left empty.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_IdeaCrossSection co = null;
            DA.GetData(0, ref co);
            if (co != null)
            {
                // The "as" cast yields null instead of throwing for non-parametric cross-sections,
                // which the next check turns into a warning.
                RhinoCrossSectionParameteric co1 = co.Value as RhinoCrossSectionParameteric;
                if (co1 == null)
                {
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Cross-section is not a parametric cross-section");
                    return;
                }

                DA.SetData(0, co1.Name);
                // The material is wrapped again in GH_IdeaMaterial so it can feed components that
                // expect that wrapper type.
                DA.SetData(1, new GH_IdeaMaterial(co1.Material));
                // The enum is emitted as its name text, not its numeric value.
                DA.SetData(2, co1.CrossSectionType.ToString());
                DA.SetData(3, co1.ShapeName);

                // Values and descriptors come from separate calls; index i of the Param Values
                // list pairs with index i of the Param Keys list only if both calls return entries
                // in the same order.
                DA.SetDataList(4, co1.GetParameterValues());
                DA.SetDataList(5, co1.GetParameterDescriptors());

                // Example of the index shift: MirrorY lands at 6 here but at 5 in the hidden
                // variant, because Shape Name occupies slot 3.
                DA.SetData(6, co1.MirrorY);
                DA.SetData(7, co1.MirrorZ);

                DA.SetData(8, co1.Principle);
            }
        }
        protected override Bitmap Icon
        {
            get
            {
                return Resources.cross_section_wrench;
            }
        }

        /// <summary>
        /// Grasshopper matches saved definitions to a component class by this GUID, so it must stay
        /// fixed.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{b5c24da7-be41-43b5-ac1d-be7f276b9fc3}"); }
        }
    }
    /// <summary>
    /// Hidden deconstruct component with eight outputs and no Shape Name; it otherwise reads the
    /// same properties.
    /// </summary>
    public class IomSectionDeconstruct_OBSOLETE : GH_Component
    {
        public IomSectionDeconstruct_OBSOLETE()
            : base("Deconstruct Cross-section (IOM)", "CSDeconstruct", "Deconstruct a cross-section To get cross-section information", "IDEA StatiCa", "  Materials")
        {
        }

        public override GH_Exposure Exposure
        {
            get
            {
                // Hidden exposure keeps the component off the toolbar while leaving it loadable by
                // its GUID.
                return GH_Exposure.hidden;
            }
        }
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Cross Section", "C", "Open Model Cross Section to Deconstruct", GH_ParamAccess.item);
        }
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddTextParameter("Name", "N", "Name of Cross-Section", GH_ParamAccess.item);
            pManager.AddGenericParameter("Material", "M", "Material of Cross-Section", GH_ParamAccess.item);
            // Without Shape Name, Param Values follows Type directly at index 3.
            pManager.AddTextParameter("Type", "T", "The Type of the Cross-section", GH_ParamAccess.item);
            pManager.AddGenericParameter("Param Values", "V", "List of Cross-Section Parameter Values. Values should go in order of those required by the applicable IOM Cross Section Factory Methods", GH_ParamAccess.list);
            pManager.AddTextParameter("Param Keys", "P", "List of parameters descriptions for provided type", GH_ParamAccess.list);
            pManager.AddBooleanParameter("Mirror Y", "Y", "Mirror Y. If Applicable to Cross Section", GH_ParamAccess.item);
            pManager.AddBooleanParameter("Mirror Z", "Y", "Mirror Z. If Applicable to Cross Section", GH_ParamAccess.item);
            pManager.AddBooleanParameter("Principle Axis", "P", "Cross-Section is applied in Principle Axis to Member if Applicable", GH_ParamAccess.item);
        }
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_IdeaCrossSection co = null;
            DA.GetData(0, ref co);
            if (co != null)
            {
                RhinoCrossSectionParameteric co1 = co.Value as RhinoCrossSectionParameteric;
                if (co1 == null)
                {
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Cross-section is not a parametric cross-section");
                    return;
                }

                DA.SetData(0, co1.Name);
                DA.SetData(1, new GH_IdeaMaterial(co1.Material));
                DA.SetData(2, co1.CrossSectionType.ToString());
                // Indices 3 and 4 here correspond to 4 and 5 in the visible component.
                DA.SetDataList(3, co1.GetParameterValues());
                DA.SetDataList(4, co1.GetParameterDescriptors());

                DA.SetData(5, co1.MirrorY);
                DA.SetData(6, co1.MirrorZ);

                DA.SetData(7, co1.Principle);
            }
        }
        protected override Bitmap Icon
        {
            get
            {
                return Resources.cross_section_wrench;
            }
        }

        /// <summary>
        /// A GUID distinct from the visible component, so both classes can be registered side by
        /// side.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{8745df4c-8caf-4058-aaca-2dce34c876da}"); }
        }
    }
}
