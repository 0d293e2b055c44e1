// Host stand-in: the CAD host's geometry types (Bentley.GeometryNET), only the members the add-in
// calls. Curves are line strings; lengths, ranges, areas and points along them are computed from
// their points.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bentley.GeometryNET
{
    public struct DPoint3d
    {
        public double X;
        public double Y;
        public double Z;

        public DPoint3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        internal static DVector3d Cross(DPoint3d a, DPoint3d b, DPoint3d origin)
        {
            double ax = a.X - origin.X, ay = a.Y - origin.Y, az = a.Z - origin.Z;
            double bx = b.X - origin.X, by = b.Y - origin.Y, bz = b.Z - origin.Z;
            return new DVector3d(ay * bz - az * by, az * bx - ax * bz, ax * by - ay * bx);
        }

        internal double Distance(DPoint3d other)
        {
            return Math.Sqrt((X - other.X) * (X - other.X) + (Y - other.Y) * (Y - other.Y) + (Z - other.Z) * (Z - other.Z));
        }
    }

    public struct DVector3d
    {
        public double X;
        public double Y;
        public double Z;

        public DVector3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        internal double Magnitude => Math.Sqrt(X * X + Y * Y + Z * Z);

        /// <summary>
        /// Newell's normal of a polygon: its length is twice the polygon's area.
        /// </summary>
        internal static DVector3d AreaNormal(IList<DPoint3d> polygon)
        {
            var normal = new DVector3d();
            for (int i = 1; i + 1 < polygon.Count; i++)
            {
                var cross = DPoint3d.Cross(polygon[i], polygon[i + 1], polygon[0]);
                normal.X += cross.X;
                normal.Y += cross.Y;
                normal.Z += cross.Z;
            }
            return normal;
        }
    }

    public struct DRange3d
    {
        public DPoint3d Low;
        public DPoint3d High;

        internal static DRange3d Of(IEnumerable<DPoint3d> points)
        {
            return new DRange3d
            {
                Low = new DPoint3d(points.Min(p => p.X), points.Min(p => p.Y), points.Min(p => p.Z)),
                High = new DPoint3d(points.Max(p => p.X), points.Max(p => p.Y), points.Max(p => p.Z))
            };
        }
    }

    /// <summary>
    /// A line string: the points in order.
    /// </summary>
    public class CurvePrimitive
    {
        internal readonly List<DPoint3d> Points;

        internal CurvePrimitive(IEnumerable<DPoint3d> points)
        {
            Points = points.ToList();
        }

        public bool Length(out double length)
        {
            length = 0;
            for (int i = 1; i < Points.Count; i++)
                length += Points[i - 1].Distance(Points[i]);
            return true;
        }

        /// <summary>
        /// The point at that fraction of the length from the start.
        /// </summary>
        public bool FractionToPoint(double fraction, out DPoint3d point)
        {
            double length;
            Length(out length);
            double remaining = fraction * length;
            for (int i = 1; i < Points.Count; i++)
            {
                double segment = Points[i - 1].Distance(Points[i]);
                if (remaining <= segment || i == Points.Count - 1)
                {
                    double t = segment > 0 ? remaining / segment : 0;
                    DPoint3d a = Points[i - 1], b = Points[i];
                    point = new DPoint3d(a.X + (b.X - a.X) * t, a.Y + (b.Y - a.Y) * t, a.Z + (b.Z - a.Z) * t);
                    return true;
                }
                remaining -= segment;
            }
            point = Points[0];
            return true;
        }
    }

    /// <summary>
    /// A chain of primitives; a closed one bounds an area.
    /// </summary>
    public class CurveVector
    {
        private readonly List<CurvePrimitive> primitives;

        internal CurveVector(bool isClosedPath, params CurvePrimitive[] primitives)
        {
            IsClosedPath = isClosedPath;
            this.primitives = primitives.ToList();
        }

        public bool IsClosedPath { get; }

        public int Count => primitives.Count;

        public CurvePrimitive GetPrimitive(int index) => primitives[index];

        public double SumOfLengths()
        {
            double sum = 0;
            foreach (var primitive in primitives)
            {
                double length;
                primitive.Length(out length);
                sum += length;
            }
            return sum;
        }

        public bool GetRange(out DRange3d range)
        {
            range = DRange3d.Of(primitives.SelectMany(p => p.Points));
            return true;
        }

        public bool GetStartPoint(out DPoint3d point)
        {
            point = primitives[0].Points[0];
            return true;
        }

        /// <summary>
        /// The area enclosed by the closed path, its unit normal and its centroid.
        /// </summary>
        public bool CentroidNormalArea(out DPoint3d centroid, out DVector3d normal, out double area)
        {
            // This stub joins the points of all primitives into one polygon fanned from the first
            // point and never checks IsClosedPath, so an open line string also gets an area here.
            // The host library computes this only for a closed loop or region.
            var points = primitives.SelectMany(p => p.Points).ToList();
            normal = DVector3d.AreaNormal(points);
            double magnitude = normal.Magnitude;
            area = magnitude / 2;
            centroid = points[0];
            if (magnitude == 0)
                return false;

            double x = 0, y = 0, z = 0;
            for (int i = 1; i + 1 < points.Count; i++)
            {
                var cross = DPoint3d.Cross(points[i], points[i + 1], points[0]);
                double weight = (cross.X * normal.X + cross.Y * normal.Y + cross.Z * normal.Z) / magnitude / (magnitude * 3);
                x += weight * (points[0].X + points[i].X + points[i + 1].X);
                y += weight * (points[0].Y + points[i].Y + points[i + 1].Y);
                z += weight * (points[0].Z + points[i].Z + points[i + 1].Z);
            }
            centroid = new DPoint3d(x, y, z);
            normal = new DVector3d(normal.X / magnitude, normal.Y / magnitude, normal.Z / magnitude);
            return true;
        }
    }

    /// <summary>
    /// A mesh: its points and its faces, each face the indices of its points in order.
    /// </summary>
    public class PolyfaceHeader
    {
        public List<DPoint3d> Point { get; } = new List<DPoint3d>();

        internal List<int[]> Faces { get; } = new List<int[]>();
    }
}
