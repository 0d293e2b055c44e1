/*
 * When the form loads, it fills its grid with one row per element that the item-type query
 * returns. It skips the geometry, pay-item and compute steps that the extractor form runs, so it
 * shows only item-type values.
 */
using System;
using System.Linq;

namespace MSCETakeoffManager.SignStructures.ItemTypeInspector
{
    public partial class ItemTypeInspectorForm : Bentley.MstnPlatformNET.WinForms.Adapter
    {
        public ItemTypeInspectorForm() => InitializeComponent();


        #region form events

        /// <summary>
        /// Lists the item-type data of every element of the active design and its references, one
        /// row per item-type instance.
        /// </summary>
        private void ItemTypeInspectorForm_Load(object sender, EventArgs e)
        {
            foreach (var elementQuantityData in QuantityTakeoffManager.GetElementQuantityData(true))
            {
                // Cells are filled by position, so this argument order must match the designer's
                // column order. Pay item numbers are joined with ", ", so an element with no pay
                // items gets an empty cell.
                dataGridViewItemTypes.Rows.Add(elementQuantityData.Element.ElementId,
                    string.Join(", ", elementQuantityData.PayItemDataList.Select(payItemData => payItemData.PayItemNumber)),
                    elementQuantityData.BarrierWidth,
                    elementQuantityData.ConstructionPhase,
                    elementQuantityData.HazzardWidth,
                    elementQuantityData.Width,
                    elementQuantityData.LengthRestriction,
                    elementQuantityData.LocationDescription,
                    elementQuantityData.TestLevel,
                    elementQuantityData.Thickness,
                    elementQuantityData.WorkZoneSpeed,
                    elementQuantityData.DesignNotes,
                    elementQuantityData.ConstructionRemarks);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

    }
}
