/*
 * Checks the computation's steps one at a time: pay item data read from the shipped XML, override
 * merging, quantity formulas, summary rows and station parsing. Most tests build
 * ElementQuantityData by hand. Only the XML and summary tests open a design, the latter to get a
 * real element for its rows.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace MSCETakeoffManager.Tests
{
    /// <summary>
    /// The rules Compute rests on, with the shipped AECMERGE.xml.
    /// </summary>
    public class RulesTests
    {
        [Fact]
        public void PayItemDataComesFromTheMatchingIdWithAdhocsByName()
        {
            // Opening a design first puts the host and the add-in in place before the loader runs.
            TestHost.Open(string.Empty);
            var element = new ElementQuantityData();
            element.PayItemDataList.AddRange(new[] { "0102-1-10", "0641-1-10", "0641-1-1", "0101-1" }.Select(n => new PayItemData { PayItemNumber = n }));

            // Fills each PayItemData in the list in place, matched by pay item number.
            PayItemXmlDataLoader.LoadPayItemData(new List<ElementQuantityData> { element });

            // The third number is not in the XML, even though it is a prefix of the pole's.
            var (lumpSum, pole, unknown) = (element.PayItemDataList[0], element.PayItemDataList[1], element.PayItemDataList[2]);
            Assert.Equal(("MAINTENANCE OF TRAFFIC", "LS", "Lump Sum"), (lumpSum.Description, lumpSum.ComputeMethodData.UnitOfMeasure, lumpSum.PayItemType));
            Assert.Equal(("1", "1"), (lumpSum.ComputeMethodData.QuantityValue, lumpSum.ComputeMethodData.QuantityFactor));

            // The pole's compute method and adhoc names are written in other cases.
            Assert.Equal("QTY=EA(ELEMENT_COUNT,QTY*QF,ELEMENT_COUNT*QF)", pole.ComputeMethodData.ComputeMethod);
            Assert.Equal(("1", "1"), (pole.ComputeMethodData.QuantityValue, pole.ComputeMethodData.QuantityFactor));

            // An unmatched number keeps empty text and a factor of "0".
            Assert.Equal((string.Empty, string.Empty, "0"), (unknown.Description, unknown.ComputeMethodData.ComputeMethod, unknown.ComputeMethodData.QuantityFactor));

            // A pay item without a compute method names no adhoc as its quantity value.
            var byHand = element.PayItemDataList[3];
            Assert.Equal(("MOBILIZATION", string.Empty, "0", "1"), (byHand.Description, byHand.ComputeMethodData.ComputeMethod, byHand.ComputeMethodData.QuantityValue, byHand.ComputeMethodData.QuantityFactor));
            // The lookup matches whole numbers only, so "0641-1-1" fails even though "0641-1-10"
            // exists.
            Assert.True(PayItemXmlDataLoader.PayItemExist("0641-1-10"));
            Assert.False(PayItemXmlDataLoader.PayItemExist("0641-1-1"));
        }

        [Fact]
        public void OnlyNonBlankOverridesReplaceEveryPayItemsValues()
        {
            // A single space counts as blank, so Thickness is left alone: the first item keeps its
            // default "0" and the second its own "3". AddQty "5" replaces the value on both items.
            var element = new ElementQuantityData { ComputeMethodOverrides = { AddQty = "5", Thickness = " " } };
            element.PayItemDataList.Add(new PayItemData());
            element.PayItemDataList.Add(new PayItemData { ComputeMethodData = { Thickness = "3" } });

            QuantityTakeoffManager.ApplyComputeMethodOverrides(new List<ElementQuantityData> { element });

            Assert.Equal(new[] { ("5", "0"), ("5", "3") }, element.PayItemDataList.Select(p => (p.ComputeMethodData.AddQty, p.ComputeMethodData.Thickness)));
        }

        [Fact]
        public void QuantitiesComeFromTheFormulaOrTheQuantityValue()
        {
            // Method text reads QTY=UNIT(basis, formula used with a quantity value, formula used
            // without one); every item here has factor 2 and add quantity 1.
            PayItemData Item(string quantityValue = "0", string method = "QTY=SY(PLANAR_AREA,QTY*QF,PLANAR_AREA/9*QF+ADDQTY)") => new PayItemData
            {
                ComputeMethodData = { ComputeMethod = method, ComputeMethod3D = "QTY=CY(VOLUME,QTY*QF,VOLUME/27*QF)", QuantityValue = quantityValue, QuantityFactor = "2", AddQty = "1" }
            };
            var flat = new ElementQuantityData { AreaPlanar = 90, Volume = 54 };
            flat.PayItemDataList.AddRange(new[] { Item(), Item("3"), Item(method: "") });
            var solid = new ElementQuantityData { AreaPlanar = 90, Volume = 54, Is3DElement = true };
            solid.PayItemDataList.Add(Item());

            QuantityTakeoffManager.ComputePayItemQuantities(new List<ElementQuantityData> { flat, solid });

            // Quantity value "0" takes the third formula, 90/9×2+1 = 21; "3" takes QTY*QF, 3×2 =
            // 6; an empty method gives 0.
            Assert.Equal(new[] { 21.0, 6, 0 }, flat.PayItemDataList.Select(p => p.ComputedQuantity));
            // ComputeMethod is left holding the formula that was actually used.
            Assert.Equal(new[] { "PLANAR_AREA/9*QF+ADDQTY", "QTY*QF", "" }, flat.PayItemDataList.Select(p => p.ComputeMethodData.ComputeMethod));
            // Is3DElement switches to ComputeMethod3D, giving 54/27×2 = 4, since that formula has
            // no add quantity.
            Assert.Equal(4, solid.PayItemDataList[0].ComputedQuantity);
        }

        [Fact]
        public void SummaryRowsTakeTheirSideFromTheOffsetsAndSortByStation()
        {
            TestHost.Open("element | 1 | cell | 0,0,0\nitem | Items | Item | PayItemNumber=P\n");
            // The overload without an alignment name returns the cell, and its Element is reused
            // by every row.
            var element = QuantityTakeoffManager.GetElementQuantityData(true)[0].Element;
            ElementQuantityData At(double beginOffset, double endOffset, double station)
            {
                var data = new ElementQuantityData { Element = element, FeatureName = "Edge", BeginOffset = beginOffset, EndOffset = endOffset, SortStation = station };
                data.PayItemDataList.Add(new PayItemData());
                return data;
            }

            // Rows are given in falling SortStation order, from 4 down to 1.
            var rows = SummaryTableDataLoader.GetSummaryTableData(new List<ElementQuantityData> { At(-5, 0, 4), At(0, 0, 3), At(0, 3, 2), At(-2, 3, 1) }, true);

            // Sorted by station: -2 to 3 spans both sides; 0 to 3 is right; 0 to 0 gives LT/RT;
            // and -5 to 0 is left. Labels are the feature name in upper case.
            Assert.Equal(new[] { "LT/RT", "RT", "LT/RT", "LT" }, rows.Select(r => r.Side));
            Assert.All(rows, r => Assert.Equal("EDGE", r.Label));
        }

        [Theory]
        [InlineData("12+34.567", 1234.56)]
        [InlineData("-0+20.00", -20)]
        [InlineData("1 + 00", 100)]
        [InlineData("station", 0)]
        public void StationTextReadsAsANumberCutToTwoDecimals(string station, double expected)
        {
            // 12+34.567 gives 1234.56, cut rather than rounded. The sign holds on -0+20.00, spaces
            // around the plus are ignored, and text with no number gives 0.
            Assert.Equal(expected, QuantityTakeoffManager.ConvertStationStringToDouble(station));
        }
    }
}
