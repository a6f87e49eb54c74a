// Stand-in for the connection calculation service: the estimated production cost of a connection from its items, at
// plain unit prices: plates by their steel's mass, welds by their length and throat, bolts by the piece.
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.Api.Connection.Model;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Geometry2D;

namespace PrideZa.ConnectionRestApi
{
	internal static class Costs
	{
		private const double SteelDensity = 7850;
		private const double PricePerKilogram = 2.0;
		private const double PricePerWeldSquareMetre = 40000;
		private const double PricePerBolt = 3.0;

		public static ConProductionCost Of(Connection connection) => new ConProductionCost
		{
			TotalEstimatedCost = connection.Data.Plates.Sum(p => Area(p.Geometry?.Outline) * p.Thickness * SteelDensity * PricePerKilogram)
				+ connection.Data.Welds.Sum(w => Checks.Length(w) * w.Thickness * PricePerWeldSquareMetre)
				+ connection.Data.BoltGrids.Sum(b => b.Positions.Count) * PricePerBolt,
		};

		/// <summary>The area inside a closed outline, in square metres.</summary>
		private static double Area(PolyLine2D outline)
		{
			List<Point2D> points = Checks.Corners(outline);
			return Math.Abs(points.Zip(points.Skip(1).Concat(points.Take(1)), (a, b) => a.X * b.Y - b.X * a.Y).Sum()) / 2;
		}
	}
}
