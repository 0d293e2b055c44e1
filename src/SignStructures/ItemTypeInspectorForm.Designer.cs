namespace MSCETakeoffManager.SignStructures.ItemTypeInspector
{
    partial class ItemTypeInspectorForm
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
            this.btnClose = new System.Windows.Forms.Button();
            this.dataGridViewItemTypes = new System.Windows.Forms.DataGridView();
            this.elementIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payItemNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.barrierWidthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.constructionPhaseDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hazardWidthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.widthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lengthRestrictionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.locationDescriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.testLevelDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.thicknessDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.workZoneSpeedDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.designNotesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.constructionRemarksDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewItemTypes)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.Location = new System.Drawing.Point(697, 426);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dataGridViewItemTypes
            // 
            this.dataGridViewItemTypes.AllowUserToAddRows = false;
            this.dataGridViewItemTypes.AllowUserToDeleteRows = false;
            this.dataGridViewItemTypes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dataGridViewItemTypes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewItemTypes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.elementIdDataGridViewTextBoxColumn,
            this.payItemNumberDataGridViewTextBoxColumn,
            this.barrierWidthDataGridViewTextBoxColumn,
            this.constructionPhaseDataGridViewTextBoxColumn,
            this.hazardWidthDataGridViewTextBoxColumn,
            this.widthDataGridViewTextBoxColumn,
            this.lengthRestrictionDataGridViewTextBoxColumn,
            this.locationDescriptionDataGridViewTextBoxColumn,
            this.testLevelDataGridViewTextBoxColumn,
            this.thicknessDataGridViewTextBoxColumn,
            this.workZoneSpeedDataGridViewTextBoxColumn,
            this.designNotesDataGridViewTextBoxColumn,
            this.constructionRemarksDataGridViewTextBoxColumn});
            this.dataGridViewItemTypes.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewItemTypes.Name = "dataGridViewItemTypes";
            this.dataGridViewItemTypes.ReadOnly = true;
            this.dataGridViewItemTypes.RowHeadersVisible = false;
            this.dataGridViewItemTypes.Size = new System.Drawing.Size(760, 408);
            this.dataGridViewItemTypes.TabIndex = 1;
            // 
            // elementIdDataGridViewTextBoxColumn
            // 
            this.elementIdDataGridViewTextBoxColumn.HeaderText = "Element ID";
            this.elementIdDataGridViewTextBoxColumn.Name = "elementIdDataGridViewTextBoxColumn";
            this.elementIdDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // payItemNumberDataGridViewTextBoxColumn
            // 
            this.payItemNumberDataGridViewTextBoxColumn.HeaderText = "Pay Item Number(s)";
            this.payItemNumberDataGridViewTextBoxColumn.Name = "payItemNumberDataGridViewTextBoxColumn";
            this.payItemNumberDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // barrierWidthDataGridViewTextBoxColumn
            // 
            this.barrierWidthDataGridViewTextBoxColumn.HeaderText = "Barrier Width";
            this.barrierWidthDataGridViewTextBoxColumn.Name = "barrierWidthDataGridViewTextBoxColumn";
            this.barrierWidthDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // constructionPhaseDataGridViewTextBoxColumn
            // 
            this.constructionPhaseDataGridViewTextBoxColumn.HeaderText = "Construction Phase";
            this.constructionPhaseDataGridViewTextBoxColumn.Name = "constructionPhaseDataGridViewTextBoxColumn";
            this.constructionPhaseDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // hazardWidthDataGridViewTextBoxColumn
            // 
            this.hazardWidthDataGridViewTextBoxColumn.HeaderText = "Hazard Width";
            this.hazardWidthDataGridViewTextBoxColumn.Name = "hazardWidthDataGridViewTextBoxColumn";
            this.hazardWidthDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // widthDataGridViewTextBoxColumn
            // 
            this.widthDataGridViewTextBoxColumn.HeaderText = "Width";
            this.widthDataGridViewTextBoxColumn.Name = "widthDataGridViewTextBoxColumn";
            this.widthDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // lengthRestrictionDataGridViewTextBoxColumn
            // 
            this.lengthRestrictionDataGridViewTextBoxColumn.HeaderText = "Length Restriction";
            this.lengthRestrictionDataGridViewTextBoxColumn.Name = "lengthRestrictionDataGridViewTextBoxColumn";
            this.lengthRestrictionDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // locationDescriptionDataGridViewTextBoxColumn
            // 
            this.locationDescriptionDataGridViewTextBoxColumn.HeaderText = "Location Description";
            this.locationDescriptionDataGridViewTextBoxColumn.Name = "locationDescriptionDataGridViewTextBoxColumn";
            this.locationDescriptionDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // testLevelDataGridViewTextBoxColumn
            // 
            this.testLevelDataGridViewTextBoxColumn.HeaderText = "Test Level";
            this.testLevelDataGridViewTextBoxColumn.Name = "testLevelDataGridViewTextBoxColumn";
            this.testLevelDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // thicknessDataGridViewTextBoxColumn
            // 
            this.thicknessDataGridViewTextBoxColumn.HeaderText = "Thickness";
            this.thicknessDataGridViewTextBoxColumn.Name = "thicknessDataGridViewTextBoxColumn";
            this.thicknessDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // workZoneSpeedDataGridViewTextBoxColumn
            // 
            this.workZoneSpeedDataGridViewTextBoxColumn.HeaderText = "Work Zone Speed";
            this.workZoneSpeedDataGridViewTextBoxColumn.Name = "workZoneSpeedDataGridViewTextBoxColumn";
            this.workZoneSpeedDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // designNotesDataGridViewTextBoxColumn
            // 
            this.designNotesDataGridViewTextBoxColumn.HeaderText = "Design Notes";
            this.designNotesDataGridViewTextBoxColumn.Name = "designNotesDataGridViewTextBoxColumn";
            this.designNotesDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // constructionRemarksDataGridViewTextBoxColumn
            // 
            this.constructionRemarksDataGridViewTextBoxColumn.HeaderText = "Construction Remarks";
            this.constructionRemarksDataGridViewTextBoxColumn.Name = "constructionRemarksDataGridViewTextBoxColumn";
            this.constructionRemarksDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ItemTypeInspectorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.dataGridViewItemTypes);
            this.Controls.Add(this.btnClose);
            this.Name = "ItemTypeInspectorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Item Type Inspector";
            this.Load += new System.EventHandler(this.ItemTypeInspectorForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewItemTypes)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView dataGridViewItemTypes;
        private System.Windows.Forms.DataGridViewTextBoxColumn elementIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn payItemNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn barrierWidthDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn constructionPhaseDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn hazardWidthDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn widthDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lengthRestrictionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn locationDescriptionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn testLevelDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn thicknessDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn workZoneSpeedDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn designNotesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn constructionRemarksDataGridViewTextBoxColumn;
    }
}
