/*
 * Builds quantity summary workbooks from the active design file. On load the form fills the
 * alignment list ("All" plus each alignment name), binds the report grid to definitions read from
 * an XML file, and proposes an output folder derived from the active file's workset. Whether that
 * folder exists decides whether Compute and Create PDF are enabled. Compute runs each selected
 * report definition through a fixed pipeline: query elements, load geometry, load pay item data,
 * apply overrides, compute quantities. It then sorts the results by financial project number and
 * writes one workbook per project number from a master template.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Bentley.DgnPlatformNET;
using PELTELIN.CADD.Bentley.Connect;
using PELTELIN.CADD.Reports;
using NCalc;
using SummaryReportsBuilder;

namespace MSCETakeoffManager
{
    public partial class QuantityTakeoffManagerForm : Bentley.MstnPlatformNET.WinForms.Adapter
    {
        /// <summary>
        /// Template workbook copied into every generated report; built by plain string
        /// concatenation, so the registry directory value must end with a separator.
        /// </summary>
        public static string MasterSummaryReportFile = PELTELINConnectEnvironment.OrganizationDirectoryReg + @"PELTELIN\Asset Manager\MasterSummaryReport.xlsx";

        /// <summary>
        /// Read once, when the form loads, to fill the report grid.
        /// </summary>
        private static string SummaryReportDefinitionsFile = PELTELINConnectEnvironment.OrganizationDirectoryReg + @"PELTELIN\Asset Manager\SummaryReportDefinitions.xml";

        /// <summary>
        /// Only the controls are built here; the alignment list, the report grid and the output
        /// folder are filled in Load.
        /// </summary>
        public QuantityTakeoffManagerForm() => InitializeComponent();


        #region form events

        /// <summary>
        /// Initial load for the Take off manager form
        /// </summary>
        private void QuantityTakeoffManagerForm_Load(object sender, EventArgs e)
        {
            this.InitializeAlignmentsComboBox();
            this.InitializeSummaryReportsDataGidView();
            // Setting the output text here raises TextChanged, so the Compute and Create PDF
            // buttons start enabled only if the proposed folder already exists.
            this.InitializeDirectories();
            NotificationManager.OutputPrompt("QuantityTakeoffManager Loaded.");
        }

        private void InitializeAlignmentsComboBox()
        {
            var alignments = Alignments.GetAlignments();
            // "All" sits at index 0 ahead of the alignment names, and its text is what Compute
            // passes on when nothing narrower is chosen.
            comboBoxAlignments.Items.Add("All");

            foreach (var item in alignments)
            {
                comboBoxAlignments.Items.Add(item.Name);
            }

            // Guarantees SelectedItem is never null in Compute, since the DropDownList style
            // forbids typed entries.
            comboBoxAlignments.SelectedIndex = 0;
        }

        private void InitializeSummaryReportsDataGidView()
        {
            var summaryReports = SummaryReportDefinitions.GetSummaryReportDefinitions(SummaryReportDefinitionsFile);
            summaryReportDefinitionBindingSource.DataSource = summaryReports.ReportDefinitions;
            // Grid rows are bound to the definition list, so each row's DataBoundItem is a
            // SummaryReportDefinition that Compute casts back.
            dataGridViewSummaryReports.DataSource = summaryReports.ReportDefinitions;

            var autoSummaryReportCellStyle = new DataGridViewCellStyle();
            autoSummaryReportCellStyle.Font = new Font(dataGridViewSummaryReports.Font, FontStyle.Bold);

            foreach (DataGridViewRow row in dataGridViewSummaryReports.Rows)
            {
                SummaryReportDefinition summaryReportDefinition = (SummaryReportDefinition)row.DataBoundItem;
                // Definitions with at least one pay item number are drawn bold, matching the bold
                // "Auto-Populated Reports" label; a count of 0 keeps the default style.
                if (summaryReportDefinition.PayItems.PayItemNumbers.Count > 0)
                {
                    row.DefaultCellStyle = autoSummaryReportCellStyle;
                }
            }

            // Clears the selection the grid makes on binding, so Compute runs only on reports the
            // user picked.
            dataGridViewSummaryReports.ClearSelection();

        }

        private void InitializeDirectories()
        {
            //"D:\temp\worksets\I-75_1\02_ITS\ITS_IP_ELEM.dgn"
            var fileNameFull = Bentley.MstnPlatformNET.Session.Instance.GetActiveDgnFile().GetFileName();
            // Strips the worksets root from the path; with root "D:\temp\worksets\" the example
            // above becomes "I-75_1\02_ITS\ITS_IP_ELEM.dgn", and the text before the first
            // backslash, "I-75_1", is taken as the workset.
            var fileName = fileNameFull.Replace(PELTELINConnectEnvironment.WorksetsDirectoryReg, "");
            // A file lying directly in the root has no separator at this point and no workset,
            // so the root's own calculations folder is used.
            var worksetName = fileName.Contains(@"\") ? fileName.Remove(fileName.IndexOf(@"\")) : "";

            // For the example this yields "D:\temp\worksets\I-75_1\calculations"; with an empty
            // workset name, Path.Combine skips that part and yields the root's calculations
            // folder.
            string worksetCalculations = System.IO.Path.Combine(PELTELINConnectEnvironment.WorksetsDirectoryReg, worksetName, @"calculations");
            // The folder is not created here; if it is missing, TextChanged colours the text red
            // and leaves the output buttons disabled.
            txtOutputFileLocation.Text = worksetCalculations;
            folderBrowserDialogOutput.SelectedPath = worksetCalculations;
        }

        private void btnSelectAlignment_Click(object sender, EventArgs e)
        {
        }


        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            this.dataGridViewSummaryReports.SelectAll();
        }

        private void buttonDeselectAll_Click(object sender, EventArgs e)
        {
            this.dataGridViewSummaryReports.ClearSelection();
        }

        private void buttonInvert_Click(object sender, EventArgs e)
        {
            // Toggles every row separately, so selected rows become unselected and the rest become
            // selected.
            foreach (DataGridViewRow row in dataGridViewSummaryReports.Rows)
            {
                row.Selected = !row.Selected;
            }
        }


        private void txtOutputFileLocation_TextChanged(object sender, EventArgs e)
        {
            // Directory.Exists returns false for empty or malformed paths too, so any text that is
            // not an existing folder disables output.
            if (Directory.Exists(txtOutputFileLocation.Text))
            {
                this.btnCompute.Enabled = true;
                this.buttonCreatePdf.Enabled = true;
                txtOutputFileLocation.ForeColor = Color.Green;
            }
            else
            {
                this.btnCompute.Enabled = false;
                this.buttonCreatePdf.Enabled = false;
                txtOutputFileLocation.ForeColor = Color.Red;
            }
        }

        private void btnOutputFileLocationLookup_Click(object sender, EventArgs e)
        {
            // On Cancel the text is left as it was; an accepted path goes through the same
            // TextChanged check as typed text.
            if (this.folderBrowserDialogOutput.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.txtOutputFileLocation.Text = this.folderBrowserDialogOutput.SelectedPath;
            }
        }

        private void buttonCreatePdf_Click(object sender, EventArgs e)
        {
            // The PDF builder receives the current output folder and runs modally.
            SummaryReportsBuilder.SummaryReportsBuilderForm summaryReportsBuilderForm
                = new SummaryReportsBuilder.SummaryReportsBuilderForm(this.txtOutputFileLocation.Text);
            summaryReportsBuilderForm.ShowDialog();
            // A form shown with ShowDialog is hidden rather than disposed when it closes, so it is
            // disposed explicitly.
            summaryReportsBuilderForm.Dispose();
        }


        private void btnCompute_Click(object sender, EventArgs e)
        {
            string selectedAlignmentName = this.comboBoxAlignments.SelectedItem.ToString();

            var reportName = "";
            var reportNamesList = new List<String>();

            bool includeReferrences = this.checkBoxIncludeReferrences.Checked;
            // Stays false and is only handed to SummaryTableDataLoader.
            bool displayWrongWorksetError = false;
            bool openOutputFiles = this.checkBoxOpenOutputFiles.Checked;
            // Drives the success message in finally; every early return and the catch clear it, so
            // only a full run reports success.
            bool calculationSucceded = true;

            try
            {
                if (dataGridViewSummaryReports.SelectedRows.Count <= 0)
                {
                    MessageBox.Show("Please Select Desired Summary Report(s).", "Compute Quantity Takeoff", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    calculationSucceded = false;
                    return;
                }
                if (MessageBox.Show("You are about to generate Quantity Summary Report(s).\n\n" +
                        "This will replace existing reports in the output directory.\n\n" +
                        "Please press Ok to continue...", "Quantity Takeoff Manager", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                {
                    calculationSucceded = false;
                    return;
                }

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                // SelectedRows does not follow grid order, which is why the names are sorted
                // before the success message.
                foreach (DataGridViewRow row in dataGridViewSummaryReports.SelectedRows)
                {
                    var summaryReportDefinition = (SummaryReportDefinition)row.DataBoundItem;

                    // Set before processing, so the catch message names the report that failed.
                    reportName = summaryReportDefinition.ReportName;

                    List<ElementQuantityData> elementQuantityDataList;

                    //Query the elements necessary to be processed
                    elementQuantityDataList = QuantityTakeoffManager.GetElementQuantityData(selectedAlignmentName, summaryReportDefinition, includeReferrences);

                    //Calculuate the element geometry data
                    QuantityTakeoffManager.LoadElementGeometricData(elementQuantityDataList);

                    PayItemXmlDataLoader.LoadPayItemData(elementQuantityDataList);

                    QuantityTakeoffManager.ApplyComputeMethodOverrides(elementQuantityDataList);
                    QuantityTakeoffManager.ComputePayItemQuantities(elementQuantityDataList);

                    // Sorting makes equal project numbers adjacent, which the grouping loop below
                    // depends on; OrderBy is stable, so elements keep their relative order within
                    // a project.
                    elementQuantityDataList = elementQuantityDataList.OrderBy(element => element.FinancialProjectNumber).ToList();

                    string excelReportExcelFile = "";
                    string _financialProjectNumber = "";

                    // An empty list leaves the key as "", the loop does nothing, and the block
                    // after it still writes one workbook named after the report alone.
                    if (elementQuantityDataList.Count > 0)
                    {
                        _financialProjectNumber = elementQuantityDataList[0].FinancialProjectNumber;
                    }
                    List<ElementQuantityData> _elementQuantityDataList = new List<ElementQuantityData>();

                    // For sorted numbers A, A, B: both A elements gather, B triggers writing
                    // "Report - A.xlsx" and starts a new group, and the code after the loop writes
                    // the B group.
                    foreach (ElementQuantityData elementQuantityData in elementQuantityDataList)
                    {
                        if (elementQuantityData.FinancialProjectNumber == _financialProjectNumber)
                        {
                            _elementQuantityDataList.Add(elementQuantityData);
                        }
                        else
                        {
                            List<SummaryTableData> summaryTableDataList = SummaryTableDataLoader.GetSummaryTableData(_elementQuantityDataList,displayWrongWorksetError );

                            // Blank or whitespace project numbers give a file named after the
                            // report only, without the " - number" suffix.
                            if (!string.IsNullOrWhiteSpace(_financialProjectNumber))
                            {
                                excelReportExcelFile = System.IO.Path.Combine(this.txtOutputFileLocation.Text,
                                summaryReportDefinition.ReportName + " - " + _financialProjectNumber + ".xlsx");
                            }
                            else
                            {
                                excelReportExcelFile = System.IO.Path.Combine(this.txtOutputFileLocation.Text,
                                    summaryReportDefinition.ReportName + ".xlsx");
                            }
                            // this function would create an excel report for every financial project number found in list
                            ExcelUtilities.CreateExcelSummaryReport(summaryReportDefinition, ExcelUtilities.SummarizeReportData(summaryReportDefinition, summaryTableDataList),
                                QuantityTakeoffManagerForm.MasterSummaryReportFile, excelReportExcelFile);


                            // Works on the file just written, so it must follow
                            // CreateExcelSummaryReport.
                            ExcelUtilities.HideUnusedColumns(summaryReportDefinition, excelReportExcelFile);


                            if (openOutputFiles)
                            {
                                ExcelUtilities.OpenExcelSpreadsheet(excelReportExcelFile);
                            }

                            // The element that ended the previous run becomes the first member of
                            // the new group.
                            _elementQuantityDataList = new List<ElementQuantityData>();
                            _elementQuantityDataList.Add(elementQuantityData);
                            _financialProjectNumber = elementQuantityData.FinancialProjectNumber;
                        }
                    }

                    // Writes the last group, which the loop never flushes.
                    List<SummaryTableData> _summaryTableDataList = SummaryTableDataLoader.GetSummaryTableData(_elementQuantityDataList, displayWrongWorksetError);

                    if (!string.IsNullOrWhiteSpace(_financialProjectNumber))
                    {
                        excelReportExcelFile = System.IO.Path.Combine(this.txtOutputFileLocation.Text,
                    summaryReportDefinition.ReportName + " - " + _financialProjectNumber + ".xlsx");
                    }
                    else
                    {
                        excelReportExcelFile = System.IO.Path.Combine(this.txtOutputFileLocation.Text,
                            summaryReportDefinition.ReportName + ".xlsx");
                    }

                    List<SummaryTableData> _finalSummaryTableDataList = ExcelUtilities.SummarizeReportData(summaryReportDefinition, _summaryTableDataList);

                    ExcelUtilities.CreateExcelSummaryReport(summaryReportDefinition, _finalSummaryTableDataList, QuantityTakeoffManagerForm.MasterSummaryReportFile, excelReportExcelFile);
                    ExcelUtilities.HideUnusedColumns(summaryReportDefinition, excelReportExcelFile);


                    if (openOutputFiles)
                    {
                        ExcelUtilities.OpenExcelSpreadsheet(excelReportExcelFile);
                    }

                    // Recorded only after every workbook for this report is written; an exception
                    // jumps to the catch, skips the remaining selected reports and leaves files
                    // already written in place.
                    reportNamesList.Add(reportName);

                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Unable to Create Quantity Summary Report:\n\n" +
                    reportName + "\n\nError: " + ex.Message , "Quantity Takeoff Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
                calculationSucceded = false;
            }
            finally
            {
                if (calculationSucceded)
                {
                    // Sorting gives an alphabetical list regardless of the order rows were
                    // selected.
                    reportNamesList.Sort();

                    string reportsSuccessfullyCreated = "";
                    foreach (string reportNameSuccess in reportNamesList)
                    {
                        reportsSuccessfullyCreated += "\n" + reportNameSuccess;
                    }

                    System.Windows.Forms.MessageBox.Show("Quantity Summary Report(s) Successfully Created:\n" + reportsSuccessfullyCreated, "Quantity Takeoff Manager", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
                // Runs on every path, including the early returns, so the wait cursor never stays
                // on.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

    }
}
