/*
 * Builds Rhino-side model objects, writes them as Open Model XML and reads them back, checking
 * that names, positions, parameters and connection parts survive and that a second save gives
 * identical text. Frame assembles a column and a beam meeting at one connection point with a
 * plate, bolt, pin and anchor grids, a weld and a cut, then copies the model and adds a load case
 * and a combination. Other tests check lookups in the section and bolt databases, the Grasshopper
 * wrappers' casts and text, round trips of parametric cross-sections, and how import tells model
 * files from result files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.Factories;
using PrideZa.IOM2Rhino.Interfaces;
using PrideZa.IOM2Rhino.IomTools;
using PrideZa.IOM2Rhino.Libraries;
using PrideZa.IOM2Rhino.RhinoObjects;
using PrideZa.IOM2Rhino.RhinoObjects.Enums;
using Rhino.Geometry;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Result;
using VeltaLio.GHGoo;
using VeltaLio.GHGoo.Interfaces;
using Xunit;

namespace VeltaLio.Tests
{
	public class IOM2RhinoTests
	{
		/// <summary>
		/// Each member is a single straight segment of type Beam, with the Z axis as its
		/// orientation vector and an empty integer list.
		/// </summary>
		private static RhinoMember Member(string name, Point3d start, Point3d end, RhinoCrossSection css) =>
			new RhinoMember(new List<LineCurve> { new LineCurve(start, end) }, css, Vector3d.ZAxis, Member1DType.Beam, new List<int>(), name);

		private static PolyCurve Rectangle(Plane plane, double x, double y)
		{
			var outline = new PolyCurve();
			// The corners go round from the plane origin and repeat the first, so four segments
			// close the outline. With x of 0.2 and y of 0.4, they lie at (0,0), (0.2,0), (0.2,0.4)
			// and (0,0.4) in plane coordinates.
			Point3d[] corners = { plane.PointAt(0, 0), plane.PointAt(x, 0), plane.PointAt(x, y), plane.PointAt(0, y), plane.PointAt(0, 0) };
			for (int i = 0; i < 4; i++)
			{
				outline.AppendSegment(new LineCurve(corners[i], corners[i + 1]));
			}
			return outline;
		}

		/// <summary>A column and a beam joined at a point by a plate with bolt, pin and anchor grids, a weld and a cut; then a load case in a combination.</summary>
		private static RhinoModel Frame()
		{
			var model = new RhinoModel(new OriginSettings { CountryCode = CountryCode.ECEN });
			var steel = new RhinoMaterialByName("S355", CountryCode.ECEN, MaterialType.Steel);
			// The four values given here are the ones the round-trip test expects to read back
			// unchanged.
			var ipe = RhinoCrossSectionFactory.CreateFromRhino(steel, RhinoCrossSectionShapeFactory.CreateShape(CrossSectionType.RolledI, new List<double> { 0.3, 0.15, 0.0071, 0.0107 }), false, false, false, "IPE300");
			var node = new RhinoPoint(new Point3d(0, 0, 3), "N1");
			var column = Member("C1", new Point3d(0, 0, 0), node.Location, ipe);
			var beam = Member("B1", node.Location, new Point3d(5, 0, 3), ipe);
			// The connection point takes both members at the shared node, and their connected ends
			// are then picked by member name for the parts added below.
			var cp = new RhinoConnectionPoint(node, new List<RhinoMember> { column, beam }, "CP1");
			var beamEnd = cp.GetConnectedMembers().Single(m => m.Member.Name == "B1");
			var columnEnd = cp.GetConnectedMembers().Single(m => m.Member.Name == "C1");

			// The plane's x axis is world Y and its y axis is world Z, so plane point (u, v) lies
			// at (0.1, -0.1+u, 2.8+v).
			var platePlane = new Plane(new Point3d(0.1, -0.1, 2.8), Vector3d.YAxis, Vector3d.ZAxis);
			var plate = new RhinoPlate(Rectangle(platePlane, 0.2, 0.4), new List<PolyCurve>(), platePlane, RhinoPlate.PerimeterInputPosition.Centre, 0.02, steel, "", "P1");
			cp.AddPlates(new List<RhinoPlate> { plate }, true);
			var bolts = new RhinoBoltAssembly(BoltAssemblyDatabase.Instance.GetItemByCountryCodeAndName("M20 8.8", CountryCode.ECEN));
			// The first bolt, at plane point (0.05, 0.05), lies at (0.1, -0.05, 2.85), which is
			// the position the round-trip test checks.
			cp.AddBoltGrids(new List<RhinoBoltGrid> { new RhinoBoltGrid(cp, false, BoltShearType.Bearing, bolts, platePlane, new List<Point3d> { platePlane.PointAt(0.05, 0.05), platePlane.PointAt(0.15, 0.05) }, new List<IConnectedPart> { plate, columnEnd }, "BG1", 0.05) }, true);
			var pin = new RhinoPin("PIN20", steel, 0.02, 0.022, false, 0, 0, 0, false);
			cp.AddPinGrids(new List<RhinoPinGrid> { new RhinoPinGrid(cp, platePlane, true, pin, new List<Point3d> { platePlane.PointAt(0.1, 0.2) }, new List<IConnectedPart> { plate, beamEnd }, "PG1", 0.04) }, true);
			var block = new RhinoConcreteBlock(1, 0.8, 0.5, new RhinoMaterialByName("C30/37", CountryCode.ECEN, MaterialType.Concrete));
			cp.AddAnchorGrids(new List<RhinoAnchorGrid> { new RhinoAnchorGrid(cp, platePlane, false, block, default(AnchorType), 0.05, 0.3, 0, bolts, new List<Point3d> { platePlane.PointAt(0.1, 0.35) }, new List<IConnectedPart> { plate }, "AG1", 0.4) }, true);
			var weld = new RhinoWeld.RhinoWeldProperty(0.006, new RhinoMaterialByName("S355", CountryCode.ECEN, MaterialType.Welding), RhinoWeld.IOMWELDTYPE.DoubleFillet);
			cp.AddWelds(new List<RhinoWeld> { new RhinoWeld(new LineCurve(platePlane.PointAt(0, 0), platePlane.PointAt(0.2, 0)), platePlane, weld, plate, beamEnd, "W1") }, true);
			cp.AddCuts(new List<RhinoCut> { new RhinoCut(beamEnd, plate, default(CutMethod), true, default(CutOrientation), default(CutPart), 0, false, null, "CUT1") }, true);
			// The column end is marked as bearing; after reading back, the C1 end must report
			// IsBearing.
			cp.SetBearingMember(columnEnd);
			// Passing the connection point to GetConnectionPoint is what adds it to the model
			// here, and the next test expects the same call to add its members too.
			model.GetConnectionPoint(cp);

			// The loading goes in as the Modify Open Model component puts it: into a copy of the model.
			model = new RhinoModel(model);
			Assert.Empty(model.Model.LoadCase);
			var group = new RhinoLoadGroup(0, "LG1", Relation.Single, LoadGroupType.Permanent, 1.35, 0.85, 1, 1.35);
			var dead = new RhinoLoadCase(0, "LC1", group, LoadCaseType.Basic, LoadCaseSubType.Dead, VariableType.Other, "self weight");
			model.UpdateLoadCase(dead);
			model.UpdateLoadCombination(new RhinoLoadCombination(0, "CO1", new List<RhinoLoadCombinationItem> { new RhinoLoadCombinationItem(dead, 1.35) }, "ULS"));
			return model;
		}

		[Fact]
		public void ModelSavesAsOpenModelXmlAndReadsBackIntoTheSameObjects()
		{
			string path = Path.GetTempFileName();
			try
			{
				// SaveFile returns the path it wrote to.
				Assert.Equal(path, Frame().SaveFile(path));
				string saved = File.ReadAllText(path);
				(string root, OpenModel openModel, _) = IomXmlImportFactory.Import(path);
				var back = new RhinoModel(openModel);

				Assert.Equal("OpenModel", root);
				// The members must come back in the order they were added.
				Assert.Equal(new[] { "C1", "B1" }, back.GetMembers().Select(m => m.Name));
				Assert.Equal(new Point3d(5, 0, 3), back.GetMember("B1").Centreline.PointAtEnd);
				Assert.Equal(new List<double> { 0.3, 0.15, 0.0071, 0.0107 }, ((RhinoCrossSectionParameteric)back.GetMember("B1").CrossSection).GetParameterValues());
				var cp = back.GetConnectionPoint("CP1");
				Assert.Equal(new Point3d(0, 0, 3), cp.Location);
				Assert.True(cp.GetConnectedMembers().Single(m => m.Member.Name == "C1").IsBearing);
				Assert.Equal(0.02, cp.GetPlates().Single().Thickness, 9);
				var grid = cp.GetBoltsGrids().Single();
				// Compared by distance to nine decimals, since the positions pass through plane
				// transforms.
				Assert.Equal(0, grid.Positions[0].DistanceTo(new Point3d(0.1, -0.05, 2.85)), 9);
				Assert.Equal("8.8", grid.BoltAssembly.BoltGrade.Name);
				// The pins and anchors are reached through the storage fields directly.
				Assert.Equal(0.02, cp._pinGridStorage.Values.Single().Pin.Diameter);
				Assert.Equal(0.3, cp._anchorGridStorage.Values.Single().AnchoringLength);
				Assert.Equal((1, 0.8, 0.5), (cp._anchorGridStorage.Values.Single().ConcreteBlock.Lenght, cp._anchorGridStorage.Values.Single().ConcreteBlock.Width, cp._anchorGridStorage.Values.Single().ConcreteBlock.Height));
				Assert.Equal(RhinoWeld.IOMWELDTYPE.DoubleFillet, cp.GetWelds().Single().WeldProperty.Type);
				Assert.True(cp.GetCuts().Single().ExtendBeforeCut);
				Assert.Equal(VariableType.Other, back.GetLoadCase("LC1").VariableType);

				// Saving the read-back model must give exactly the same text, so reading neither
				// adds nor loses anything.
				back.SaveFile(path);
				Assert.Equal(saved, File.ReadAllText(path));
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void WhatIsAddedOrUpdatedAfterTheModelIsReadIsInItsNextRead()
		{
			var model = new RhinoModel(new OriginSettings { CountryCode = CountryCode.ECEN });
			Assert.Empty(model.Model.Point3D);
			// A point without a name is added under a name of its own.
			model.UpdatePoint(new RhinoPoint(new Point3d(1, 2, 3), null));
			Assert.Equal("Node-1", model.Model.Point3D.Single().Name);
			// Moved, it is the point found at its new place.
			model.UpdatePoint(new RhinoPoint(new Point3d(0, 0, 3), "Node-1"));
			var ipe = RhinoCrossSectionFactory.CreateFromRhino(new RhinoMaterialByName("S355", CountryCode.ECEN, MaterialType.Steel), new RhinoCrossSectionShapeByName("IPE300"), false, false, false, "IPE300");
			var node = new RhinoPoint(new Point3d(0, 0, 3), "N1");
			// The connection point's node sits exactly where the moved point now is.
			model.GetConnectionPoint(new RhinoConnectionPoint(node, new List<RhinoMember> { Member("C1", new Point3d(0, 0, 0), node.Location, ipe) }, "CP1"));
			Assert.Equal(("CP1", "C1"), (model.Model.ConnectionPoint.Single().Name, model.Model.Member1D.Single().Name));
			// The expected names are Node-1 and Node-2, not N1.
			Assert.Equal(new[] { "Node-1", "Node-2" }, model.Model.Point3D.Select(p => p.Name));
		}

		[Fact]
		public void ARoundPlateWithARoundOpeningReadsBackAsItsCircles()
		{
			RhinoModel model = Frame();
			var plane = new Plane(new Point3d(0, 0.2, 3), Vector3d.XAxis, Vector3d.YAxis);
			// Each circle is built as a single closed arc segment.
			PolyCurve Circle(double radius)
			{
				var circle = new PolyCurve();
				circle.AppendSegment(new ArcCurve(new Circle(plane, radius)));
				return circle;
			}
			var round = new RhinoPlate(Circle(0.2), new List<PolyCurve> { Circle(0.05) }, plane, RhinoPlate.PerimeterInputPosition.Centre, 0.02, new RhinoMaterialByName("S355", CountryCode.ECEN, MaterialType.Steel), "", "P2");
			model.GetConnectionPoint("CP1").AddPlates(new List<RhinoPlate> { round }, true);
			// DeserializeXML returns the model as XML text, which LoadFromString then reads back.
			string saved = model.DeserializeXML();
			var back = new RhinoModel(OpenModel.LoadFromString(saved));

			var plate = back.GetConnectionPoint("CP1").GetPlates().Single(p => p.Name == "P2");
			// Each read-back segment is fitted as an arc on the plane. A segment that is not an
			// arc gives a default arc of radius 0, which fails the radius check.
			var arcs = new[] { plate.Outline, plate.Openings.Single() }.SelectMany(c => c.DuplicateSegments()).Select(s => s.TryGetArc(plane, out Arc arc, 1E-6) ? arc : default);
			// Four radii mean that the outline and the opening each come back as two arc segments.
			Assert.Equal(new[] { 0.2, 0.2, 0.05, 0.05 }, arcs.Select(a => Math.Round(a.Radius, 9)));
			Assert.Equal(saved, back.DeserializeXML());
		}

		[Fact]
		public void CrossSectionsAndBoltAssembliesAreLookedUpInTheShippedDatabases()
		{
			var sections = CrossSectionDatabase.Instance;
			Assert.Equal(new[] { "IPE", "HEA" }, sections.GetListOfGroups(CrossSectionDBTypes.I));
			// The filter is an expression string; among the IPE items only IPE300 passes "D >
			// 0.25".
			Assert.Equal(new[] { "IPE300" }, sections.GetGroupItems(CrossSectionDBTypes.I, "IPE", "D > 0.25"));
			Assert.True(sections.TryGetItemByName("RHS200x100x6.3", out DatabaseShape rhs));
			Assert.Single(new RhinoCrossSectionShapeByName(rhs).Outlines);
			// A name that is not in the database gets the default outline.
			Assert.Single(new RhinoCrossSectionShapeByName("no such section").Outlines);

			var bolts = BoltAssemblyDatabase.Instance;
			Assert.Equal(new[] { "10.9", "8.8" }, bolts.GetCountryBoltGrades(CountryCode.ECEN));
			Assert.Equal(new[] { "M16 8.8", "M20 8.8" }, bolts.GetGroupItems(CountryCode.ECEN, "8.8", "Diameter >= 0.016"));
			// Australian assemblies are looked up under their own names; the hole diameter must
			// come out as 0.022.
			var assembly = new RhinoBoltAssembly(bolts.GetItemByCountryCodeAndName("M20 8.8/S", CountryCode.Australia));
			Assert.Equal(0.022, assembly.HoleDiameter, 9);
			// Adding the grade to a model must leave IomObject as the Australian bolt grade type.
			assembly.BoltGrade.AddToOpenModel(new OpenModel());
			Assert.IsType<MaterialBoltGradeAUS>(assembly.BoltGrade.IomObject);
		}

		[Fact]
		public void GooWrapsTheObjectsDuplicatesCastsShowsAndExports()
		{
			RhinoModel model = Frame();
			var point = new GH_IdeaPoint(model.GetPoint("N1"));
			var member = new GH_IdeaMember1d(model.GetMember("B1"));
			var cp = new GH_IdeaConnectionPoint(model.GetConnectionPoint("CP1"));
			var plate = new GH_IdeaPlate(model.GetConnectionPoint("CP1").GetPlates().Single());

			// Duplicate shares the wrapped object, so the copy's script value is the very same
			// instance.
			Assert.Same(member.Value, member.Duplicate().ScriptVariable());
			// A member casts to a Brep volume, a centreline curve and its integer id.
			Assert.True(((GH_IdeaMember1d)member.Duplicate()).CastTo(out GH_Brep volume));
			Assert.True(member.CastTo(out GH_Curve centreline));
			Assert.Equal(new Point3d(5, 0, 3), centreline.Value.PointAtEnd);
			Assert.True(member.CastTo(out GH_Integer id));
			Assert.Equal(model.GetMember("B1").Id, id.Value);
			Assert.True(point.CastTo(out Point3d location));
			Assert.Equal(new Point3d(0, 0, 3), location);
			Assert.True(cp.CastTo(out GH_Point cpLocation));
			Assert.True(plate.CastTo(out GH_Brep plateBrep));
			// A plate has a Brep cast but no curve cast.
			Assert.False(plate.CastTo(out GH_Curve _));

			Assert.Equal("Point3D (Id=1, Name=N1)", point.ToString());
			Assert.StartsWith("<?xml", point.GetXmlString());
			Assert.Contains("<Name>N1</Name>", point.GetXmlString());
			// Passing true gives JSON instead of XML, with coordinates written as decimals.
			Assert.Contains("\"Z\": 3.0", point.GetXmlString(true));
			Assert.Contains("<ConnectionData", cp.GetXmlString());
			Assert.Contains("<WeldType>DoubleFillet</WeldType>", new GH_IdeaWeld(cp.Value.GetWelds().Single()).GetXmlString());
			Assert.Equal("B1", ((IGH_IdeaOpenObject)member).Name);
		}

		[Fact]
		public void EveryParametricShapeTypeMapsToItsShapeAndReadsBackItsValues()
		{
			var steel = new RhinoMaterialByName("S355", CountryCode.ECEN, MaterialType.Steel);
			foreach (KeyValuePair<CrossSectionType, List<string>> type in RhinoCrossSectionShapeParametric.GetParametricTypeNames())
			{
				// Whole numbers, as the polygon's count is one; the channel writes its taper (7th) as 0.
				List<double> values = type.Value.Select((_, i) => i < 6 ? i + 1.0 : 0).ToList();
				// For each type, the first six values are 1 to 6 and any later values are 0.
				var shape = (RhinoCrossSectionShapeParametric)RhinoCrossSectionShapeFactory.CreateShape(type.Key, values);
				Assert.Equal(type.Key, shape.GetCrossSectionType());

				var model = new RhinoModel(new OriginSettings());
				model.GetCrossSection(RhinoCrossSectionFactory.CreateFromRhino(steel, shape, false, false, false, type.Key.ToString()));
				var back = (RhinoCrossSectionParameteric)new RhinoModel(OpenModel.LoadFromString(model.DeserializeXML())).GetCrossSections().Single();
				Assert.Equal(type.Key, back.CrossSectionType);
				// Take is used because the read-back section may hold more values than were given.
				Assert.Equal(values, back.GetParameterValues().Take(values.Count));
			}

			// An angle given new dimensions is drawn about its new centroid.
			var angle = (RhinoCrossSectionShapeParametric)RhinoCrossSectionShapeFactory.CreateShape(CrossSectionType.Angle, new List<double> { 0.1, 0.1, 0.01, 0, 0 });
			Assert.Single(angle.Outlines);
			// After FromRhino, SetOutlines must be called before Outlines reflects the new
			// dimensions.
			angle.FromRhino(new List<double> { 0.2, 0.1, 0.01, 0, 0 });
			angle.SetOutlines();
			Assert.Equal(0, AreaMassProperties.Compute(angle.Outlines.Single()).Centroid.DistanceTo(Point3d.Origin), 9);
		}

		[Fact]
		public void ImportTellsModelsFromResultsAndRefusesOtherDocuments()
		{
			string path = Path.GetTempFileName();
			try
			{
				// An empty result is enough to produce a file whose root is OpenModelResult.
				new RhinoModelResult(new OpenModelResult()).SaveFile(path);
				(string root, OpenModel model, OpenModelResult result) = IomXmlImportFactory.Import(path);
				Assert.Equal("OpenModelResult", root);
				// For a result file, only the result part of the import is filled.
				Assert.Null(model);
				Assert.NotNull(result);

				File.WriteAllText(path, "<ArrayOfString />");
				// Any other root element makes Import throw InvalidOperationException.
				Assert.Throws<System.InvalidOperationException>(() => IomXmlImportFactory.Import(path));
			}
			finally
			{
				File.Delete(path);
			}
		}
	}
}
