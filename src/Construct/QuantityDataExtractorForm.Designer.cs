namespace MSCETakeoffManager.Construct.QuantityTakeoffManager
{
    partial class QuantityDataExtractorForm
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
            this.dataGridViewQuantities = new System.Windows.Forms.DataGridView();
            this.objectIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payItemNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payItemDescriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitOfMeasureDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantityPDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewQuantities)).BeginInit();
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
            // dataGridViewQuantities
            // 
            this.dataGridViewQuantities.AllowUserToAddRows = false;
            this.dataGridViewQuantities.AllowUserToDeleteRows = false;
            this.dataGridViewQuantities.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dataGridViewQuantities.AutoGenerateColumns = false;
            this.dataGridViewQuantities.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewQuantities.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.objectIdDataGridViewTextBoxColumn,
            this.payItemNumberDataGridViewTextBoxColumn,
            this.payItemDescriptionDataGridViewTextBoxColumn,
            this.unitOfMeasureDataGridViewTextBoxColumn,
            this.quantityPDataGridViewTextBoxColumn});
            this.dataGridViewQuantities.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewQuantities.Name = "dataGridViewQuantities";
            this.dataGridViewQuantities.ReadOnly = true;
            this.dataGridViewQuantities.RowHeadersVisible = false;
            this.dataGridViewQuantities.Size = new System.Drawing.Size(760, 408);
            this.dataGridViewQuantities.TabIndex = 1;
            // 
            // objectIdDataGridViewTextBoxColumn
            // 
            this.objectIdDataGridViewTextBoxColumn.DataPropertyName = "ObjectId";
            this.objectIdDataGridViewTextBoxColumn.HeaderText = "Element ID";
            this.objectIdDataGridViewTextBoxColumn.Name = "objectIdDataGridViewTextBoxColumn";
            this.objectIdDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // payItemNumberDataGridViewTextBoxColumn
            // 
            this.payItemNumberDataGridViewTextBoxColumn.DataPropertyName = "PayItemNumber";
            this.payItemNumberDataGridViewTextBoxColumn.HeaderText = "Pay Item";
            this.payItemNumberDataGridViewTextBoxColumn.Name = "payItemNumberDataGridViewTextBoxColumn";
            this.payItemNumberDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // payItemDescriptionDataGridViewTextBoxColumn
            // 
            this.payItemDescriptionDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.payItemDescriptionDataGridViewTextBoxColumn.DataPropertyName = "PayItemDescription";
            this.payItemDescriptionDataGridViewTextBoxColumn.HeaderText = "Description";
            this.payItemDescriptionDataGridViewTextBoxColumn.Name = "payItemDescriptionDataGridViewTextBoxColumn";
            this.payItemDescriptionDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // unitOfMeasureDataGridViewTextBoxColumn
            // 
            this.unitOfMeasureDataGridViewTextBoxColumn.DataPropertyName = "UnitOfMeasure";
            this.unitOfMeasureDataGridViewTextBoxColumn.HeaderText = "Unit";
            this.unitOfMeasureDataGridViewTextBoxColumn.Name = "unitOfMeasureDataGridViewTextBoxColumn";
            this.unitOfMeasureDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // quantityPDataGridViewTextBoxColumn
            // 
            this.quantityPDataGridViewTextBoxColumn.DataPropertyName = "QuantityP";
            this.quantityPDataGridViewTextBoxColumn.HeaderText = "Quantity";
            this.quantityPDataGridViewTextBoxColumn.Name = "quantityPDataGridViewTextBoxColumn";
            this.quantityPDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // QuantityDataExtractorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.dataGridViewQuantities);
            this.Controls.Add(this.btnClose);
            this.Name = "QuantityDataExtractorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Quantity Data Extractor";
            this.Load += new System.EventHandler(this.QuantityDataExtractorForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewQuantities)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView dataGridViewQuantities;
        private System.Windows.Forms.DataGridViewTextBoxColumn objectIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn payItemNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn payItemDescriptionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitOfMeasureDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantityPDataGridViewTextBoxColumn;
    }
}
