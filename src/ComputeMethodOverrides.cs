namespace MSCETakeoffManager
{
    /// <summary>
    /// Values an element's item type sets in place of its pay items' adhoc values; blank ones
    /// override nothing.
    /// </summary>
    public class ComputeMethodOverrides
    {
        public string AddQty { get; set; } = string.Empty;
        public string Days { get; set; } = string.Empty;
        public string Layers { get; set; } = string.Empty;
        public string Pounds { get; set; } = string.Empty;
        public string Rate { get; set; } = string.Empty;
        public string Skip { get; set; } = string.Empty;
        public string Slope { get; set; } = string.Empty;
        public string Stripe { get; set; } = string.Empty;
        public string Thickness { get; set; } = string.Empty;
        public string Weight { get; set; } = string.Empty;
    }
}
