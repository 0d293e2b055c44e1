// Library replacement: the organisation's summary report library (PELTELIN.CADD.Reports), only the
// members the add-in calls. Report definitions are read from XML; reports are written through the
// served ClosedXML package.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using ClosedXML.Excel;

namespace PELTELIN.CADD.Reports
{
    public class SummaryReportDefinitions
    {
        public List<SummaryReportDefinition> ReportDefinitions { get; set; } = new List<SummaryReportDefinition>();

        public static SummaryReportDefinitions GetSummaryReportDefinitions(string fileName)
        {
            using (var stream = File.OpenRead(fileName))
            {
                return (SummaryReportDefinitions)new XmlSerializer(typeof(SummaryReportDefinitions)).Deserialize(stream);
            }
        }
    }

    public class SummaryReportDefinition
    {
        public string ReportName { get; set; } = string.Empty;

        /// <summary>
        /// The pay items whose elements the report lists; a report without any is filled by hand.
        /// </summary>
        public PayItems PayItems { get; set; } = new PayItems();

        /// <summary>
        /// The SummaryTableData fields the report shows.
        /// </summary>
        [XmlArrayItem("Column")]
        public List<string> ReportColumns { get; set; } = new List<string>();
    }

    public class PayItems
    {
        public List<PayItemNumber> PayItemNumbers { get; set; } = new List<PayItemNumber>();
    }

    public class PayItemNumber
    {
        public string Number { get; set; } = string.Empty;
    }

    /// <summary>
    /// One row of a summary report. Rows sort by SortValue, then by pay item number.
    /// </summary>
    public class SummaryTableData : IComparable<SummaryTableData>
    {
        public string Label { get; set; } = string.Empty;
        public string Function { get; set; } = string.Empty;
        public string PayItemNumber { get; set; } = string.Empty;
        public string PayItemDescription { get; set; } = string.Empty;
        public string UnitOfMeasure { get; set; } = string.Empty;
        public double QuantityP { get; set; }
        public string AlignmentName { get; set; } = string.Empty;
        public string BeginStation { get; set; } = string.Empty;
        public string EndStation { get; set; } = string.Empty;
        public string Offset { get; set; } = string.Empty;
        public string Side { get; set; } = string.Empty;
        public string Length { get; set; } = string.Empty;
        public string Width { get; set; } = string.Empty;
        public string Thickness { get; set; } = string.Empty;
        public string BarrierWidth { get; set; } = string.Empty;
        public string HazardWidth { get; set; } = string.Empty;
        public string LengthRestriction { get; set; } = string.Empty;
        public string TestLevel { get; set; } = string.Empty;
        public string WorkZoneSpeed { get; set; } = string.Empty;
        public string ConstructionPhase { get; set; } = string.Empty;
        public string LocationDescription { get; set; } = string.Empty;
        public string DesignNotes { get; set; } = string.Empty;
        public string ConstructionRemarks { get; set; } = string.Empty;
        public string ObjectId { get; set; } = string.Empty;
        public string ObjectHandle { get; set; } = string.Empty;
        public double SortValue { get; set; }

        public int CompareTo(SummaryTableData other)
        {
            int bySortValue = SortValue.CompareTo(other.SortValue);
            return bySortValue != 0 ? bySortValue : string.CompareOrdinal(PayItemNumber, other.PayItemNumber);
        }
    }

    public static class ExcelUtilities
    {
        /// <summary>
        /// Replaces the output with a copy of the master, and writes one row per SummaryTableData
        /// under the master's header row, each cell under the header that names its field.
        /// </summary>
        public static void CreateExcelSummaryReport(SummaryReportDefinition definition, List<SummaryTableData> rows, string masterFile, string outputFile)
        {
            File.Copy(masterFile, outputFile, true);
            using (var workbook = new XLWorkbook(outputFile))
            {
                var worksheet = workbook.Worksheet(1);
                foreach (var header in worksheet.Row(1).CellsUsed())
                {
                    var field = typeof(SummaryTableData).GetProperty(header.GetString());
                    for (int i = 0; field != null && i < rows.Count; i++)
                        worksheet.Cell(i + 2, header.Address.ColumnNumber).Value = field.GetValue(rows[i]);
                }
                workbook.Save();
            }
        }

        /// <summary>
        /// Hides the columns whose header the definition's ReportColumns do not list.
        /// </summary>
        public static void HideUnusedColumns(SummaryReportDefinition definition, string fileName)
        {
            using (var workbook = new XLWorkbook(fileName))
            {
                foreach (var header in workbook.Worksheet(1).Row(1).CellsUsed())
                {
                    if (!definition.ReportColumns.Contains(header.GetString()))
                        header.WorksheetColumn().Hide();
                }
                workbook.Save();
            }
        }

        /// <summary>
        /// Opens the file with the desktop's program for it, through the desktop's opener
        /// (xdg-open), which takes the path in the machine's own form.
        /// </summary>
        public static void OpenExcelSpreadsheet(string fileName)
        {
            Process.Start(new ProcessStartInfo("xdg-open", "\"" + fileName.Replace('\\', '/') + "\"") { UseShellExecute = false });
        }

        /// <summary>
        /// The rows, then one TOTAL row per pay item number with their quantities summed.
        /// </summary>
        public static List<SummaryTableData> SummarizeReportData(SummaryReportDefinition definition, List<SummaryTableData> rows)
        {
            var totals = rows.GroupBy(r => r.PayItemNumber).OrderBy(g => g.Key).Select(g => new SummaryTableData
            {
                Label = "TOTAL",
                PayItemNumber = g.Key,
                PayItemDescription = g.First().PayItemDescription,
                UnitOfMeasure = g.First().UnitOfMeasure,
                QuantityP = g.Sum(r => r.QuantityP)
            });
            return rows.Concat(totals).ToList();
        }
    }
}
