// Host stand-in: the CAD host's elements (Bentley.DgnPlatformNET.Elements), only the members the
// add-in calls. Each element holds the points the design file gives it (in UORs), the faces of a
// mesh or solid, and its item-type instances.
using System.Collections.Generic;
using System.Linq;
using Bentley.DgnPlatformNET.DgnEC;
using Bentley.GeometryNET;

namespace Bentley.DgnPlatformNET.Elements
{
    public class Element
    {
        private static long nextHandle = 1;

        internal readonly List<DPoint3d> Points = new List<DPoint3d>();
        internal readonly List<int[]> Faces = new List<int[]>();
        internal readonly List<IDgnECInstance> Instances = new List<IDgnECInstance>();

        internal Element(long elementId)
        {
            ElementId = elementId;
            ElementHandle = nextHandle++;
        }

        public long ElementId { get; }

        /// <summary>
        /// The element's handle in this session, different for every element loaded.
        /// </summary>
        public long ElementHandle { get; }

        /// <summary>
        /// The element's first point.
        /// </summary>
        public void GetSnapOrigin(out DPoint3d origin)
        {
            origin = Points[0];
        }

        internal CurveVector PathThroughPoints(bool closed)
        {
            return new CurveVector(closed, new CurvePrimitive(closed ? Points.Concat(new[] { Points[0] }) : Points));
        }

        internal PolyfaceHeader ToPolyface()
        {
            var polyface = new PolyfaceHeader();
            polyface.Point.AddRange(Points);
            polyface.Faces.AddRange(Faces);
            return polyface;
        }
    }

    public class LineStringElement : Element
    {
        internal LineStringElement(long elementId) : base(elementId) { }

        internal virtual CurveVector GetCurveVector() => PathThroughPoints(false);
    }

    /// <summary>
    /// A closed line string: the last point joins the first.
    /// </summary>
    public class ShapeElement : LineStringElement
    {
        internal ShapeElement(long elementId) : base(elementId) { }

        internal override CurveVector GetCurveVector() => PathThroughPoints(true);
    }

    /// <summary>
    /// A cell placed at its one point.
    /// </summary>
    public class CellHeaderElement : Element
    {
        internal CellHeaderElement(long elementId) : base(elementId) { }
    }

    /// <summary>
    /// A region: a cell whose boundary is the closed path through its points.
    /// </summary>
    public class AssocRegionCellHeaderElement : CellHeaderElement
    {
        internal AssocRegionCellHeaderElement(long elementId) : base(elementId) { }

        public CurveVector GetCurveVector() => PathThroughPoints(true);
    }

    public class MeshHeaderElement : Element
    {
        internal MeshHeaderElement(long elementId) : base(elementId) { }

        public PolyfaceHeader GetMeshData() => ToPolyface();
    }

    /// <summary>
    /// A solid bounded by its faces.
    /// </summary>
    public class SolidElement : Element
    {
        internal SolidElement(long elementId) : base(elementId) { }

        public PolyfaceHeader AsSolidPrimitiveQuery() => ToPolyface();

        public PolyfaceHeader GetSolidPrimitive() => ToPolyface();

        public void CalcElementRange(out DRange3d range)
        {
            range = DRange3d.Of(Points);
        }
    }
}

namespace Bentley.DgnPlatformNET
{
    using Bentley.DgnPlatformNET.Elements;

    public static class CurvePathQuery
    {
        /// <summary>
        /// The curves of a curve element, or null for an element that has none.
        /// </summary>
        public static CurveVector ElementToCurveVector(Element element)
        {
            return (element as LineStringElement)?.GetCurveVector();
        }
    }
}
