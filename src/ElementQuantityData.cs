/*
 * Carries one element through the takeoff steps, as the extractor form runs them in order: the
 * item-type query creates it and sets its text values, the geometry loader sets its location and
 * measures, the pay-item loader and the override step fill its pay items, and the compute step
 * sets each pay item's quantity. Number fields start at zero, so a step that is skipped leaves
 * them at zero.
 */
using Bentley.DgnPlatformNET.Elements;
using System.Collections.Generic;

namespace MSCETakeoffManager
{
    /// <summary>
    /// One item-type element with its item-type values, geometry and pay items. Text fields start
    /// empty, never null.
    /// </summary>
    public class ElementQuantityData
    {
        /// <summary>
        /// The geometry loader picks its loader by this element's kind, and the inspector shows its
        /// ElementId.
        /// </summary>
        public Element Element { get; set; }

        /// <summary>
        /// Starts empty, so an element with no pay items shows an empty cell in the inspector's
        /// joined list.
        /// </summary>
        public List<PayItemData> PayItemDataList { get; set; } = new List<PayItemData>();

        /// <summary>
        /// Starts with every value blank, so it overrides nothing until the item-type values fill
        /// it.
        /// </summary>
        public ComputeMethodOverrides ComputeMethodOverrides { get; set; } = new ComputeMethodOverrides();

        // Item type values
        public string AlignmentName { get; set; } = string.Empty;
        public string FinancialProjectNumber { get; set; } = string.Empty;
        public string FeatureName { get; set; } = string.Empty;
        public string BarrierWidth { get; set; } = string.Empty;
        public string ConstructionPhase { get; set; } = string.Empty;
        public string HazzardWidth { get; set; } = string.Empty;
        public string Width { get; set; } = string.Empty;
        public string LengthRestriction { get; set; } = string.Empty;
        public string LocationDescription { get; set; } = string.Empty;
        public string TestLevel { get; set; } = string.Empty;
        public string Thickness { get; set; } = string.Empty;
        public string WorkZoneSpeed { get; set; } = string.Empty;
        public string DesignNotes { get; set; } = string.Empty;
        public string ConstructionRemarks { get; set; } = string.Empty;

        // Location along the alignment
        public string BeginStation { get; set; } = string.Empty;
        public string EndStation { get; set; } = string.Empty;
        public string EastingBeginStation { get; set; } = string.Empty;
        public string NorthingBeginStation { get; set; } = string.Empty;
        public string EastingEndStation { get; set; } = string.Empty;
        public string NorthingEndStation { get; set; } = string.Empty;
        public double BeginOffset { get; set; }
        public double EndOffset { get; set; }
        public double SortStation { get; set; }

        // Geometry, in master units
        public double Length { get; set; }
        public double AreaPlanar { get; set; }
        public double AreaSlope { get; set; }
        public double AreaMesh { get; set; }
        public double Volume { get; set; }
        public bool Is3DElement { get; set; }

        /// <summary>
        /// Each element counts as one.
        /// </summary>
        public int Count { get; set; } = 1;
    }
}
