namespace MSCETakeoffManager.SignStructures.PayItemValidator
{
    partial class PayItemValidatorForm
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
            this.dataGridViewPayItems = new System.Windows.Forms.DataGridView();
            this.elementIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payItemNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.validDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPayItems)).BeginInit();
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
            // dataGridViewPayItems
            // 
            this.dataGridViewPayItems.AllowUserToAddRows = false;
            this.dataGridViewPayItems.AllowUserToDeleteRows = false;
            this.dataGridViewPayItems.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dataGridViewPayItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPayItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.elementIdDataGridViewTextBoxColumn,
            this.payItemNumberDataGridViewTextBoxColumn,
            this.validDataGridViewCheckBoxColumn});
            this.dataGridViewPayItems.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewPayItems.Name = "dataGridViewPayItems";
            this.dataGridViewPayItems.ReadOnly = true;
            this.dataGridViewPayItems.RowHeadersVisible = false;
            this.dataGridViewPayItems.Size = new System.Drawing.Size(760, 408);
            this.dataGridViewPayItems.TabIndex = 1;
            // 
            // elementIdDataGridViewTextBoxColumn
            // 
            this.elementIdDataGridViewTextBoxColumn.HeaderText = "Element ID";
            this.elementIdDataGridViewTextBoxColumn.Name = "elementIdDataGridViewTextBoxColumn";
            this.elementIdDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // payItemNumberDataGridViewTextBoxColumn
            // 
            this.payItemNumberDataGridViewTextBoxColumn.HeaderText = "Pay Item Number";
            this.payItemNumberDataGridViewTextBoxColumn.Name = "payItemNumberDataGridViewTextBoxColumn";
            this.payItemNumberDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // validDataGridViewCheckBoxColumn
            // 
            this.validDataGridViewCheckBoxColumn.HeaderText = "Valid";
            this.validDataGridViewCheckBoxColumn.Name = "validDataGridViewCheckBoxColumn";
            this.validDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // PayItemValidatorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.dataGridViewPayItems);
            this.Controls.Add(this.btnClose);
            this.Name = "PayItemValidatorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pay Item Validator";
            this.Load += new System.EventHandler(this.PayItemValidatorForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPayItems)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView dataGridViewPayItems;
        private System.Windows.Forms.DataGridViewTextBoxColumn elementIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn payItemNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn validDataGridViewCheckBoxColumn;
    }
}
