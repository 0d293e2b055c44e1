namespace MSCETakeoffManager
{
    /// <summary>
    /// A pay item's compute method and the adhoc values its formula reads. The values are number
    /// text, so an absent value reads as zero.
    /// </summary>
    public class ComputeMethodData
    {
        public string UnitOfMeasure { get; set; } = string.Empty;
        public string ComputeMethod { get; set; } = string.Empty;
        public string ComputeMethod3D { get; set; } = string.Empty;
        public string ComputeMethodDescription { get; set; } = string.Empty;

        public string QuantityValue { get; set; } = "0";
        public string QuantityFactor { get; set; } = "0";
        public string AddQty { get; set; } = "0";
        public string Days { get; set; } = "0";
        public string Layers { get; set; } = "0";
        public string Pounds { get; set; } = "0";
        public string Rate { get; set; } = "0";
        public string Skip { get; set; } = "0";
        public string Slope { get; set; } = "0";
        public string Stripe { get; set; } = "0";
        public string Thickness { get; set; } = "0";
        public string Weight { get; set; } = "0";
    }
}
