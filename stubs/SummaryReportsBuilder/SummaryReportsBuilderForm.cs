// Library replacement: the organisation's Summary Reports Builder dialog (SummaryReportsBuilder),
// only what the add-in calls. It lists the summary workbooks of a folder and writes each chosen
// one as a PDF beside it, the workbook's visible columns as a table of text, through the served
// PdfSharpCore package.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;

namespace SummaryReportsBuilder
{
    public class SummaryReportsBuilderForm : Form
    {
        private readonly string folder;
        private readonly CheckedListBox checkedListBoxReports = new CheckedListBox { Name = "checkedListBoxReports", Dock = DockStyle.Fill, CheckOnClick = true };
        private readonly Button buttonCreatePdf = new Button { Name = "buttonCreatePdf", Text = "Create PDF", Dock = DockStyle.Bottom };

        public SummaryReportsBuilderForm(string folder)
        {
            this.folder = folder;
            Text = "Summary Reports Builder";
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(checkedListBoxReports);
            Controls.Add(buttonCreatePdf);
            checkedListBoxReports.Items.AddRange(Directory.GetFiles(folder, "*.xlsx").Select(Path.GetFileName).OrderBy(n => n).ToArray());
            buttonCreatePdf.Click += buttonCreatePdf_Click;
        }

        private void buttonCreatePdf_Click(object sender, EventArgs e)
        {
            if (checkedListBoxReports.CheckedItems.Count == 0)
            {
                MessageBox.Show(checkedListBoxReports.Items.Count == 0 ? "No summary reports (.xlsx) in " + folder : "Please select the summary report(s) to write as PDF.",
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            foreach (string report in checkedListBoxReports.CheckedItems)
                WritePdf(Path.Combine(folder, report));

            MessageBox.Show("PDF(s) written to " + folder, Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The first worksheet's used rows, visible columns only, as lines of a table on landscape
        /// pages. Columns are as wide as their longest text, narrowed together to fit the page;
        /// text that still does not fit is cut.
        /// </summary>
        private static void WritePdf(string workbookFile)
        {
            using (var workbook = new XLWorkbook(workbookFile))
            using (var document = new PdfDocument())
            {
                var worksheet = workbook.Worksheet(1);
                var columns = worksheet.ColumnsUsed().Where(c => !c.IsHidden).Select(c => c.ColumnNumber()).ToList();
                var rows = worksheet.RowsUsed().Select(r => columns.Select(c => r.Cell(c).GetFormattedString()).ToArray()).ToList();
                var font = new XFont("DejaVu Sans", 7);
                const double margin = 36, rowHeight = 12;

                XGraphics graphics = null;
                double[] widths = null;
                double y = double.MaxValue;
                foreach (var row in rows)
                {
                    if (graphics == null || y > graphics.PageSize.Height - margin)
                    {
                        graphics?.Dispose();
                        var page = document.AddPage();
                        page.Orientation = PdfSharpCore.PageOrientation.Landscape;
                        graphics = XGraphics.FromPdfPage(page);
                        y = margin;
                    }
                    if (widths == null)
                    {
                        widths = columns.Select((c, i) => rows.Max(r => graphics.MeasureString(r[i], font).Width) + 6).ToArray();
                        double scale = Math.Min(1, (graphics.PageSize.Width - 2 * margin) / widths.Sum());
                        widths = widths.Select(w => w * scale).ToArray();
                    }

                    double x = margin;
                    for (int i = 0; i < row.Length; i++)
                    {
                        var text = row[i];
                        while (text.Length > 0 && graphics.MeasureString(text, font).Width > widths[i] - 4)
                            text = text.Substring(0, text.Length - 1);
                        graphics.DrawString(text, font, XBrushes.Black, x, y, XStringFormats.TopLeft);
                        x += widths[i];
                    }
                    y += rowHeight;
                }
                graphics?.Dispose();
                document.Save(Path.ChangeExtension(workbookFile, ".pdf"));
            }
        }
    }
}
