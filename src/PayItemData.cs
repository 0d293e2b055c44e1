namespace MSCETakeoffManager
{
    /// <summary>
    /// A pay item of an element, with its details from the merge file and its computed quantity.
    /// </summary>
    public class PayItemData
    {
        public string PayItemNumber { get; set; } = string.Empty;
        public string PayItemType { get; set; } = string.Empty;
        public string GroupId { get; set; } = string.Empty;
        public string SpecBookVersion { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;

        public ComputeMethodData ComputeMethodData { get; set; } = new ComputeMethodData();

        public double ComputedQuantity { get; set; }
    }
}
