// Stand-in for the connection calculation service: the checks of a connection, computed from its own items and
// load effects by plain hand formulas. The force that the connected (non-bearing) members bring, and their moment,
// are shared equally by the plates, by the welds and by the bolts of the connection; strengths are read from the
// materials' names (S355: fy 355 MPa; bolt grade 8.8: fub 800 MPa; E42: fu 420 MPa; C30/37: fck 30 MPa).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using PrideZa.Api.Connection.Model;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Geometry2D;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Material;

namespace PrideZa.ConnectionRestApi
{
	internal static class Checks
	{
		private const double SteelModulus = 210e9;
		private const double GammaM2 = 1.25;

		/// <summary>The worst unity check of each item over the active load effects, and a summary of each kind.</summary>
		public static ConnectionCheckRes Run(Connection connection)
		{
			List<(int Id, double Force, double Moment)> loads = Loads(connection);
			var result = new ConnectionCheckRes { Id = connection.Info.Id, ConnectionID = Guid.Parse(connection.Info.Identifier), Name = connection.Info.Name };
			List<PlateData> plates = connection.Data.Plates.Where(p => Width(p) > 0 && p.Thickness > 0).ToList();
			List<WeldData> welds = connection.Data.Welds.Where(w => w.Thickness > 0 && Length(w) > 0).ToList();
			int bolts = connection.Data.BoltGrids.Sum(b => b.Positions.Count);
			int anchors = connection.Data.AnchorGrids.Sum(a => a.Positions.Count);

			var plateUnities = new List<(int, double)>();
			foreach (PlateData plate in plates)
			{
				double fy = Strength(plate.Material, 235e6);
				double b = Width(plate);
				(int id, double stress) = Worst(loads, l => l.Force / plates.Count / (plate.Thickness * b) + l.Moment / plates.Count / (plate.Thickness * b * b / 6));
				result.CheckResPlate.Add(new CheckResPlate { Name = plate.Name, Items = { plate.Id }, LoadCaseId = id, MaxStress = stress, MaxStrain = stress / SteelModulus, CheckStatus = stress <= fy });
				plateUnities.Add((id, stress / fy));
			}

			foreach (WeldData weld in welds)
			{
				double fw = Strength(weld.Material, 360e6) / (Math.Sqrt(3) * 0.9 * GammaM2);
				(int id, double stress) = Worst(loads, l => l.Force / welds.Count / (weld.Thickness * Length(weld)));
				result.CheckResWeld.Add(new CheckResWeld { Id = weld.Id, Name = weld.Name, Items = { weld.Id }, LoadCaseId = id, UnityCheck = stress / fw, CheckStatus = stress <= fw });
			}

			foreach (BoltGrid grid in connection.Data.BoltGrids.Where(g => g.Positions.Count > 0))
			{
				double resistance = ShearResistance(grid.BoltAssembly?.Element as BoltAssembly);
				(int id, double force) = Worst(loads, l => l.Force / bolts);
				result.CheckResBolt.Add(new CheckResBolt { Name = grid.Name, LoadCaseId = id, UnityCheck = force / resistance, CheckStatus = force <= resistance });
			}

			foreach (AnchorGrid grid in connection.Data.AnchorGrids.Where(g => g.Positions.Count > 0))
			{
				double resistance = ShearResistance(grid.BoltAssembly?.Element as BoltAssembly);
				(int id, double force) = Worst(loads, l => l.Force / anchors);
				result.CheckResAnchor.Add(new CheckResAnchor { Name = grid.Name, LoadCaseId = id, UnityCheck = force / resistance, CheckStatus = force <= resistance });
				ConcreteBlock block = grid.ConcreteBlock;
				if (block != null && block.Lenght * block.Width > 0)
				{
					double fcd = 0.85 * Strength(block.Material, 20e6, concrete: true) / 1.5;
					(int blockId, double pressure) = Worst(loads, l => l.Force / (block.Lenght * block.Width));
					result.CheckResConcreteBlock.Add(new CheckResConcreteBlock { Name = grid.Name, LoadCaseId = blockId, UnityCheck = pressure / fcd, CheckStatus = pressure <= fcd });
				}
			}

			result.CheckResSummary.Add(Summary("Plates", plateUnities));
			result.CheckResSummary.Add(Summary("Welds", result.CheckResWeld.Select(w => (w.LoadCaseId, w.UnityCheck))));
			result.CheckResSummary.Add(Summary("Bolts", result.CheckResBolt.Select(b => (b.LoadCaseId, b.UnityCheck))));
			result.CheckResSummary.Add(Summary("Anchors", result.CheckResAnchor.Select(a => (a.LoadCaseId, a.UnityCheck))));
			result.CheckResSummary.Add(Summary("Concrete block", result.CheckResConcreteBlock.Select(c => (c.LoadCaseId, c.UnityCheck))));
			return result;
		}

