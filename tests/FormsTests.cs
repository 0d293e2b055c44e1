/*
 * Opens the item type inspector, quantity data extractor and pay item validator through their
 * key-ins and reads back their grids. Cells serves the two modal windows: it reads every cell's
 * formatted text, then closes the window with its Close button. The validator is still open after
 * its key-in returns, so its test finds it among the open forms and closes it itself.
 */
using System.Linq;
using System.Windows.Forms;
using MSCETakeoffManager.SignStructures.PayItemValidator;
using Xunit;

namespace MSCETakeoffManager.Tests
{
    public class FormsTests
    {
        private const string Design =
            "element | 1 | linestring | 0,0,0 | 50000,0,0\nitem | Items | Item | PayItemNumber=0710-1-10 | Width=6\n" +
            "element | 2 | cell | 0,0,0\nitem | Items | Item | PayItemNumber=0641-1-1\n" +
            "element | 3 | cell | 0,0,0\nitem | Notes | Note | DesignNotes=Check\n";
        /// <summary>
        /// Element 9 lives in the reference, which only the inspector test attaches.
        /// </summary>
        private const string Reference = "element | 9 | cell | 0,0,0\nitem | Items | Item | PayItemNumber=0706-1-10 | Thickness=4\n";

        /// <summary>
        /// Runs the key-in of a modal window and returns its grid's cells, then closes it.
        /// </summary>
        private static string[][] Cells(System.Action keyin)
        {
            // Stays null if the key-in shows no window for the handler to read.
            string[][] cells = null;
            TestHost.Answer(keyin, window =>
            {
                var grid = window.Controls.OfType<DataGridView>().Single();
                cells = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue.ToString()).ToArray()).ToArray();
                TestHost.Click("Close")(window);
            });
            return cells;
        }

        [Fact]
        public void ItemTypeInspectorListsEachInstanceWithReferences()
        {
            TestHost.Open(Design, Reference);

            // Rows come library by library, and within a library the active design's instances
            // come before the reference's, so element 9 (Items) sits before element 3 (Notes).
            var rows = Cells(() => Keyins.OpenItemTypeInspector(""));

            // Column 5 holds Width, column 9 Thickness and column 11 DesignNotes; a Note has no
            // pay item number, so its column 1 is empty.
            Assert.Equal(new[] { "1", "0710-1-10", "6" }, new[] { rows[0][0], rows[0][1], rows[0][5] });
            Assert.Equal(new[] { "9", "0706-1-10", "4" }, new[] { rows[2][0], rows[2][1], rows[2][9] });
            Assert.Equal(new[] { "3", "", "Check" }, new[] { rows[3][0], rows[3][1], rows[3][11] });
            Assert.Equal(4, rows.Length);
        }

        [Fact]
        public void QuantityDataExtractorShowsComputedQuantities()
        {
            TestHost.Open(Design);

            var rows = Cells(() => Keyins.OpenQuantityDataExtractor(""));

            // The first column is not checked; 0641-1-1 gets no description or unit and quantity
            // 0, while the 0 to 50000 line with 0710-1-10 gives 50 LF.
            Assert.Equal(new[] { "0641-1-1", "", "", "0" }, rows[0].Skip(1));
            Assert.Equal(new[] { "0710-1-10", "PAINTED PAVEMENT MARKINGS, STANDARD, WHITE, SOLID, 6\"", "LF", "50" }, rows[1].Skip(1));
            // The Notes element, with no pay item number, adds no row.
            Assert.Equal(2, rows.Length);
        }

        [Fact]
        public void PayItemValidatorMarksNumbersFoundInTheMergeFile()
        {
            TestHost.Open(Design);
            Keyins.OpenPayItemValidator("");
            var window = Application.OpenForms.OfType<PayItemValidatorForm>().Single();
            try
            {
                var grid = window.Controls.OfType<DataGridView>().Single();

                // Each row is element number, pay item number and whether that number was found;
                // element 3 has no number, hence the double space.
                Assert.Equal(new[] { "1 0710-1-10 True", "2 0641-1-1 False", "3  False" },
                    grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))));
            }
            finally
            {
                window.Close();
            }
        }
    }
}
