/*
 * Wraps a RhinoReinforcedCrossSection as plain Grasshopper goo with no geometry, and exposes its
 * Id, Name, Guid and string export. Duplicate goes through the copy constructor, which hands the
 * same Value reference to the new wrapper. Both wrappers therefore point at one cross-section
 * object.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection.Flexus;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Model;
using PrideZa.IOM2Rhino.OpenModelRS;
using PrideZa.IOM2Rhino.RhinoObjects.RCS;
using VeltaLio.GHGoo.GH_RCSModel;
using VeltaLio.GHGoo.Interfaces;
using System;

namespace VeltaLio.GHGoo;
public class GH_IdeaReinforcedCrossSection : GH_Goo<RhinoReinforcedCrossSection>, IGH_XmlOutputObject, IGH_IdeaOpenObject
{
    public GH_IdeaReinforcedCrossSection()
    {

    }
    public GH_IdeaReinforcedCrossSection(RhinoReinforcedCrossSection css) : base(css)
    {

    }
    /// <summary>
    /// No copy is made here; the source's Value object is passed on as it is.
    /// </summary>
    public GH_IdeaReinforcedCrossSection(GH_IdeaReinforcedCrossSection ghProject) : base(ghProject.Value)
    {

    }
    public override string ToString()
    {
        return Value.ToString();
    }
    public override IGH_Goo Duplicate()
    {
        return new GH_IdeaReinforcedCrossSection(this);
    }
    public override bool IsValid => true;
    public override string TypeDescription => "IdeaReinforcedCrossSection";
    public override string TypeName => "IdeaStatiCaCrossSection";
    public override bool Read(GH_IO.Serialization.GH_IReader reader)
    {
        return false;
    }
    public override bool Write(GH_IO.Serialization.GH_IWriter writer)
    {
        return true;
    }

    /// <summary>
    /// When Json is true the string comes from Value.DeserializeJson; otherwise it comes from
    /// Value.DeserializeXML.
    /// </summary>
    public string GetXmlString(bool Json = false)
    {
        if (Json) return Value.DeserializeJson();
        else return Value.DeserializeXML();
    }

    /// <summary>
    /// These members dereference Value directly, so they need a wrapper whose Value has been set.
    /// </summary>
    public int Id => Value.Id;

    public string Name => Value.Name;

    public string UId => Value.Guid.ToString();
}