		/// <summary>Per active load effect: the force and moment that the active non-bearing members bring (all members when none is).</summary>
		private static List<(int Id, double Force, double Moment)> Loads(Connection connection)
		{
			List<int> members = connection.Members.Where(m => m.Active && !m.IsBearing).Select(m => m.Id).ToList();
			if (members.Count == 0)
			{
				members = connection.Members.Where(m => m.Active).Select(m => m.Id).ToList();
			}

			return connection.LoadEffects.Where(l => l.Active).Select(l =>
			{
				List<ConLoadEffectSectionLoad> loads = l.MemberLoadings.Where(m => members.Contains(m.MemberId)).Select(m => m.SectionLoad).ToList();
				return (l.Id,
					loads.Sum(s => Math.Sqrt(s.N * s.N + s.Vy * s.Vy + s.Vz * s.Vz)),
					loads.Sum(s => Math.Abs(s.Mx) + Math.Sqrt(s.My * s.My + s.Mz * s.Mz)));
			}).ToList();
		}

		private static (int Id, double Value) Worst(List<(int Id, double Force, double Moment)> loads, Func<(int Id, double Force, double Moment), double> value) =>
			loads.Select(l => (l.Id, value(l))).OrderByDescending(l => l.Item2).FirstOrDefault();

		private static CheckResSummary Summary(string name, IEnumerable<(int LoadCaseId, double Unity)> checks)
		{
			List<(int LoadCaseId, double Unity)> all = checks.ToList();
			(int id, double unity) = all.OrderByDescending(c => c.Unity).FirstOrDefault();
			return new CheckResSummary
			{
				Name = name,
				CheckValue = unity,
				CheckStatus = unity <= 1,
				LoadCaseId = id,
				UnityCheckMessage = all.Count == 0 ? "Nothing to check" : unity.ToString("0.000", CultureInfo.InvariantCulture),
				Skipped = all.Count == 0,
			};
		}

		/// <summary>Shear resistance of one bolt: 0.6 fub As / gamma M2.</summary>
		private static double ShearResistance(BoltAssembly assembly)
		{
			if (assembly == null)
			{
				return double.PositiveInfinity;
			}

			double area = assembly.TensileStressArea > 0 ? assembly.TensileStressArea : 0.78 * Math.PI * assembly.Diameter * assembly.Diameter / 4;
			return 0.6 * Strength((assembly.BoltGrade?.Element as Material)?.Name, 400e6) * area / GammaM2;
		}

		/// <summary>
		/// The strength in Pa that a material's name tells: a bolt grade a.b gives a*100 MPa; a number under 100 is read in
		/// tens of MPa (E42), unless the material is concrete (C30/37); else the number is MPa (S355).
		/// </summary>
		private static double Strength(string name, double fallback, bool concrete = false)
		{
			Match match = Regex.Match(name ?? "", @"(\d+)(?:\.(\d))?");
			if (!match.Success)
			{
				return fallback;
			}

			double number = double.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
			return 1e6 * (match.Groups[2].Success ? number * 100 : number < 100 && !concrete ? number * 10 : number);
		}

		/// <summary>The smaller side of the plate's outline: the width of the section the forces pass.</summary>
		private static double Width(PlateData plate)
		{
			List<Point2D> points = Corners(plate.Geometry?.Outline);
			return points.Count == 0 ? 0 : Math.Min(points.Max(p => p.X) - points.Min(p => p.X), points.Max(p => p.Y) - points.Min(p => p.Y));
		}

		/// <summary>The outline's start and segment end points (arcs taken as chords); none without an outline.</summary>
		internal static List<Point2D> Corners(PolyLine2D outline) =>
			outline?.StartPoint == null ? new List<Point2D>() : outline.Segments.Select(s => s.EndPoint).Prepend(outline.StartPoint).ToList();

		internal static double Length(WeldData weld) =>
			weld.Start == null || weld.End == null ? 0 : Distance(weld.Start, weld.End);

		private static double Distance(Point3D a, Point3D b) => Math.Sqrt(Math.Pow(a.X - b.X, 2) + Math.Pow(a.Y - b.Y, 2) + Math.Pow(a.Z - b.Z, 2));
	}
}
