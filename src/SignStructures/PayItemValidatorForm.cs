using System;
using System.Linq;

namespace MSCETakeoffManager.SignStructures.PayItemValidator
{
    public partial class PayItemValidatorForm : Bentley.MstnPlatformNET.WinForms.Adapter
    {
        public PayItemValidatorForm() => InitializeComponent();


        #region form events

        /// <summary>
        /// Lists every item-type element of the active design and its references, with whether the
        /// merge file holds its pay item number. A blank number is not valid.
        /// </summary>
        private void PayItemValidatorForm_Load(object sender, EventArgs e)
        {
            foreach (var elementQuantityData in QuantityTakeoffManager.GetElementQuantityData(true))
            {
                string payItemNumber = elementQuantityData.PayItemDataList.Select(payItemData => payItemData.PayItemNumber).FirstOrDefault() ?? string.Empty;
                dataGridViewPayItems.Rows.Add(elementQuantityData.Element.ElementId, payItemNumber, PayItemXmlDataLoader.PayItemExist(payItemNumber));
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

    }
}
