// Host stand-in: the CAD host's civil geometry (Bentley.CifNET.*), only the members the add-in
// calls. An alignment is a polyline in meters on the XY plane; points are projected on it.
using System.Collections.Generic;
using System.Linq;
using Bentley.CifNET.Geometry;
using Bentley.CifNET.GeometryModel.SDK;
using Bentley.CifNET.LinearGeometry;
using Bentley.DgnPlatformNET;
using Bentley.GeometryNET;

namespace Bentley.CifNET.Geometry
{
    /// <summary>
    /// A point projected on an alignment. Before the start or past the end, the point lies on the
    /// alignment's extension: DistanceAlong stays at the start or end, DistanceOnExtension is the
    /// distance along the extension (negative before the start) and OffsetOnExtension the offset
    /// from the extended line. Offsets right of the alignment are positive.
    /// </summary>
    public class LinearPoint
    {
        public double DistanceAlong { get; internal set; }

        public double Offset { get; internal set; }

        public bool IsOnExtension { get; internal set; }

        public double DistanceOnExtension { get; internal set; }

        public double OffsetOnExtension { get; internal set; }
    }
}

namespace Bentley.CifNET.LinearGeometry
{
    public class LinearElement
    {
        private readonly List<DPoint3d> points;

        internal LinearElement(IEnumerable<DPoint3d> points)
        {
            this.points = points.ToList();
        }

        /// <summary>
        /// Projects the point (in meters; Z is ignored) on the nearest place of the alignment.
        /// </summary>
        public LinearPoint ProjectPointOnPerpendicular(DPoint3d point)
        {
            LinearPoint best = null;
            double bestDistance = double.MaxValue;
            double start = 0;
            for (int i = 1; i < points.Count; i++)
            {
                DPoint3d a = points[i - 1], b = points[i];
                double dx = b.X - a.X, dy = b.Y - a.Y;
                double length = System.Math.Sqrt(dx * dx + dy * dy);
                double t = ((point.X - a.X) * dx + (point.Y - a.Y) * dy) / (length * length);
                // Left of the direction of travel is negative.
                double side = -(dx * (point.Y - a.Y) - dy * (point.X - a.X)) / length;
                double clamped = System.Math.Max(0, System.Math.Min(1, t));
                double nearX = a.X + dx * clamped, nearY = a.Y + dy * clamped;
                double distance = System.Math.Sqrt((point.X - nearX) * (point.X - nearX) + (point.Y - nearY) * (point.Y - nearY));

                if (distance < bestDistance)
                {
                    bestDistance = distance;
                    best = new LinearPoint { DistanceAlong = start + clamped * length, Offset = side < 0 ? -distance : distance };
                    if ((t < 0 && i == 1) || (t > 1 && i == points.Count - 1))
                    {
                        best.IsOnExtension = true;
                        best.DistanceOnExtension = (t < 0 ? t : t - 1) * length;
                        best.OffsetOnExtension = side;
                    }
                }
                start += length;
            }
            return best;
        }
    }
}

namespace Bentley.CifNET.GeometryModel.SDK
{
    public class Alignment
    {
        internal Alignment(string name, IEnumerable<DPoint3d> points)
        {
            Name = name;
            LinearGeometry = new LinearElement(points);
        }

        public string Name { get; }

        public LinearElement LinearGeometry { get; }
    }

    public class GeometricModel
    {
        internal GeometricModel(IEnumerable<Alignment> alignments)
        {
            Alignments = alignments;
        }

        public IEnumerable<Alignment> Alignments { get; }
    }
}

namespace Bentley.CifNET.SDK
{
    public class ConsensusConnection
    {
        private readonly DgnModel model;

        public ConsensusConnection(DgnModel model)
        {
            this.model = model;
        }

        /// <summary>
        /// The model's civil geometry: one geometric model holding its alignments.
        /// </summary>
        public IEnumerable<GeometricModel> GetAllGeometricModels()
        {
            return new[] { new GeometricModel(model.Alignments) };
        }
    }
}
