/*
 * Checks the lengths, areas, volumes, stations and offsets derived for elements in small designs
 * against hand-worked values. Load opens the design, queries element data filtered by alignment
 * name and the shared report, and then loads geometry onto those same elements, so the geometry
 * step must follow the query. Assertions index the resulting array in element id order.
 */
using System.Linq;
using PELTELIN.CADD.Reports;
using Xunit;

namespace MSCETakeoffManager.Tests
{
    /// <summary>
    /// Element geometry against the alignment CL (200 ft east from the origin; right is south),
    /// worked out by hand. Points are in thousandths of a foot.
    /// </summary>
    public class GeometryTests
    {
        /// <summary>
        /// Only pay item P1 is listed, so element 8, which carries P2, drops out of the first
        /// test's result.
        /// </summary>
        private static readonly SummaryReportDefinition Report = new SummaryReportDefinition
        {
            PayItems = { PayItemNumbers = { new PayItemNumber { Number = "P1" } } }
        };

        private static ElementQuantityData[] Load(string alignmentName, string design)
        {
            TestHost.Open(design);
            var elements = QuantityTakeoffManager.GetElementQuantityData(alignmentName, Report, true);
            // Fills the geometric values in place on the elements the query returned.
            QuantityTakeoffManager.LoadElementGeometricData(elements);
            return elements.ToArray();
        }

        [Fact]
        public void EachKindOfElementOnTheFilteredAlignment()
        {
            var elements = Load("CL",
                "element | 1 | linestring | 10000,-5000,0 | 60000,-15000,0\nitem | Items | Item | PayItemNumber=P1 | Alignment=CL\n" +
                "element | 2 | shape | 100000,10000,0 | 140000,10000,0 | 140000,25000,0 | 100000,25000,0\nitem | Items | Item | PayItemNumber=P1 | Alignment=cl\n" +
                "element | 3 | cell | 150000,30000,0\nitem | Items | Item | PayItemNumber=P1 | Alignment=CL\n" +
                "element | 4 | mesh | 20000,40000,0 | 30000,40000,0 | 30000,50000,0 | 20000,50000,0 | 20000,40000,2700 | 30000,40000,2700 | 30000,50000,2700 | 20000,50000,2700\n" +
                "face | 0,3,2,1 | 4,5,6,7 | 0,1,5,4 | 1,2,6,5 | 2,3,7,6 | 3,0,4,7\nitem | Items | Item | PayItemNumber=P1 | Alignment=CL\n" +
                "element | 5 | region | 0,0,0 | 30000,0,0 | 0,-20000,0\nitem | Items | Item | PayItemNumber=P1 | Alignment=CL\n" +
                "element | 6 | solid | 0,0,0 | 1000,0,0 | 0,1000,0 | 0,0,1000\nface | 0,2,1 | 0,1,3 | 1,2,3 | 0,3,2\nitem | Items | Item | PayItemNumber=P1 | Alignment=CL\n" +
                "element | 7 | cell | 0,0,0\nitem | Items | Item | PayItemNumber=P1 | Alignment=OTHER\n" +
                "element | 8 | cell | 0,0,0\nitem | Items | Item | PayItemNumber=P2 | Alignment=CL\n");

            // The case of the alignment name counts in the filter, so element 2 is left out too.
            Assert.Equal(new long[] { 1, 3, 4, 5, 6 }, elements.Select(e => e.Element.ElementId));
            // The indices follow the surviving ids 1, 3, 4, 5 and 6.
            var (line, cell, mesh, region, solid) = (elements[0], elements[1], elements[2], elements[3], elements[4]);

            // From (10, -5) to (60, -15) ft: sqrt(50² + 10²) = sqrt(2600) = 50.990195.
            Assert.Equal(50.990195, line.Length, 6);
            Assert.Equal(0, line.AreaPlanar);
            Assert.False(line.Is3DElement);
            Assert.Equal(("0+10.00", "0+60.00"), (line.BeginStation, line.EndStation));
            // Right is south and positive: y = -5 is 5 ft right, and y = -15 is 15 ft right.
            Assert.Equal(5, line.BeginOffset, 6);
            Assert.Equal(15, line.EndOffset, 6);
            // SortStation is the begin station as a number, so 0+10.00 reads as 10.
            Assert.Equal(10, line.SortStation);

            Assert.Equal(("1+50.00", "1+50.00"), (cell.BeginStation, cell.EndStation));
            // y = 30 is 30 ft north, which is left, so the offset is negative.
            Assert.Equal(-30, cell.BeginOffset, 6);

            Assert.True(mesh.Is3DElement);
            // A 10 by 10 by 2.7 ft box gives a volume of 270, a footprint of 100, and six faces
            // totalling 2×100 + 4×27 = 308.
            Assert.Equal(270, mesh.Volume, 4);
            Assert.Equal(100, mesh.AreaPlanar, 4);
            Assert.Equal(308, mesh.AreaMesh, 4);
            // Stations span the box's x range of 20 to 30 ft, and the begin offset matches the
            // first vertex at y = 40.
            Assert.Equal(("0+20.00", "0+30.00"), (mesh.BeginStation, mesh.EndStation));
            Assert.Equal(-40, mesh.BeginOffset, 6);

            // A triangle with legs of 30 and 20 ft has area 300; its length is the perimeter, with
            // a hypotenuse of sqrt(1300) = 36.055513.
            Assert.Equal(300, region.AreaPlanar, 6);
            Assert.Equal(30 + 20 + 36.055513, region.Length, 6);
            Assert.Equal(("0+00.00", "0+30.00"), (region.BeginStation, region.EndStation));

            Assert.True(solid.Is3DElement);
            Assert.Equal(0, solid.Length);
        }

