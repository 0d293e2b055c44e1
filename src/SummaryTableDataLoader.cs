/*
 * Turns element quantity records into report rows, building one SummaryTableData per pay item of
 * each element. Each row carries the element's location, size and note fields plus the pay item's
 * number, description, unit and computed quantity. A side label is derived from the begin and end
 * offsets, text fields are optionally upper-cased, and the list is sorted before it is returned.
 * ConvertStationToReportFormat formats a station value as hundreds plus remainder.
 */
using Bentley.GeometryNET;
using PELTELIN.CADD.Bentley.Connect;
using PELTELIN.CADD.Reports;
using System;
using System.Collections.Generic;

namespace MSCETakeoffManager
{
    internal class SummaryTableDataLoader
    {
        public static List<SummaryTableData> GetSummaryTableData(List<ElementQuantityData> elementQuantityDataList,
                                                                 bool outputUpperCase)
        {
            List<SummaryTableData> summaryTableDataList = new List<SummaryTableData>();

            try
            {
                foreach (var elementQuantityData in elementQuantityDataList)
                {
                    foreach (var payItemData in elementQuantityData.PayItemDataList)
                    {
                        // An element with three pay items yields three rows that share the same
                        // element fields.
                        SummaryTableData summaryTableData = new SummaryTableData();

                        summaryTableData.Label = elementQuantityData.FeatureName;
                        summaryTableData.PayItemNumber = payItemData.PayItemNumber;
                        summaryTableData.PayItemDescription = payItemData.Description;
                        summaryTableData.UnitOfMeasure = payItemData.ComputeMethodData.UnitOfMeasure;
                        summaryTableData.WorkZoneSpeed = elementQuantityData.WorkZoneSpeed;
                        summaryTableData.TestLevel = elementQuantityData.TestLevel;
                        summaryTableData.Length = elementQuantityData.Length.ToString();
                        summaryTableData.LengthRestriction = elementQuantityData.LengthRestriction;
                        summaryTableData.Width = elementQuantityData.Width;
                        summaryTableData.BarrierWidth = elementQuantityData.BarrierWidth;
                        summaryTableData.HazardWidth = elementQuantityData.HazzardWidth;
                        summaryTableData.Thickness = elementQuantityData.Thickness;
                        summaryTableData.ConstructionPhase = elementQuantityData.ConstructionPhase;
                        summaryTableData.AlignmentName = elementQuantityData.AlignmentName;
                        summaryTableData.BeginStation = elementQuantityData.BeginStation;
                        summaryTableData.EndStation = elementQuantityData.EndStation;
                        summaryTableData.LocationDescription = elementQuantityData.LocationDescription;
                        // Offset shows only the begin offset; the end offset is used just for Side
                        // below.
                        summaryTableData.Offset = elementQuantityData.BeginOffset.ToString();
                        summaryTableData.ObjectId = elementQuantityData.Element.ElementId.ToString();
                        summaryTableData.ObjectHandle = elementQuantityData.Element.ElementHandle.ToString();
                        summaryTableData.DesignNotes = elementQuantityData.DesignNotes;
                        summaryTableData.ConstructionRemarks = elementQuantityData.ConstructionRemarks;
                        summaryTableData.QuantityP = payItemData.ComputedQuantity;
                        summaryTableData.SortValue = elementQuantityData.SortStation;

                        // Both offsets must lie on one side for LT or RT. For example, begin -5
                        // with end 0 gives LT, begin 0 with end 3 gives RT, and begin -2 with end
                        // 4 gives LT/RT; begin 0 with end 0 meets neither test and also gives
                        // LT/RT.
                        if (elementQuantityData.BeginOffset < 0.0 && elementQuantityData.EndOffset <= 0.0)
                            summaryTableData.Side = "LT";
                        else if (elementQuantityData.BeginOffset >= 0.0 && elementQuantityData.EndOffset > 0.0)
                            summaryTableData.Side = "RT";
                        else
                            summaryTableData.Side = "LT/RT";

                        // Only these text fields change; numbers, stations and IDs keep the text
                        // built above.
                        if (outputUpperCase)
                        {
                            summaryTableData.Label = summaryTableData.Label.ToUpper();
                            summaryTableData.AlignmentName = summaryTableData.AlignmentName.ToUpper();
                            summaryTableData.ConstructionPhase = summaryTableData.ConstructionPhase.ToUpper();
                            summaryTableData.ConstructionRemarks = summaryTableData.ConstructionRemarks.ToUpper();
                            summaryTableData.DesignNotes = summaryTableData.DesignNotes.ToUpper();
                            summaryTableData.Function = summaryTableData.Function.ToUpper();
                            summaryTableData.UnitOfMeasure = summaryTableData.UnitOfMeasure.ToUpper();
                            summaryTableData.LocationDescription = summaryTableData.LocationDescription.ToUpper();
                            summaryTableData.PayItemDescription = summaryTableData.PayItemDescription.ToUpper();
                        }

                        summaryTableDataList.Add(summaryTableData);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception stops building at that row; the message is shown, and the rows
                // added before it are still sorted and returned rather than discarded.
                System.Windows.Forms.MessageBox.Show(
                    "Unable to load Summary Table Data!\n\nMessage: " + ex.Message,
                    "GetSummaryTableData",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Hand);
            }

            // Sorting runs outside the try, on whatever rows were built, and uses the row type's
            // default comparison.
            summaryTableDataList.Sort();

            return summaryTableDataList;
        }

        internal static string ConvertStationToReportFormat(double stationValue)
        {
            // Rounding first keeps the carry right: 99.999 rounds to 100.00, giving 1 and 0 for
            // "1+00.00" rather than "0+100.00".
            var v = Math.Round(stationValue, 2);
            // The cast truncates toward zero, so 1234.57 gives 12 hundreds and a remainder of
            // 34.57, formatted as "12+34.57"; a value under 100 such as 5.2 gives "0+05.20".
            int i1 = (int)(v / 100.0);
            var i2 = (v % 100.0);

            return $"{i1.ToString("###0")}+{i2.ToString("00.00")}";
        }
    }
}
