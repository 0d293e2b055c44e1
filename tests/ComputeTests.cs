/*
 * Runs Compute and Create PDF on a five-element design and checks what they write to the
 * calculations folder. Compute must write one summary workbook per FPID value and one more, with
 * the right rows, totals and hidden columns. It must hand each workbook's path to the desktop
 * opener. A PDF made from one workbook must hold that workbook's rows as text. Compute selects
 * reports by name in the manager's grid and answers both of its message boxes with OK.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace MSCETakeoffManager.Tests
{
    public class ComputeTests
    {
        // The report "Pavement Marking" lists the pay items 0706-1-10 (EA) and 0710-1-10 (LF).
        private const string Design =
            "element | 1 | linestring | 0,-5000,0 | 50000,-5000,0\nitem | Items | Item | PayItemNumber=0710-1-10 | Alignment=CL | FPID=A | FeatureName=Edge\n" +
            "element | 2 | linestring | 10000,5000,0 | 40000,5000,0\nitem | Items | Item | PayItemNumber=0710-1-10 | Alignment=CL | FPID=B | FeatureName=Lane\n" +
            "element | 3 | cell | 20000,5000,0\nitem | Items | Item | PayItemNumber=0706-1-10 | Alignment=CL | FPID=B | FeatureName=Marker\n" +
            "element | 4 | cell | 20000,0,0\nitem | Items | Item | PayItemNumber=0706-1-10 | Alignment=CL | FeatureName=Unfunded\n" +
            "element | 5 | cell | 20000,0,0\nitem | Items | Item | PayItemNumber=0700-1-10 | Alignment=CL | FPID=B | FeatureName=Sign\n";

        /// <summary>
        /// Selects the named reports in the manager and presses Compute, answering OK.
        /// </summary>
        private static List<string> Compute(QuantityTakeoffManagerForm form, params string[] reportNames)
        {
            // Rows not named are deselected, so a selection left from an earlier Compute does not
            // carry over.
            foreach (DataGridViewRow row in TestHost.Find<DataGridView>(form, "dataGridViewSummaryReports").Rows)
                row.Selected = reportNames.Contains(row.Cells[0].Value);
            // Two boxes are answered, the confirmation first and then the success message; their
            // texts come back in that order.
            return TestHost.Answer(TestHost.Find<Button>(form, "btnCompute").PerformClick, TestHost.Click("OK"), TestHost.Click("OK"));
        }

        /// <summary>
        /// Sign, with pay item 0700-1-10, is not in Pavement Marking and appears in neither A nor
        /// B; element 4, the only one without FPID, is also in neither, which leaves the unsuffixed
        /// workbook as the third file.
        /// </summary>
        [Fact]
        public void ComputeWritesOneReportPerFinancialProject()
        {
            // The desktop's opener here writes down the files it is handed.
            var opener = Path.GetFullPath(Path.Combine(TestHost.Worksets, "..", "bin"));
            var opened = Path.Combine(opener, "opened.txt");
            Directory.CreateDirectory(opener);
            // The script appends its first argument, the path it was handed, as one line of
            // opened.txt, so the opened workbooks can be counted and compared later.
            File.WriteAllText(Path.Combine(opener, "xdg-open"), "#!/bin/sh\necho \"$1\" >> \"" + opened + "\"\n");
            // The script must be executable to run by name, and WaitForExit makes sure chmod has
            // finished before Compute starts.
            Process.Start("chmod", "+x \"" + Path.Combine(opener, "xdg-open") + "\"").WaitForExit();
            // Clears lines left by an earlier run; File.Delete does nothing when the file is
            // absent.
            File.Delete(opened);
            // Putting the folder first on PATH makes a bare xdg-open resolve to this script; the
            // separator is a colon, as on Unix-like systems.
            Environment.SetEnvironmentVariable("PATH", opener + ":" + Environment.GetEnvironmentVariable("PATH"));

            var form = TestHost.OpenManager(Design);
            List<string> messages;
            try
            {
                // With this box checked, each workbook Compute writes is handed to the opener.
                TestHost.Find<CheckBox>(form, "checkBoxOpenOutputFiles").Checked = true;
                messages = Compute(form, "Pavement Marking");
            }
            finally
            {
                form.Close();
            }

            Assert.StartsWith("You are about to generate", messages[0]);
            Assert.Equal("Quantity Summary Report(s) Successfully Created:\n\nPavement Marking", messages[1]);
            Assert.Equal(new[] { "Pavement Marking - A.xlsx", "Pavement Marking - B.xlsx", "Pavement Marking.xlsx" },
                Directory.GetFiles(TestHost.Calculations).Select(Path.GetFileName).OrderBy(n => n));

            // Each path goes to its own opener process, which nothing waits for, so the test polls
            // up to 50 times 100 ms, five seconds, until three lines are written.
            for (int wait = 0; wait < 50 && (!File.Exists(opened) || File.ReadLines(opened).Count() < 3); wait++)
                System.Threading.Thread.Sleep(100);
            // The opener is given paths with forward slashes, so both lists are made full paths,
            // and both are sorted because the openers may finish in any order.
            Assert.Equal(Directory.GetFiles(TestHost.Calculations).Select(Path.GetFullPath).OrderBy(n => n),
                File.ReadLines(opened).Select(Path.GetFullPath).OrderBy(n => n));

            using (var workbook = new XLWorkbook(Path.Combine(TestHost.Calculations, "Pavement Marking - B.xlsx")))
            {
                var sheet = workbook.Worksheet(1);
                // Cells are looked up by header text, since CreateExcelSummaryReport puts each
                // field under the header that names it.
                var columns = sheet.Row(1).CellsUsed().ToDictionary(c => c.GetString(), c => c.Address.ColumnNumber);
                string[] Row(int row, params string[] fields) => fields.Select(f => sheet.Cell(row, columns[f]).GetFormattedString()).ToArray();
                string[] fieldsShown = { "Label", "PayItemNumber", "UnitOfMeasure", "BeginStation", "EndStation", "Offset", "Side", "QuantityP" };

                // Lane runs from x 10000 to 40000 and is reported as stations 0+10.00 to 0+40.00
                // with 30 LF; it lies at y 5000 and is reported at offset -5, LT.
                Assert.Equal(new[] { "Lane", "0710-1-10", "LF", "0+10.00", "0+40.00", "-5", "LT", "30" }, Row(2, fieldsShown));
                Assert.Equal(new[] { "Marker", "0706-1-10", "EA", "0+20.00", "0+20.00", "-5", "LT", "1" }, Row(3, fieldsShown));
                // Totals follow the element rows, one per pay item number in ascending order,
                // 0706-1-10 before 0710-1-10, each summing its group's quantities.
                Assert.Equal(new[] { "TOTAL", "0706-1-10", "1" }, Row(4, "Label", "PayItemNumber", "QuantityP"));
                Assert.Equal(new[] { "TOTAL", "0710-1-10", "30" }, Row(5, "Label", "PayItemNumber", "QuantityP"));
                // Header, two element rows and two totals, with nothing after them.
                Assert.Equal(5, sheet.LastRowUsed().RowNumber());
                Assert.All(fieldsShown, f => Assert.False(sheet.Column(columns[f]).IsHidden));
                // Columns the report definition does not list are hidden, even though rows were
                // written under them.
                Assert.True(sheet.Column(columns["ObjectId"]).IsHidden);
                Assert.True(sheet.Column(columns["TestLevel"]).IsHidden);
            }

            // Every group gets its totals, not only the last one.
            using (var workbook = new XLWorkbook(Path.Combine(TestHost.Calculations, "Pavement Marking - A.xlsx")))
            {
                // A holds Edge at row 2 and its total at row 3; in this master, column F carries
                // QuantityP and column A the label, and the 0 to 50000 line gives 50.
                Assert.Equal(3, workbook.Worksheet(1).LastRowUsed().RowNumber());
                Assert.Equal("50", workbook.Worksheet(1).Cell(2, "F").GetFormattedString());
                Assert.Equal(("TOTAL", "50"), (workbook.Worksheet(1).Cell(3, "A").GetString(), workbook.Worksheet(1).Cell(3, "F").GetFormattedString()));
            }
        }

        [Fact]
        public void ComputeWithoutSelectedReportsAsksForThemAndWritesNothing()
        {
            var form = TestHost.OpenManager(Design);
            try
            {
                // With nothing selected, Compute shows a single message, so one OK answers it.
                var messages = TestHost.Answer(TestHost.Find<Button>(form, "btnCompute").PerformClick, TestHost.Click("OK"));

                Assert.Equal(new[] { "Please Select Desired Summary Report(s)." }, messages);
                Assert.Empty(Directory.GetFiles(TestHost.Calculations));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void CreatePdfWritesTheChosenReportsRows()
        {
            var form = TestHost.OpenManager(Design);
            try
            {
                // The workbooks must exist before the builder opens, since it lists the folder's
                // .xlsx files when it is created.
                Compute(form, "Pavement Marking");
                // The builder opens as a modal window; its handler checks only B's workbook and
                // presses Create PDF, and the last OK answers the builder's "PDF(s) written"
                // message.
                TestHost.Answer(TestHost.Find<Button>(form, "buttonCreatePdf").PerformClick,
                    builder =>
                    {
                        var reports = TestHost.Find<CheckedListBox>(builder, "checkedListBoxReports");
                        reports.SetItemChecked(reports.Items.IndexOf("Pavement Marking - B.xlsx"), true);
                        TestHost.Click("Create PDF")(builder);
                    },
                    TestHost.Click("OK"));
            }
            finally
            {
                form.Close();
            }

            // Only the checked workbook gets a PDF, written beside it with the extension changed.
            Assert.Equal(new[] { "Pavement Marking - B.pdf" }, Directory.GetFiles(TestHost.Calculations, "*.pdf").Select(Path.GetFileName));
            // With -layout, pdftotext keeps each table row on one line, and "-" sends the text to
            // standard output.
            var pdftotext = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + Path.Combine(TestHost.Calculations, "Pavement Marking - B.pdf") + "\" -")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Runs of spaces between columns collapse to one, so the comparison does not depend on
            // column widths.
            var lines = pdftotext.StandardOutput.ReadToEnd().Split('\n').Select(l => string.Join(" ", l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))).ToList();
            // Hidden columns are left out of the PDF, so each line holds only the shown fields in
            // the workbook's column order, with CL as the alignment name.
            Assert.Contains("Lane 0710-1-10 PAINTED PAVEMENT MARKINGS, STANDARD, WHITE, SOLID, 6\" LF 30 CL 0+10.00 0+40.00 -5 LT", lines);
            Assert.Contains("TOTAL 0710-1-10 PAINTED PAVEMENT MARKINGS, STANDARD, WHITE, SOLID, 6\" LF 30", lines);
        }
    }
}
