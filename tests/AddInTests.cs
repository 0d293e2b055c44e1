/*
 * Drives the takeoff manager window through its named controls. A loaded add-in must be the object
 * Instance returns. On opening, the window must fill its alignment list, report grid and output
 * folder box. Its three selection buttons must change the grid's selection. The output box must
 * turn red and disable Compute and PDF while its folder is missing. Each window test opens the
 * manager on the one-element design and closes it in a finally block, so a failing assert does not
 * leave the window open.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Bentley.MstnPlatformNET;
using Xunit;

namespace MSCETakeoffManager.Tests
{
    public class AddInTests
    {
        /// <summary>
        /// Each element line gives a number, a kind and points; the item line after it attaches an
        /// instance of library Items, type Item, with its property values.
        /// </summary>
        private const string Design = "element | 1 | cell | 10000,0,0\nitem | Items | Item | PayItemNumber=0710-1-10 | Alignment=CL\n";

        private static QuantityTakeoffManagerForm OpenManager() => TestHost.OpenManager(Design);

        [Fact]
        public void LoadedAddInIsTheInstance()
        {
            var addIn = AddIn.Load(typeof(MSCETakeoffManager));

            Assert.Same(addIn, MSCETakeoffManager.Instance());
        }

        [Fact]
        public void ManagerWindowLoadsAlignmentsReportsAndOutputFolder()
        {
            var form = OpenManager();
            try
            {
                var alignments = TestHost.Find<ComboBox>(form, "comboBoxAlignments");
                // "All" comes first and is selected by default, ahead of the design's one
                // alignment, CL.
                Assert.Equal(new[] { "All", "CL" }, alignments.Items.Cast<string>());
                Assert.Equal("All", alignments.SelectedItem);

                var reports = TestHost.Find<DataGridView>(form, "dataGridViewSummaryReports");
                Assert.Equal(new[] { "Pavement Marking", "Roadway", "Signing", "Plan Notes" },
                    reports.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                // Only the three reports before Plan Notes get a bold font; Plan Notes keeps the
                // default style, so its Font is null and Bold reads null rather than false.
                Assert.Equal(new bool?[] { true, true, true, null }, reports.Rows.Cast<DataGridViewRow>().Select(r => r.DefaultCellStyle.Font?.Bold));
                // No report starts selected, which ComputeTests relies on when Compute is pressed
                // without choosing any.
                Assert.Empty(reports.SelectedRows);

                var output = TestHost.Find<TextBox>(form, "txtOutputFileLocation");
                // The box may show the folder with backslashes, as the organisation settings give
                // folders, so they become forward slashes and both sides are made full paths
                // before comparing.
                Assert.Equal(System.IO.Path.GetFullPath(TestHost.Calculations), System.IO.Path.GetFullPath(output.Text.Replace('\\', '/')));
                Assert.Equal(Color.Green, output.ForeColor);
                Assert.True(TestHost.Find<Button>(form, "btnCompute").Enabled);
                Assert.True(TestHost.Find<Button>(form, "buttonCreatePdf").Enabled);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void SelectionButtonsChangeTheReportSelection()
        {
            var form = OpenManager();
            try
            {
                var reports = TestHost.Find<DataGridView>(form, "dataGridViewSummaryReports");
                // SelectedRows does not list rows by index, so the indexes are sorted before
                // comparing.
                int[] Selected() => reports.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();

                TestHost.Find<Button>(form, "buttonSelectAll").PerformClick();
                Assert.Equal(new[] { 0, 1, 2, 3 }, Selected());

                TestHost.Find<Button>(form, "buttonDeselectAll").PerformClick();
                Assert.Empty(Selected());

                reports.Rows[1].Selected = true;
                // Invert flips every row: with only row 1 selected, rows 0, 2 and 3 end up
                // selected.
                TestHost.Find<Button>(form, "buttonInvert").PerformClick();
                Assert.Equal(new[] { 0, 2, 3 }, Selected());
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void MissingOutputFolderTurnsRedAndDisablesComputeAndPdf()
        {
            var form = OpenManager();
            try
            {
                var output = TestHost.Find<TextBox>(form, "txtOutputFileLocation");
                var calculations = output.Text;

                // Changing the text alone re-checks the folder; no button press is needed for the
                // color and buttons to change.
                output.Text = calculations + "-missing";
                Assert.Equal(Color.Red, output.ForeColor);
                Assert.False(TestHost.Find<Button>(form, "btnCompute").Enabled);
                Assert.False(TestHost.Find<Button>(form, "buttonCreatePdf").Enabled);

                // Restoring the existing folder turns the box green and enables Compute again.
                output.Text = calculations;
                Assert.Equal(Color.Green, output.ForeColor);
                Assert.True(TestHost.Find<Button>(form, "btnCompute").Enabled);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