        [Fact]
        public void ShapeAreaAndPointsPastTheEndOrOffTheAlignment()
        {
            // "All" keeps elements on any alignment, on one absent from the design, or on none.
            var elements = Load("All",
                "element | 1 | shape | 100000,10000,0 | 140000,10000,0 | 140000,25000,0 | 100000,25000,0\nitem | Items | Item | PayItemNumber=P1 | Alignment=CL\n" +
                "element | 2 | linestring | 180000,-5000,0 | 230000,-5000,0\nitem | Items | Item | PayItemNumber=P1 | Alignment=CL\n" +
                "element | 3 | linestring | 10000,0,0 | 20000,0,0\nitem | Items | Item | PayItemNumber=P1 | Alignment=Missing\n" +
                "element | 4 | cell | 10000,0,0\nitem | Items | Item | PayItemNumber=P1\n");
            var (shape, pastEnd, notFound, blank) = (elements[0], elements[1], elements[2], elements[3]);

            // A 40 by 15 ft rectangle: area 600, perimeter 2 × (40 + 15) = 110.
            Assert.Equal(600, shape.AreaPlanar, 6);
            Assert.Equal(110, shape.Length, 6);
            Assert.Equal(("1+00.00", "1+40.00"), (shape.BeginStation, shape.EndStation));
            Assert.Equal(-10, shape.BeginOffset, 6);

            // The CL ends at 200 ft, yet x = 230 still reads as 2+30.00.
            Assert.Equal(("1+80.00", "2+30.00"), (pastEnd.BeginStation, pastEnd.EndStation));
            Assert.Equal(5, pastEnd.EndOffset, 6);

            Assert.Equal(10, notFound.Length, 6);
            // When the alignment is not found, length is still measured, but stations fall back to
            // this text and the sort station to 0.
            Assert.Equal(("00+00.00", "00+00.00"), (notFound.BeginStation, notFound.EndStation));
            Assert.Equal(0, notFound.SortStation);

            // With no Alignment property at all, the name reads "Not Found".
            Assert.Equal("Not Found", blank.AlignmentName);
            Assert.Equal("00+00.00", blank.BeginStation);
        }
    }
}
