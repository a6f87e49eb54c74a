/*
 * Outputs the XML text of any input that implements IGH_XmlOutputObject by calling GetXmlString
 * with false; Inspect JSON calls the same method with true.
 */
using System;
using Grasshopper.Kernel;
using Rhino.Geometry;

namespace PrideZa.Grasshopper
{
    public class InspectXml : GH_Component
    {


        public InspectXml()
          : base("Inspect XML (IOM)", "iomXML", "Returns the IOM XML definition of avaliable objects", "IDEA StatiCa", "  Open Model")
        {
        }


        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Open Model Object", "O", "Item which Can be represented as IOM Xml string", GH_ParamAccess.item);
        }

        public override GH_Exposure Exposure => GH_Exposure.quarternary | GH_Exposure.obscure;

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddTextParameter("XML", "XML", "Output XML string", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // Reading the input through this interface lets one component serve every model object
            // type that can write itself out as text.
            IGH_XmlOutputObject item = null;
            if (!DA.GetData(0, ref item) || item == null) return;

            string xml = "";
            xml = item.GetXmlString(false);
            DA.SetData(0, xml);

        }

        protected override System.Drawing.Bitmap Icon => VeltaLio.Properties.Resources.document_xml_eye;

        public override Guid ComponentGuid => new Guid("9D26B0D0-18B6-4230-9CBC-6B98AB1C564C");
    }
}
