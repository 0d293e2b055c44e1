using System;
using System.Collections.Generic;
using QuantityTakeoff = MSCETakeoffManager.QuantityTakeoffManager;

namespace MSCETakeoffManager.Construct.QuantityTakeoffManager
{
    public partial class QuantityDataExtractorForm : Bentley.MstnPlatformNET.WinForms.Adapter
    {
        public QuantityDataExtractorForm() => InitializeComponent();


        #region form events

        /// <summary>
        /// Extracts the quantities of every item-type element of the active design and its
        /// references with Compute's steps, in Compute's order, and lists them. No file is written.
        /// </summary>
        private void QuantityDataExtractorForm_Load(object sender, EventArgs e)
        {
            List<ElementQuantityData> elementQuantityDataList = QuantityTakeoff.GetElementQuantityData(true);

            QuantityTakeoff.LoadElementGeometricData(elementQuantityDataList);
            PayItemXmlDataLoader.LoadPayItemData(elementQuantityDataList);
            QuantityTakeoff.ApplyComputeMethodOverrides(elementQuantityDataList);
            QuantityTakeoff.ComputePayItemQuantities(elementQuantityDataList);

            dataGridViewQuantities.DataSource = SummaryTableDataLoader.GetSummaryTableData(elementQuantityDataList, false);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

    }
}
