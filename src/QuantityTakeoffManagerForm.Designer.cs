namespace MSCETakeoffManager
{
    partial class QuantityTakeoffManagerForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnClose = new System.Windows.Forms.Button();
            this.comboBoxAlignments = new System.Windows.Forms.ComboBox();
            this.btnCompute = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBoxOpenOutputFiles = new System.Windows.Forms.CheckBox();
            this.checkBoxUpperCase = new System.Windows.Forms.CheckBox();
            this.checkBoxIncludeReferrences = new System.Windows.Forms.CheckBox();
            this.btnOutputFileLocationLookup = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtOutputFileLocation = new System.Windows.Forms.TextBox();
            this.folderBrowserDialogOutput = new System.Windows.Forms.FolderBrowserDialog();
            this.buttonInvert = new System.Windows.Forms.Button();
            this.buttonDeselectAll = new System.Windows.Forms.Button();
            this.buttonSelectAll = new System.Windows.Forms.Button();
            this.buttonCreatePdf = new System.Windows.Forms.Button();
            this.summaryReportDefinitionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.dataGridViewSummaryReports = new System.Windows.Forms.DataGridView();
            this.reportNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payItemsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reportColumnsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.summaryReportDefinitionBindingSource)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSummaryReports)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.Location = new System.Drawing.Point(347, 726);
            this.btnClose.Name = "btnClose";
            this.btnClose.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // comboBoxAlignments
            // 
            this.comboBoxAlignments.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.comboBoxAlignments.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlignments.FormattingEnabled = true;
            this.comboBoxAlignments.ItemHeight = 13;
            this.comboBoxAlignments.Location = new System.Drawing.Point(6, 18);
            this.comboBoxAlignments.Name = "comboBoxAlignments";
            this.comboBoxAlignments.Size = new System.Drawing.Size(398, 21);
            this.comboBoxAlignments.TabIndex = 1;
            // 
            // btnCompute
            // 
            this.btnCompute.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCompute.Enabled = false;
            this.btnCompute.Location = new System.Drawing.Point(185, 726);
            this.btnCompute.Name = "btnCompute";
            this.btnCompute.Size = new System.Drawing.Size(75, 23);
            this.btnCompute.TabIndex = 7;
            this.btnCompute.Text = "Compute";
            this.btnCompute.UseVisualStyleBackColor = true;
            this.btnCompute.Click += new System.EventHandler(this.btnCompute_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.comboBoxAlignments);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(410, 47);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Alignment Options";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox3.Controls.Add(this.checkBoxOpenOutputFiles);
            this.groupBox3.Controls.Add(this.checkBoxUpperCase);
            this.groupBox3.Controls.Add(this.checkBoxIncludeReferrences);
            this.groupBox3.Controls.Add(this.btnOutputFileLocationLookup);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.txtOutputFileLocation);
            this.groupBox3.Location = new System.Drawing.Point(12, 610);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(410, 110);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Output Options";
            // 
            // checkBoxOpenOutputFiles
            // 
            this.checkBoxOpenOutputFiles.AutoSize = true;
            this.checkBoxOpenOutputFiles.Location = new System.Drawing.Point(5, 84);
            this.checkBoxOpenOutputFiles.Name = "checkBoxOpenOutputFiles";
            this.checkBoxOpenOutputFiles.Size = new System.Drawing.Size(117, 17);
            this.checkBoxOpenOutputFiles.TabIndex = 5;
            this.checkBoxOpenOutputFiles.Text = "Open Output File(s)";
            this.checkBoxOpenOutputFiles.UseVisualStyleBackColor = true;
            // 
            // checkBoxUpperCase
            // 
            this.checkBoxUpperCase.AutoSize = true;
            this.checkBoxUpperCase.Enabled = false;
            this.checkBoxUpperCase.Location = new System.Drawing.Point(256, 61);
            this.checkBoxUpperCase.Name = "checkBoxUpperCase";
            this.checkBoxUpperCase.Size = new System.Drawing.Size(117, 17);
            this.checkBoxUpperCase.TabIndex = 4;
            this.checkBoxUpperCase.TabStop = false;
            this.checkBoxUpperCase.Text = "Output Upper Case";
            this.checkBoxUpperCase.UseVisualStyleBackColor = true;
            this.checkBoxUpperCase.Visible = false;
            // 
            // checkBoxIncludeReferrences
            // 
            this.checkBoxIncludeReferrences.AutoSize = true;
            this.checkBoxIncludeReferrences.Checked = true;
            this.checkBoxIncludeReferrences.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxIncludeReferrences.Location = new System.Drawing.Point(6, 61);
            this.checkBoxIncludeReferrences.Name = "checkBoxIncludeReferrences";
            this.checkBoxIncludeReferrences.Size = new System.Drawing.Size(163, 17);
            this.checkBoxIncludeReferrences.TabIndex = 3;
            this.checkBoxIncludeReferrences.Text = "Include External Referrences";
            this.checkBoxIncludeReferrences.UseVisualStyleBackColor = true;
            // 
            // btnOutputFileLocationLookup
            // 
            this.btnOutputFileLocationLookup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnOutputFileLocationLookup.Location = new System.Drawing.Point(379, 33);
            this.btnOutputFileLocationLookup.Name = "btnOutputFileLocationLookup";
            this.btnOutputFileLocationLookup.Size = new System.Drawing.Size(24, 23);
            this.btnOutputFileLocationLookup.TabIndex = 2;
            this.btnOutputFileLocationLookup.Text = "...";
            this.btnOutputFileLocationLookup.UseVisualStyleBackColor = true;
            this.btnOutputFileLocationLookup.Click += new System.EventHandler(this.btnOutputFileLocationLookup_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "File Output Location:";
            // 
            // txtOutputFileLocation
            // 
            this.txtOutputFileLocation.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtOutputFileLocation.Location = new System.Drawing.Point(6, 35);
            this.txtOutputFileLocation.Name = "txtOutputFileLocation";
            this.txtOutputFileLocation.Size = new System.Drawing.Size(367, 20);
            this.txtOutputFileLocation.TabIndex = 1;
            this.txtOutputFileLocation.TextChanged += new System.EventHandler(this.txtOutputFileLocation_TextChanged);
            // 
            // folderBrowserDialogOutput
            // 
            this.folderBrowserDialogOutput.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // buttonInvert
            // 
            this.buttonInvert.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.buttonInvert.Location = new System.Drawing.Point(174, 581);
            this.buttonInvert.Name = "buttonInvert";
            this.buttonInvert.Size = new System.Drawing.Size(75, 23);
            this.buttonInvert.TabIndex = 5;
            this.buttonInvert.Text = "Invert";
            this.buttonInvert.UseVisualStyleBackColor = true;
            this.buttonInvert.Click += new System.EventHandler(this.buttonInvert_Click);
            // 
            // buttonDeselectAll
            // 
            this.buttonDeselectAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.buttonDeselectAll.Location = new System.Drawing.Point(93, 581);
            this.buttonDeselectAll.Name = "buttonDeselectAll";
            this.buttonDeselectAll.Size = new System.Drawing.Size(75, 23);
            this.buttonDeselectAll.TabIndex = 4;
            this.buttonDeselectAll.Text = "Deselect All";
            this.buttonDeselectAll.UseVisualStyleBackColor = true;
            this.buttonDeselectAll.Click += new System.EventHandler(this.buttonDeselectAll_Click);
            // 
            // buttonSelectAll
            // 
            this.buttonSelectAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.buttonSelectAll.Location = new System.Drawing.Point(12, 581);
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.Size = new System.Drawing.Size(75, 23);
            this.buttonSelectAll.TabIndex = 3;
            this.buttonSelectAll.Text = "Select All";
            this.buttonSelectAll.UseVisualStyleBackColor = true;
            this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
            // 
            // buttonCreatePdf
            // 
            this.buttonCreatePdf.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonCreatePdf.Enabled = false;
            this.buttonCreatePdf.Location = new System.Drawing.Point(266, 726);
            this.buttonCreatePdf.Name = "buttonCreatePdf";
            this.buttonCreatePdf.Size = new System.Drawing.Size(75, 23);
            this.buttonCreatePdf.TabIndex = 8;
            this.buttonCreatePdf.Text = "Create PDF";
            this.buttonCreatePdf.UseVisualStyleBackColor = true;
            this.buttonCreatePdf.Click += new System.EventHandler(this.buttonCreatePdf_Click);
            // 
            // summaryReportDefinitionBindingSource
            // 
            this.summaryReportDefinitionBindingSource.DataSource = typeof(PELTELIN.CADD.Reports.SummaryReportDefinition);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox4.Controls.Add(this.dataGridViewSummaryReports);
            this.groupBox4.Location = new System.Drawing.Point(12, 65);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(410, 510);
            this.groupBox4.TabIndex = 10;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Summary Reports";
            // 
            // dataGridViewSummaryReports
            // 
            this.dataGridViewSummaryReports.AllowUserToAddRows = false;
            this.dataGridViewSummaryReports.AllowUserToDeleteRows = false;
            this.dataGridViewSummaryReports.AllowUserToResizeRows = false;
            this.dataGridViewSummaryReports.AutoGenerateColumns = false;
            this.dataGridViewSummaryReports.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSummaryReports.ColumnHeadersVisible = false;
            this.dataGridViewSummaryReports.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.reportNameDataGridViewTextBoxColumn,
            this.payItemsDataGridViewTextBoxColumn,
            this.reportColumnsDataGridViewTextBoxColumn});
            this.dataGridViewSummaryReports.DataSource = this.summaryReportDefinitionBindingSource;
            this.dataGridViewSummaryReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewSummaryReports.Location = new System.Drawing.Point(3, 16);
            this.dataGridViewSummaryReports.Name = "dataGridViewSummaryReports";
            this.dataGridViewSummaryReports.ReadOnly = true;
            this.dataGridViewSummaryReports.RowHeadersVisible = false;
            this.dataGridViewSummaryReports.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSummaryReports.Size = new System.Drawing.Size(404, 491);
            this.dataGridViewSummaryReports.TabIndex = 1;
            // 
            // reportNameDataGridViewTextBoxColumn
            // 
            this.reportNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.reportNameDataGridViewTextBoxColumn.DataPropertyName = "ReportName";
            this.reportNameDataGridViewTextBoxColumn.HeaderText = "ReportName";
            this.reportNameDataGridViewTextBoxColumn.Name = "reportNameDataGridViewTextBoxColumn";
            this.reportNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // payItemsDataGridViewTextBoxColumn
            // 
            this.payItemsDataGridViewTextBoxColumn.DataPropertyName = "PayItems";
            this.payItemsDataGridViewTextBoxColumn.HeaderText = "PayItems";
            this.payItemsDataGridViewTextBoxColumn.Name = "payItemsDataGridViewTextBoxColumn";
            this.payItemsDataGridViewTextBoxColumn.ReadOnly = true;
            this.payItemsDataGridViewTextBoxColumn.Visible = false;
            // 
            // reportColumnsDataGridViewTextBoxColumn
            // 
            this.reportColumnsDataGridViewTextBoxColumn.DataPropertyName = "ReportColumns";
            this.reportColumnsDataGridViewTextBoxColumn.HeaderText = "ReportColumns";
            this.reportColumnsDataGridViewTextBoxColumn.Name = "reportColumnsDataGridViewTextBoxColumn";
            this.reportColumnsDataGridViewTextBoxColumn.ReadOnly = true;
            this.reportColumnsDataGridViewTextBoxColumn.Visible = false;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label3.Location = new System.Drawing.Point(274, 581);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(142, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Auto-Populated Reports";
            // 
            // QuantityTakeoffManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 761);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.buttonCreatePdf);
            this.Controls.Add(this.buttonInvert);
            this.Controls.Add(this.buttonDeselectAll);
            this.Controls.Add(this.buttonSelectAll);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCompute);
            this.Controls.Add(this.btnClose);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.MinimumSize = new System.Drawing.Size(450, 800);
            this.Name = "QuantityTakeoffManagerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "-";
            this.Load += new System.EventHandler(this.QuantityTakeoffManagerForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.summaryReportDefinitionBindingSource)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSummaryReports)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ComboBox comboBoxAlignments;
        private System.Windows.Forms.Button btnCompute;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtOutputFileLocation;
        private System.Windows.Forms.CheckBox checkBoxOpenOutputFiles;
        private System.Windows.Forms.CheckBox checkBoxUpperCase;
        private System.Windows.Forms.CheckBox checkBoxIncludeReferrences;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogOutput;
        private System.Windows.Forms.Button buttonInvert;
        private System.Windows.Forms.Button buttonDeselectAll;
        private System.Windows.Forms.Button buttonSelectAll;
        private System.Windows.Forms.Button buttonCreatePdf;
        public System.Windows.Forms.Button btnOutputFileLocationLookup;
        private System.Windows.Forms.BindingSource summaryReportDefinitionBindingSource;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.DataGridView dataGridViewSummaryReports;
        private System.Windows.Forms.DataGridViewTextBoxColumn reportNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn payItemsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn reportColumnsDataGridViewTextBoxColumn;
        private System.Windows.Forms.Label label3;
    }
}
