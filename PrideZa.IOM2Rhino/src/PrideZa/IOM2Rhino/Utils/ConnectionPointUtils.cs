/*
 * Finds connection points from member centrelines. The start and end of every centreline segment
 * either joins the first existing connection point within tolerance, adding the member to it, or
 * starts a new point that holds that member. The result keeps only points with at least
 * minNumberOfMembers connected members, and, when pointsToFilter is non-null and non-empty, only
 * those within tolerance of one of its points.
 */
using PrideZa.IOM2Rhino.RhinoObjects;
using Rhino.Geometry;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.IOM2Rhino.Utils
{
    public static class ConnectionPointUtils
    {
        public static List<RhinoConnectionPoint> ConnectionPointsFromMembers(List<RhinoMember> rhinoMembers, List<Point3d> pointsToFilter, int minNumberOfMembers, double tolerance)
        {
            List<RhinoConnectionPoint> connectionPoints = new List<RhinoConnectionPoint>();

            foreach (RhinoMember member in rhinoMembers)
            {
                PolyCurve? centreline = member.Centreline;

                if (centreline != null)
                {
                    List<Point3d> endPoints = new List<Point3d>();
                    foreach (Curve seg in centreline.DuplicateSegments())
                    {
                        endPoints.Add(seg.PointAtStart);
                        endPoints.Add(seg.PointAtEnd);
                    }

                    foreach (var pt in endPoints)
                    {
                        // Matches the earliest created point within tolerance, not the nearest
                        // one, and the point keeps its first location. Segment ends shared inside
                        // one centreline are visited twice.
                        var cp = connectionPoints.FirstOrDefault(cp => cp.Location.DistanceTo(pt) <= tolerance);
                        if (cp != null) // Member is already connected to this point => add new member
                        {
                            cp.AddConnectedMember(member);
                        }
                        else
                        {
                            var rhinoPoint = new RhinoPoint(pt, "", 0);
                            connectionPoints.Add(new RhinoConnectionPoint(rhinoPoint, [member], ""));
                        }
                    }
                }
            }

            // Example: with minNumberOfMembers 2, a free beam end touched by one member is
            // dropped, while a point shared by two members is kept.
            return connectionPoints.Where(cp =>
                    (pointsToFilter == null || pointsToFilter.Count == 0 || pointsToFilter.Any(f => f.DistanceTo(cp.Location) <= tolerance)) &&
                    !(cp.GetConnectedMembers().Count < minNumberOfMembers)).ToList();
        }
    }
}
