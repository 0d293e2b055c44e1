/*
 * Gathers item-type EC data from design elements into ElementQuantityData records with pay items
 * attached, measures their geometry and alignment stations, and evaluates each pay item's compute
 * method as an NCalc expression. GetElementQuantityData builds the records.
 * LoadElementGeometricData and the private Load*Data helpers set length, areas, volume, the 3D
 * flag, and begin/end stations, offsets and coordinates. ApplyComputeMethodOverrides copies
 * element-level overrides onto pay items. ComputePayItemQuantities reads all of those fields, so
 * it gives meaningful results only after the geometry and overrides are in place. Coordinates are
 * divided by a units-per-meter factor and reported in feet through FEET_PER_METER.
 */
using Bentley.CifNET.Geometry;
using Bentley.CifNET.GeometryModel.SDK;
using Bentley.CifNET.LinearGeometry;
using Bentley.CifNET.SDK;
using Bentley.DgnPlatformNET;
using Bentley.DgnPlatformNET.DgnEC;
using Bentley.DgnPlatformNET.Elements;
using Bentley.ECObjects.Instance;
using Bentley.ECObjects.Schema;
using Bentley.GeometryNET;
using Bentley.MstnPlatformNET;
using PELTELIN.CADD.Bentley.Connect;
using PELTELIN.CADD.Reports;
using NCalc;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MSCETakeoffManager
{
    internal partial class QuantityTakeoffManager
    {
        /// <summary>
        /// Meters-to-feet factor, equal to 3937/1200. Every station, offset, easting and northing
        /// written by this class is multiplied by it; for example, 100 m becomes 328.0833 ft.
        /// </summary>
        const double FEET_PER_METER = 3.2808333333333337;
        /// <summary>
        /// Sampling step, in feet, along each curve primitive in
        /// CalculateStartEndStationOfCurveVector. A 10.5 ft primitive gives (int)(10.5 / 1) = 10
        /// steps, and its endpoint is sampled as well.
        /// </summary>
        const double SAMPLE_LENGTH = 1;

        #region Internal methods
        /// <summary>
        /// Builds one record per item-type instance across every custom schema of the model,
        /// copying known properties by name and ignoring any others. Unlike the other overload, it
        /// applies no report or alignment filter and does not read overrides, alignment, FPID or
        /// feature name.
        /// </summary>
        internal static List<ElementQuantityData> GetElementQuantityData(bool includeReferrences)
        {
            List<ElementQuantityData> elementQuantityDatas = new List<ElementQuantityData>();

            // Get a list of custom schemas for the model
            List<string> customSchemas = ItemTypes.GetCustomSchemasNamesForModel();

            // Loop through the custom schemas, one schema per item type
            foreach (string customSchema in customSchemas)
            {
                // Get a list of instances for the custom schema
                List<IDgnECInstance> instances = ItemTypes.GetItemTypeInstances(customSchema, includeReferrences);

                // Loop through the instances to compile data including pay items
                foreach (IDgnECInstance instance in instances)
                {
                    // Set per instance, so only an instance that has PayItemNumber gets a pay item.
                    bool hasPayItemNumberProperty = false;

                    // Create a new instance of the element quantity data;
                    ElementQuantityData elementQuantityData = new ElementQuantityData();

                    // Store the element
                    elementQuantityData.Element = instance.Element;

                    // Create a new instance of pay item data
                    PayItemData payItemData = new PayItemData();

                    // Loop through the ec properties
                    foreach (IECPropertyValue propertyValue in instance)
                    {
                        // Pay item number
                        if (propertyValue.Property.Name == "PayItemNumber")
                        {
                            // The number is stored even when it is blank. Only the presence of the
                            // property decides whether the pay item is attached below.
                            payItemData.PayItemNumber = propertyValue.StringValue;
                            hasPayItemNumberProperty = true;
                        }
                        // Barrier width
                        else if (propertyValue.Property.Name == "BarrierWidth")
                        {
                            elementQuantityData.BarrierWidth = propertyValue.StringValue;
                        }
                        // Construction phase
                        else if (propertyValue.Property.Name == "ConstPhase")
                        {
                            elementQuantityData.ConstructionPhase = propertyValue.StringValue;
                        }
                        // Hazzard width
                        else if (propertyValue.Property.Name == "HazardWidth")
                        {
                            elementQuantityData.HazzardWidth = propertyValue.StringValue;
                        }
                        // Width
                        else if (propertyValue.Property.Name == "Width")
                        {
                            // Kept as text because ComputePayItemQuantities splices this string
                            // directly into the expression for ITEMTYPE_WIDTH.
                            elementQuantityData.Width = propertyValue.StringValue;
                        }
                        // Length restriction
                        else if (propertyValue.Property.Name == "LengthRestriction")
                        {
                            elementQuantityData.LengthRestriction = propertyValue.StringValue;
                        }
                        // Location description
                        else if (propertyValue.Property.Name == "LocationDescription")
                        {
                            elementQuantityData.LocationDescription = propertyValue.StringValue;
                        }
                        // Test Level
                        else if (propertyValue.Property.Name == "TestLevel")
                        {
                            elementQuantityData.TestLevel = propertyValue.StringValue;
                        }
                        // Thickness
                        else if (propertyValue.Property.Name == "Thickness")
                        {
                            elementQuantityData.Thickness = propertyValue.StringValue;
                        }
                        // Work zone speed
                        else if (propertyValue.Property.Name == "WorkZoneSpeed")
                        {
                            elementQuantityData.WorkZoneSpeed = propertyValue.StringValue;
                        }
                        // Items in the design notes category
                        else if (propertyValue.Property.Name == "DesignNotes")
                        {
                            elementQuantityData.DesignNotes = propertyValue.StringValue;
                        }
                        else if (propertyValue.Property.Name == "ConstructionRemarks")
                        {
                            elementQuantityData.ConstructionRemarks = propertyValue.StringValue;
                        }
                    }

                    // Instances without a PayItemNumber property are still returned, but with no
                    // pay item added. The pay-item loops in ApplyComputeMethodOverrides and
                    // ComputePayItemQuantities therefore do nothing for them.
                    if (hasPayItemNumberProperty)
                    {
                        // Add the pay item data to the collection
                        elementQuantityData.PayItemDataList.Add(payItemData);
                    }

                    // Keep a list of all element date
                    elementQuantityDatas.Add(elementQuantityData);
                }
            }

            // Records come back grouped by schema, in the order the schemas and their instances
            // were returned.
            return elementQuantityDatas;
        }

        /// <summary>
        /// Builds records only for schemas whose classes declare PayItemNumber. It returns only
        /// those whose pay item number appears in the report's PayItemNumbers and whose alignment
        /// name equals alignmentName, or any alignment when alignmentName is "All". The alignment
        /// comparison is case-sensitive. Elements with no usable Alignment value are named "Not
        /// Found", so they pass only for "All" or that exact name.
        /// </summary>
        internal static List<ElementQuantityData> GetElementQuantityData(string alignmentName, SummaryReportDefinition selectedReport, bool includeReferrences)
        {
            List<ElementQuantityData> elementQuantityDatas = new List<ElementQuantityData>();

            // Get a list of custom schemas for the model
            List<string> customSchemas = ItemTypes.GetCustomSchemasNamesForModel();

            // Loop through the custom schemas, one schema per item type
            foreach (string customSchema in customSchemas)
            {
                // Declared per schema, outside the class loop, so a single class declaring
                // PayItemNumber qualifies the whole schema.
                bool hasPayItemNumberProperty = false;

                // Get the item type schema
                IECSchema schema = ItemTypes.GetItemTypeSchema(customSchema);

                foreach (IECClass itemTypeClass in schema.GetClasses())
                {
                    foreach (IECProperty itemProperty in itemTypeClass.Properties(false))
                    {
                        if (itemProperty.Name == "PayItemNumber")
                        {
                            hasPayItemNumberProperty = true;
                        }
                    }
                }

                // Schemas without the property are skipped before any of their instances are
                // fetched.
                if (hasPayItemNumberProperty)
                {
                    // Get a list of instances for the custom schema
                    List<IDgnECInstance> instances = ItemTypes.GetItemTypeInstances(customSchema, includeReferrences);

                    // Loop through the instances to compile data including pay items
                    foreach (IDgnECInstance instance in instances)
                    {
                        // Create a new instance of the element quantity data;
                        ElementQuantityData elementQuantityData = new ElementQuantityData();

                        // Store the element
                        elementQuantityData.Element = instance.Element;

                        // Create a new instance of pay item data
                        PayItemData payItemData = new PayItemData();

                        // Get the pay item number
                        payItemData.PayItemNumber = GetECStringValue(instance, "PayItemNumber");

                        // Only a non-blank pay item number triggers the remaining reads. A blank
                        // one still gets its PayItemData added below, but with no alignment, FPID,
                        // property or override values.
                        if (!string.IsNullOrWhiteSpace(payItemData.PayItemNumber))
                        {
                            // Get the alignment name
                            elementQuantityData.AlignmentName = GetECStringValue(elementQuantityData.Element, "Alignment");

                            // Alignment, FPID and FeatureName are searched across every EC
                            // instance on the element, not just this item type. A blank alignment,
                            // or the text "select" in any letter case, becomes "Not Found".
                            if (string.IsNullOrWhiteSpace(elementQuantityData.AlignmentName) || elementQuantityData.AlignmentName.ToLower() == "select")
                            {
                                elementQuantityData.AlignmentName = "Not Found";
                            }

                            // Get the FPID
                            elementQuantityData.FinancialProjectNumber = GetECStringValue(elementQuantityData.Element, "FPID");

                            // A "select" FPID, in any letter case, is stored as empty. A missing
                            // FPID property already comes back empty from GetECStringValue.
                            if (elementQuantityData.FinancialProjectNumber.ToLower() == "select")
                            {
                                elementQuantityData.FinancialProjectNumber = string.Empty;
                            }

                            // Feature Name
                            elementQuantityData.FeatureName = GetECStringValue(elementQuantityData.Element, "FeatureName");

                            // Barrier width
                            elementQuantityData.BarrierWidth = GetECStringValue(instance, "BarrierWidth");

                            // Construction phase
                            elementQuantityData.ConstructionPhase = GetECStringValue(instance, "ConstPhase");

                            // Hazzard width
                            elementQuantityData.HazzardWidth = GetECStringValue(instance, "HazardWidth");

                            // Width
                            elementQuantityData.Width = GetECStringValue(instance, "Width");

                            // Length restriction
                            elementQuantityData.LengthRestriction = GetECStringValue(instance, "LengthRestriction");

                            // Location description
                            elementQuantityData.LocationDescription = GetECStringValue(instance, "LocationDescription");

                            // Test Level
                            elementQuantityData.TestLevel = GetECStringValue(instance, "TestLevel");

                            // Thickness
                            elementQuantityData.Thickness = GetECStringValue(instance, "Thickness");

                            // Work zone speed
                            elementQuantityData.WorkZoneSpeed = GetECStringValue(instance, "WorkZoneSpeed");

                            // Items in the design notes category
                            elementQuantityData.DesignNotes = GetECStringValue(instance, "DesignNotes");
                            elementQuantityData.ConstructionRemarks = GetECStringValue(instance, "ConstructionRemarks");

                            // Compute method overrides
                            elementQuantityData.ComputeMethodOverrides.AddQty = GetECStringValue(instance, "AddQty");
                            // Override values stay as raw strings. ApplyComputeMethodOverrides
                            // later copies each non-blank one onto every pay item of this element.
                            elementQuantityData.ComputeMethodOverrides.Days = GetECStringValue(instance, "Days");
                            elementQuantityData.ComputeMethodOverrides.Layers = GetECStringValue(instance, "Layers");
                            elementQuantityData.ComputeMethodOverrides.Pounds = GetECStringValue(instance, "Pounds");
                            elementQuantityData.ComputeMethodOverrides.Rate = GetECStringValue(instance, "Rate");
                            elementQuantityData.ComputeMethodOverrides.Skip = GetECStringValue(instance, "Skip");
                            elementQuantityData.ComputeMethodOverrides.Slope = GetECStringValue(instance, "Slope");
                            elementQuantityData.ComputeMethodOverrides.Stripe = GetECStringValue(instance, "Stripe");
                            // Thickness is read a second time here, so any non-blank element
                            // thickness also becomes the THICKNESS override for its pay items.
                            elementQuantityData.ComputeMethodOverrides.Thickness = GetECStringValue(instance, "Thickness");
                            elementQuantityData.ComputeMethodOverrides.Weight = GetECStringValue(instance, "Weight");
                        }

                        // Add the pay item data to the collection
                        elementQuantityData.PayItemDataList.Add(payItemData);

                        // Determine if Standard pay item
                        if (selectedReport.PayItems.PayItemNumbers.Any(n => n.Number == payItemData.PayItemNumber))
                        {
                            // If the alignment is All or the item alignment name matches the selected alignment name
                            if (alignmentName == "All" || elementQuantityData.AlignmentName == alignmentName)
                            {
                                // Keep a list of all element date
                                elementQuantityDatas.Add(elementQuantityData);
                            }
                        }
                    }
                }
            }

            // Each record has had exactly one PayItemData added by this method, the one whose
            // number passed the report filter.
            return elementQuantityDatas;
        }

        /// <summary>
        /// This method applies any computer method overrides from an element.
        /// </summary>
        /// <param name="elementQuantityDataList"></param>
        internal static void ApplyComputeMethodOverrides(List<ElementQuantityData> elementQuantityDataList)
        {
            // Loop through the element quantity data
            foreach (ElementQuantityData elementQuantityData in elementQuantityDataList)
            {
                // Lop through the pay items
                foreach (PayItemData payItemData in elementQuantityData.PayItemDataList)
                {
                    // Apply the compute method overrides
                    if (!string.IsNullOrWhiteSpace(elementQuantityData.ComputeMethodOverrides.AddQty))
                    {
                        // A blank or whitespace override leaves the pay item's existing value, so
                        // overrides can replace values but never clear them. All ten fields follow
                        // this same rule.
                        payItemData.ComputeMethodData.AddQty = elementQuantityData.ComputeMethodOverrides.AddQty;
                    }

                    if (!string.IsNullOrWhiteSpace(elementQuantityData.ComputeMethodOverrides.Days))
                    {
                        payItemData.ComputeMethodData.Days = elementQuantityData.ComputeMethodOverrides.Days;
                    }

                    if (!string.IsNullOrWhiteSpace(elementQuantityData.ComputeMethodOverrides.Layers))
                    {
                        payItemData.ComputeMethodData.Layers = elementQuantityData.ComputeMethodOverrides.Layers;
                    }

                    if (!string.IsNullOrWhiteSpace(elementQuantityData.ComputeMethodOverrides.Pounds))
                    {
                        payItemData.ComputeMethodData.Pounds = elementQuantityData.ComputeMethodOverrides.Pounds;
                    }

                    if (!string.IsNullOrWhiteSpace(elementQuantityData.ComputeMethodOverrides.Rate))
                    {
                        payItemData.ComputeMethodData.Rate = elementQuantityData.ComputeMethodOverrides.Rate;
                    }

                    if (!string.IsNullOrWhiteSpace(elementQuantityData.ComputeMethodOverrides.Skip))
                    {
                        payItemData.ComputeMethodData.Skip = elementQuantityData.ComputeMethodOverrides.Skip;
                    }

                    if (!string.IsNullOrWhiteSpace(elementQuantityData.ComputeMethodOverrides.Slope))
                    {
                        payItemData.ComputeMethodData.Slope = elementQuantityData.ComputeMethodOverrides.Slope;
                    }

                    if (!string.IsNullOrWhiteSpace(elementQuantityData.ComputeMethodOverrides.Stripe))
                    {
                        payItemData.ComputeMethodData.Stripe = elementQuantityData.ComputeMethodOverrides.Stripe;
                    }

                    if (!string.IsNullOrWhiteSpace(elementQuantityData.ComputeMethodOverrides.Thickness))
                    {
                        payItemData.ComputeMethodData.Thickness = elementQuantityData.ComputeMethodOverrides.Thickness;
                    }

                    if (!string.IsNullOrWhiteSpace(elementQuantityData.ComputeMethodOverrides.Weight))
                    {
                        // These fields are the ones ComputePayItemQuantities substitutes for
                        // ADDQTY, DAYS, LAYERS, POUNDS, RATE, SKIP, SLOPE, STRIPE, THICKNESS and
                        // WEIGHT. This method must therefore run before it for overrides to count.
                        payItemData.ComputeMethodData.Weight = elementQuantityData.ComputeMethodOverrides.Weight;
                    }
                }
            }
        }

        /// <summary>
        /// Fills ComputedQuantity for each pay item in one of two ways. A positive fixed
        /// QuantityValue is multiplied by QuantityFactor; otherwise the compute-method expression
        /// is evaluated with NCalc after element measurements and pay-item parameters are
        /// substituted into it. Both branches replace ComputeMethod with the part of the string
        /// they used.
        /// </summary>
        internal static void ComputePayItemQuantities(List<ElementQuantityData> elementQuantityDataList)
        {
            // Loop through the element
            foreach (ElementQuantityData elementQuantityData in elementQuantityDataList)
            {
                // Lop through the pay items
                foreach (PayItemData payItemData in elementQuantityData.PayItemDataList)
                {
                    // If there is no compute method, go to the next element
                    if (string.IsNullOrWhiteSpace(payItemData.ComputeMethodData.ComputeMethod))
                    {
                        // The blank test looks at ComputeMethod even for 3D elements, whose string
                        // is taken from ComputeMethod3D.
                        continue;
                    }
                    string[] allComputeMethodStrings;
                    // Is3DElement is set by the geometric loaders, so they must run first. Meshes
                    // and solids are always 3D, curves are 3D when their Z range is non-zero, and
                    // cells placed against an alignment are 2D.
                    if (elementQuantityData.Is3DElement)
                    {
                        // The string must split on commas into at least three parts: index 1 is
                        // the fixed-quantity form and index 2 the expression. An expression
                        // containing its own commas would therefore be cut at its first comma.
                        allComputeMethodStrings = payItemData.ComputeMethodData.ComputeMethod3D.Split(new string[] { "," }, StringSplitOptions.None);
                    }
                    else
                    {
                        allComputeMethodStrings = payItemData.ComputeMethodData.ComputeMethod.Split(new string[] { "," }, StringSplitOptions.None);
                    }
                    // Example: "Q(x,QF,ELEMENT_LENGTH*QF)" splits into "Q(x", "QF" and
                    // "ELEMENT_LENGTH*QF)". That gives QF here, and ELEMENT_LENGTH*QF after the
                    // trim below.
                    string spOverrideQuantityFactor = allComputeMethodStrings[1];
                    // TrimEnd removes every trailing ')' character, not just one.
                    string computeMethod = allComputeMethodStrings[2].TrimEnd(')');

                    if (Convert.ToDouble(payItemData.ComputeMethodData.QuantityValue) > 0)
                    {
                        // ComputeMethod now holds only the factor part instead of the full
                        // comma-separated string.
                        payItemData.ComputeMethodData.ComputeMethod = spOverrideQuantityFactor;
                        // Example: QuantityValue "12" and QuantityFactor "1.5" give a
                        // ComputedQuantity of 18.
                        payItemData.ComputedQuantity = Convert.ToDouble(payItemData.ComputeMethodData.QuantityValue) * Convert.ToDouble(payItemData.ComputeMethodData.QuantityFactor);
                    }
                    else
                    {
                        // Token order matters because Replace is plain substring replacement.
                        // SLOPED_AREA is replaced before SLOPE, or it would become the slope value
                        // followed by "D_AREA". ELEMENT_AREA and PLANAR_AREA both receive
                        // AreaPlanar. SQRT is rewritten to Sqrt, the spelling of NCalc's built-in
                        // function. Example: ELEMENT_LENGTH*QF with Length 120.5 and QF "1.1"
                        // evaluates "120.5*1.1" to 132.55.
                        payItemData.ComputeMethodData.ComputeMethod = computeMethod;
                        // Replace the parameters with the element and pay item values
                        double computedQuantity = Convert.ToDouble(new Expression(computeMethod.Replace("ELEMENT_AREA", elementQuantityData.AreaPlanar.ToString())
                            .Replace("ELEMENT_COUNT", elementQuantityData.Count.ToString())
                            .Replace("ELEMENT_LENGTH", elementQuantityData.Length.ToString())
                            .Replace("ADDQTY", payItemData.ComputeMethodData.AddQty)
                            .Replace("DAYS", payItemData.ComputeMethodData.Days)
                            .Replace("ITEMTYPE_WIDTH", elementQuantityData.Width)
                            .Replace("LAYERS", payItemData.ComputeMethodData.Layers)
                            .Replace("PLANAR_AREA", elementQuantityData.AreaPlanar.ToString())
                            .Replace("POUNDS", payItemData.ComputeMethodData.Pounds)
                            .Replace("RATE", payItemData.ComputeMethodData.Rate)
                            .Replace("SKIP", payItemData.ComputeMethodData.Skip)
                            .Replace("SLOPED_AREA", elementQuantityData.AreaSlope.ToString())
                            .Replace("SLOPE", payItemData.ComputeMethodData.Slope)
                            .Replace("STRIPE", payItemData.ComputeMethodData.Stripe)
                            .Replace("THICKNESS", payItemData.ComputeMethodData.Thickness)
                            .Replace("VOLUME", elementQuantityData.Volume.ToString())
                            .Replace("WEIGHT", payItemData.ComputeMethodData.Weight)
                            .Replace("QF", payItemData.ComputeMethodData.QuantityFactor)
                            .Replace("SQRT", "Sqrt")).Evaluate());

                        payItemData.ComputedQuantity = computedQuantity;
                    }
                }
            }
        }

        /// <summary>
        /// Loads geometric data for each record in list order. Both caches are created once per
        /// call and passed to every LoadSingleElementGeometricData call, so whatever it stores in
        /// them is seen by later elements of the same list, but not by other calls.
        /// </summary>
        internal static void LoadElementGeometricData(List<ElementQuantityData> elementQuantityDataList)
        {
            Dictionary<string, Alignment> applicableAlignmentCache = new Dictionary<string, Alignment>();
            List<string> searchedAlignmentNamesCache = new List<string>();

            foreach (ElementQuantityData elementQuantityData in elementQuantityDataList)
            {
                LoadSingleElementGeometricData(elementQuantityData, applicableAlignmentCache, searchedAlignmentNamesCache);
            }
        }

        /// <summary>
        /// Measures an associative region through its boundary curve vector, with the same rules as
        /// any other curve.
        /// </summary>
        private static void LoadRegionData(Alignment alignment,
            ElementQuantityData elementQuantityData,
            AssocRegionCellHeaderElement assocRegionCellHeaderElement,
            double unitsPerMeter)
        {
            CurveVector curveVector = assocRegionCellHeaderElement.GetCurveVector();
            LoadCurveVectorData(alignment, elementQuantityData, curveVector, unitsPerMeter);
        }

        /// <summary>
        /// Sets the 3D flag, length and planar area of a curve vector. It then sets begin and end
        /// stations when an alignment is given, or zero-station defaults otherwise. Length and area
        /// are scaled by the active model's UorPerMaster, while station work uses the unitsPerMeter
        /// argument.
        /// </summary>
        private static void LoadCurveVectorData(Alignment alignment,
            ElementQuantityData elementQuantityData,
            CurveVector curveVector,
            double unitsPerMeter)
        {
            // Taken from the active model, not from the element's own model. Length is divided by
            // it once and area by its square.
            double uorPerMeter = Bentley.MstnPlatformNET.Session.Instance.GetActiveDgnModel().GetModelInfo().UorPerMaster;

            // Get the length of the curve
            double length = curveVector.SumOfLengths() / uorPerMeter;

            // The curve counts as 3D as soon as its range has any height. A flat curve at any
            // elevation stays 2D, which makes ComputePayItemQuantities use ComputeMethod rather
            // than ComputeMethod3D.
            DRange3d range;
            curveVector.GetRange(out range);

            // Is 3D
            if (range.High.Z == range.Low.Z)
            {
                elementQuantityData.Is3DElement = false;
            }
            else
            {
                elementQuantityData.Is3DElement = true;
            }

            elementQuantityData.Length = length;

            // Only closed paths get an area. Open curves have all three areas set to zero.
            if (curveVector.IsClosedPath)
            {
                double planarArea = 0;
                DPoint3d regionValueCentroid;
                DVector3d regionValueNormal;
                curveVector.CentroidNormalArea(out regionValueCentroid, out regionValueNormal, out planarArea);
                // Example: with 10000 units per master unit, 2.5e9 square units divided by 1e8
                // gives 25.
                elementQuantityData.AreaPlanar = planarArea / (uorPerMeter * uorPerMeter);
                // A curve vector never carries a sloped or mesh area here, and Volume is not
                // assigned by this method.
                elementQuantityData.AreaSlope = 0;
                elementQuantityData.AreaMesh = 0;
            }
            else
            {
                elementQuantityData.AreaPlanar = 0;
                elementQuantityData.AreaSlope = 0;
                elementQuantityData.AreaMesh = 0;
            }

            if (alignment != null)
            {
                CalculateStartEndStationOfCurveVector(alignment, curveVector, elementQuantityData, unitsPerMeter);
            }
            else
            {
                // Without an alignment, stations default to "00+00.00", offsets to 0 and
                // coordinates to empty strings. SortStation parses that default to 0.
                elementQuantityData.BeginStation = "00+00.00";
                elementQuantityData.BeginOffset = 0;
                elementQuantityData.EastingBeginStation = string.Empty;
                elementQuantityData.NorthingBeginStation = string.Empty;
                elementQuantityData.EndStation = "00+00.00";
                elementQuantityData.EndOffset = 0;
                elementQuantityData.EastingEndStation = string.Empty;
                elementQuantityData.NorthingEndStation = string.Empty;
                elementQuantityData.SortStation = ConvertStationStringToDouble(elementQuantityData.BeginStation);
            }
        }

        /// <summary>
        /// Samples each primitive about once per foot, plus its endpoint, and projects every sample
        /// onto the alignment. Begin values come from the sample with the lowest station and end
        /// values from the one with the highest, so they follow station order rather than the
        /// curve's direction.
        /// </summary>
        private static void CalculateStartEndStationOfCurveVector(Alignment alignment, CurveVector curveVector, ElementQuantityData elementQuantityData, double unitsPerMeter)
        {
            if (alignment != null)
            {
                // Get the first point
                DPoint3d firstPoint;
                // The start point seeds both the low and high running values, so a curve whose
                // samples never go below or above it reports its start for that side.
                curveVector.GetStartPoint(out firstPoint);

                // Only X and Y are divided by unitsPerMeter; Z is left unchanged.
                firstPoint.X /= unitsPerMeter;
                firstPoint.Y /= unitsPerMeter;

                // Project the point
                LinearPoint closestPoint = alignment.LinearGeometry.ProjectPointOnPerpendicular(firstPoint);

                double low = closestPoint.DistanceAlong;
                double offsetLow = closestPoint.Offset * FEET_PER_METER;
                // The values assigned just above are replaced by GetStationOffsetValue's out
                // results, which are in feet.
                GetStationOffsetValue(alignment, closestPoint, out low, out offsetLow);

                LinearPoint minLinearPoint = closestPoint;

                double high = closestPoint.DistanceAlong;
                double offsetHigh = closestPoint.Offset * FEET_PER_METER;
                GetStationOffsetValue(alignment, closestPoint, out high, out offsetHigh);

                LinearPoint maxLinearPoint = closestPoint;

                // Plan coordinates are the scaled X and Y multiplied by FEET_PER_METER.
                double eastingLow = firstPoint.X * FEET_PER_METER;
                double eastingHigh = firstPoint.X * FEET_PER_METER;

                double northingLow = firstPoint.Y * FEET_PER_METER;
                double northingHigh = firstPoint.Y * FEET_PER_METER;

                // An empty curve vector writes no station, offset or coordinate fields at all,
                // leaving whatever the record already held.
                if (curveVector.Count != 0)
                {
                    // loop through all the primitives in the curve vector
                    for (int i = 0; i < curveVector.Count; i++)
                    {
                        // Get the primitive object
                        CurvePrimitive curvePrimitive = curveVector.GetPrimitive(i);

                        // Get the primitive length
                        double primitiveLength = 0;
                        curvePrimitive.Length(out primitiveLength);
                        // The length is scaled the same way as the coordinates and then converted
                        // to feet, so the sampling step below is in feet.
                        primitiveLength = primitiveLength / unitsPerMeter * FEET_PER_METER;

                        // Fraction step that advances about one foot along the primitive; for 10.5
                        // ft it is about 0.0952.
                        double fractionMeasure = 1 / primitiveLength;

                        // Calcule the number of data samples
                        int iterations = (int)(primitiveLength / SAMPLE_LENGTH);

                        // Calculate each data sample
                        DPoint3d samplePoint;
                        // k runs from 0 to iterations inclusive, so a 10.5 ft primitive is sampled
                        // at fractions 0, 0.0952, ... 0.952. The stretch up to fraction 1 is
                        // covered by the endpoint check after the loop.
                        for (int k = 0; k <= iterations; k++)
                        {
                            curvePrimitive.FractionToPoint(fractionMeasure * k, out samplePoint);

                            samplePoint.X /= unitsPerMeter;
                            samplePoint.Y /= unitsPerMeter;

                            // Each sample is compared by station only. Its offset and coordinates
                            // go along with whichever sample wins.
                            closestPoint = alignment.LinearGeometry.ProjectPointOnPerpendicular(samplePoint);

                            double projectedSampleLow;
                            double projectedSampleOffsetLow;
                            GetStationOffsetValue(alignment, closestPoint, out projectedSampleLow, out projectedSampleOffsetLow);

                            // Consider the low event
                            if (projectedSampleLow < low)
                            {
                                // Only a strictly lower station replaces the begin values, so
                                // among equal stations the earliest sample is kept.
                                low = projectedSampleLow;
                                offsetLow = projectedSampleOffsetLow;
                                eastingLow = samplePoint.X * FEET_PER_METER;
                                northingLow = samplePoint.Y * FEET_PER_METER;
                                minLinearPoint = closestPoint;
                            }

                            // Consider the high event
                            if (projectedSampleLow > high)
                            {
                                // The high check runs independently of the low check and uses the
                                // same earliest-wins rule for equal stations.
                                high = projectedSampleLow;
                                offsetHigh = projectedSampleOffsetLow;
                                eastingHigh = samplePoint.X * FEET_PER_METER;
                                northingHigh = samplePoint.Y * FEET_PER_METER;
                                maxLinearPoint = closestPoint;
                            }
                        }

                        // Fraction 1 is sampled explicitly so the primitive's true end counts even
                        // when its length is not a whole number of feet.
                        curvePrimitive.FractionToPoint(1, out samplePoint);
                        samplePoint.X /= unitsPerMeter;
                        samplePoint.Y /= unitsPerMeter;
                        closestPoint = alignment.LinearGeometry.ProjectPointOnPerpendicular(samplePoint);
                        double projectedEndSampleLow;
                        double projectedEndOffsetLow;
                        GetStationOffsetValue(alignment, closestPoint, out projectedEndSampleLow, out projectedEndOffsetLow);

                        // Consider the low event
                        if (projectedEndSampleLow < low)
                        {
                            // Using else-if here gives the same result as two separate ifs, since
                            // low never exceeds high.
                            low = projectedEndSampleLow;
                            offsetLow = projectedEndOffsetLow;
                            eastingLow = samplePoint.X * FEET_PER_METER;
                            northingLow = samplePoint.Y * FEET_PER_METER;
                            minLinearPoint = closestPoint;
                        }
                        // Consider the high event
                        else if (projectedEndSampleLow > high)
                        {
                            high = projectedEndSampleLow;
                            offsetHigh = projectedEndOffsetLow;
                            eastingHigh = samplePoint.X * FEET_PER_METER;
                            northingHigh = samplePoint.Y * FEET_PER_METER;
                            maxLinearPoint = closestPoint;
                        }

                        // These fields are rewritten after every primitive with the extremes found
                        // so far, so the values left after the last primitive cover the whole
                        // curve. The station text comes from GeometryHelper using the
                        // along-distance plus the extension distance of the winning point.
                        elementQuantityData.BeginStation = GeometryHelper.GetStationFromDistanceAlong(alignment, minLinearPoint.DistanceAlong + minLinearPoint.DistanceOnExtension);
                        elementQuantityData.BeginOffset = offsetLow;
                        elementQuantityData.EastingBeginStation = eastingLow.ToString();
                        elementQuantityData.NorthingBeginStation = northingLow.ToString();

                        elementQuantityData.EndStation = GeometryHelper.GetStationFromDistanceAlong(alignment, maxLinearPoint.DistanceAlong + maxLinearPoint.DistanceOnExtension);
                        elementQuantityData.EndOffset = offsetHigh;
                        elementQuantityData.EastingEndStation = eastingHigh.ToString();
                        elementQuantityData.NorthingEndStation = northingHigh.ToString();

                        // SortStation is the numeric form of the begin station; for example,
                        // "12+34.56" gives 1234.56.
                        elementQuantityData.SortStation = ConvertStationStringToDouble(elementQuantityData.BeginStation);
                    }
                }
            }
            else
            {
                // Same defaults as the no-alignment branch of LoadCurveVectorData, with
                // SortStation set to 0 directly.
                elementQuantityData.BeginStation = "00+00.00";
                elementQuantityData.BeginOffset = 0;
                elementQuantityData.EastingBeginStation = string.Empty;
                elementQuantityData.NorthingBeginStation = string.Empty;
                elementQuantityData.EndStation = "00+00.00";
                elementQuantityData.EndOffset = 0;
                elementQuantityData.EastingEndStation = string.Empty;
                elementQuantityData.NorthingEndStation = string.Empty;
                elementQuantityData.SortStation = 0;
            }
        }

        /// <summary>
        /// Locates a cell by its snap origin alone. With an alignment, the begin and end station,
        /// offset and coordinates are identical, and the cell is marked 2D so
        /// ComputePayItemQuantities uses ComputeMethod for it. Length and areas are not set here.
        /// </summary>
        private static void LoadCellData(Alignment alignment,
            ElementQuantityData elementQuantityData,
            CellHeaderElement cellHeaderElement,
            double unitsPerMeter)
        {
            if (alignment != null)
            {
                DPoint3d snapPoint = new DPoint3d(0, 0, 0);
                cellHeaderElement.GetSnapOrigin(out snapPoint);
                // Don't say its 3d
                elementQuantityData.Is3DElement = false;
                // Z is zeroed so only the plan position is projected.
                snapPoint.X /= unitsPerMeter;
                snapPoint.Y /= unitsPerMeter;
                snapPoint.Z = 0;
                LinearPoint closestPoint = alignment.LinearGeometry.ProjectPointOnPerpendicular(snapPoint);
                // With a single point, the begin and end coordinates are the same values.
                elementQuantityData.EastingBeginStation = (snapPoint.X * FEET_PER_METER).ToString();
                elementQuantityData.NorthingBeginStation = (snapPoint.Y * FEET_PER_METER).ToString();
                elementQuantityData.EastingEndStation = (snapPoint.X * FEET_PER_METER).ToString();
                elementQuantityData.NorthingEndStation = (snapPoint.Y * FEET_PER_METER).ToString();

                double projectedSampleLow = closestPoint.DistanceAlong;
                double projectedSampleOffset = closestPoint.Offset * FEET_PER_METER;
                // Only the offset from this call is used; the station string below comes from
                // GeometryHelper.
                GetStationOffsetValue(alignment, closestPoint, out projectedSampleLow, out projectedSampleOffset);

                elementQuantityData.BeginStation = GeometryHelper.GetStationFromDistanceAlong(alignment, closestPoint.DistanceAlong + closestPoint.DistanceOnExtension);
                elementQuantityData.BeginOffset = projectedSampleOffset;
                elementQuantityData.EndStation = elementQuantityData.BeginStation;
                elementQuantityData.EndOffset = projectedSampleOffset;

                elementQuantityData.SortStation = ConvertStationStringToDouble(elementQuantityData.BeginStation);
            }
            else
            {
                // Without an alignment, only stations, offsets and SortStation are reset;
                // coordinates and Is3DElement keep their earlier values.
                elementQuantityData.BeginStation = "00+00.00";
                elementQuantityData.BeginOffset = 0;
                elementQuantityData.EndStation = "00+00.00";
                elementQuantityData.EndOffset = 0;
                elementQuantityData.SortStation = 0;
            }
        }

        /// <summary>
        /// Marks the record as 3D, so ComputePayItemQuantities uses ComputeMethod3D for it. It also
        /// reads the solid's Volume and SurfaceArea values from every EC class found on the
        /// element.
        /// </summary>
        private static void LoadSolidData(Alignment alignment,
            ElementQuantityData elementQuantityData,
            SolidElement solidElement,
            double unitsPerMeter)
        {
            solidElement.AsSolidPrimitiveQuery();

            // Is 3D
            elementQuantityData.Is3DElement = true;

            DRange3d range;
            solidElement.CalcElementRange(out range);

            // Get the solid primitive
            solidElement.GetSolidPrimitive();

            // Get additional information from the EC properties
            foreach (IDgnECInstance instance in DgnECManager.Manager.GetElementProperties(solidElement, ECQueryProcessFlags.SearchAllClasses))
            {
                // Get the volume EC property value
                IECPropertyValue propValue = instance.GetPropertyValue("Volume");
                // The null check passes over instances whose class has no Volume property.
                if (propValue != null)
                {
                    Double doubleValue;
                    // TryGetDoubleValue passes over values that cannot be read as a double instead
                    // of throwing.
                    if (propValue.TryGetDoubleValue(out doubleValue))
                    {
                        // Get the computed volume
                        string volumeString = new VolumeFormatter(Bentley.MstnPlatformNET.Session.Instance.GetActiveDgnModel()).ToString(doubleValue);
                    }
                }

                // Get the surface area EC property value
                propValue = instance.GetPropertyValue("SurfaceArea");
                if (propValue != null)
                {
                    Double doubleValue;
                    if (propValue.TryGetDoubleValue(out doubleValue))
                    {
                        // Get the surface area string
                        string surfaceAreaString = new AreaFormatter(Bentley.MstnPlatformNET.Session.Instance.GetActiveDgnModel()).ToString(doubleValue);
                        GeometryHelper.FormatArea(doubleValue);
                    }
                }

                DPoint3d snapPoint;
                solidElement.GetSnapOrigin(out snapPoint);
            }
        }

        /// <summary>
        /// Measures a mesh: volume and sloped, planar and mesh areas come from MeshElement. With an
        /// alignment, begin and end stations come from the lowest and highest projections of its
        /// vertices. Unlike the curve path, only vertices are sampled, not points along edges.
        /// </summary>
        private static void LoadMeshData(Alignment alignment,
            ElementQuantityData elementQuantityData,
            MeshHeaderElement meshHeaderElement,
            double unitsPerMeter)
        {
            var meshData = meshHeaderElement.GetMeshData();
            // Is 3D
            elementQuantityData.Is3DElement = true;

            var points = meshData.Point;

            MeshElement meshElement = new MeshElement(meshData);
            double volume = meshElement.PolyfaceVolume;
            // A zero polyface volume falls back to VolumeNoToleranceCheck.
            if (volume == 0)
                volume = meshElement.VolumeNoToleranceCheck;
            double slopedArea = meshElement.SlopedArea;
            double planarArea = meshElement.PlanarArea;
            double polyfaceArea = meshElement.PolyfaceArea;
            double volumeNoTolerance = meshElement.VolumeNoToleranceCheck;

            double low, offsetLow = 0.0;
            double eastingLow = 0.0;
            double northingLow = 0.0;
            LinearPoint minLinearPoint;

            double high, offsetHigh = 0.0;
            double eastingHigh = 0.0;
            double northingHigh = 0.0;
            LinearPoint maxLinearPoint;

            // Without an alignment, station strings are empty rather than "00+00.00" and
            // SortStation is not assigned, but all areas and the volume are still stored.
            if (alignment == null)
            {
                elementQuantityData.EastingBeginStation = string.Empty;
                elementQuantityData.EastingEndStation = string.Empty;
                elementQuantityData.NorthingBeginStation = string.Empty;
                elementQuantityData.NorthingEndStation = string.Empty;
                elementQuantityData.BeginStation = string.Empty;
                elementQuantityData.BeginOffset = 0;
                elementQuantityData.EndStation = string.Empty;
                elementQuantityData.EndOffset = 0;
                // Each quantity passes through GeometryHelper's formatted string and is parsed
                // back, so it keeps only what that string holds.
                elementQuantityData.AreaSlope = Convert.ToDouble(GeometryHelper.FormatArea(slopedArea));
                elementQuantityData.AreaPlanar = Convert.ToDouble(GeometryHelper.FormatArea(planarArea));
                elementQuantityData.Volume = Convert.ToDouble(GeometryHelper.FormatVolume(volume));
                elementQuantityData.AreaMesh = Convert.ToDouble(GeometryHelper.FormatArea(polyfaceArea));
                return;
            }
            // With an alignment but no point array, no field is written for the mesh, including
            // areas and volume.
            if (points != null)
            {
                // Use the first point as the current low and high values
                DPoint3d firstPoint = points.First();
                firstPoint.X /= unitsPerMeter;
                firstPoint.Y /= unitsPerMeter;
                // X and Y are divided by unitsPerMeter and Z is zeroed, so vertices are compared
                // in plan.
                firstPoint.Z = 0;

                // Project the point
                LinearPoint closestPoint = alignment.LinearGeometry.ProjectPointOnPerpendicular(firstPoint);
                low = closestPoint.DistanceAlong;
                offsetLow = closestPoint.Offset * FEET_PER_METER;
                GetStationOffsetValue(alignment, closestPoint, out low, out offsetLow);
                minLinearPoint = closestPoint;

                high = closestPoint.DistanceAlong;
                offsetHigh = closestPoint.Offset * FEET_PER_METER;
                GetStationOffsetValue(alignment, closestPoint, out high, out offsetHigh);
                maxLinearPoint = closestPoint;

                eastingLow = firstPoint.X * FEET_PER_METER;
                eastingHigh = firstPoint.X * FEET_PER_METER;

                northingLow = firstPoint.Y * FEET_PER_METER;
                northingHigh = firstPoint.Y * FEET_PER_METER;

                // The first vertex is visited again. An equal station neither lowers low nor
                // raises high, so this changes nothing.
                foreach (DPoint3d dPoint3d in points)
                {
                    firstPoint = dPoint3d;
                    firstPoint.X /= unitsPerMeter;
                    firstPoint.Y /= unitsPerMeter;
                    firstPoint.Z = 0;

                    // Project the point
                    closestPoint = alignment.LinearGeometry.ProjectPointOnPerpendicular(firstPoint);

                    double projectedSampleLow;
                    double projectedSampleOffsetLow;
                    GetStationOffsetValue(alignment, closestPoint, out projectedSampleLow, out projectedSampleOffsetLow);

                    // Consider the low event
                    if (projectedSampleLow < low)
                    {
                        // Same strict comparisons as the curve sampler: among vertices with equal
                        // stations, the first one seen wins.
                        low = projectedSampleLow;
                        offsetLow = projectedSampleOffsetLow;
                        eastingLow = firstPoint.X * FEET_PER_METER;
                        northingLow = firstPoint.Y * FEET_PER_METER;
                        minLinearPoint = closestPoint;
                    }

                    // Consider the high event
                    if (projectedSampleLow > high)
                    {
                        high = projectedSampleLow;
                        offsetHigh = projectedSampleOffsetLow;
                        eastingHigh = firstPoint.X * FEET_PER_METER;
                        northingHigh = firstPoint.Y * FEET_PER_METER;
                        maxLinearPoint = closestPoint;
                    }
                }

                // Coordinates are in feet. Begin pairs with the lowest station and end with the
                // highest.
                elementQuantityData.EastingBeginStation = eastingLow.ToString();
                elementQuantityData.EastingEndStation = eastingHigh.ToString();
                elementQuantityData.NorthingBeginStation = northingLow.ToString();
                elementQuantityData.NorthingEndStation = northingHigh.ToString();

                // Set the values
                GetStationOffsetValue(alignment, minLinearPoint, out low, out offsetLow);
                // Offsets are taken again from the winning points before the station strings are
                // built from their along and extension distances.
                elementQuantityData.BeginStation = GeometryHelper.GetStationFromDistanceAlong(alignment, minLinearPoint.DistanceAlong + minLinearPoint.DistanceOnExtension);
                elementQuantityData.BeginOffset = offsetLow;

                GetStationOffsetValue(alignment, maxLinearPoint, out high, out offsetHigh);
                elementQuantityData.EndStation = GeometryHelper.GetStationFromDistanceAlong(alignment, maxLinearPoint.DistanceAlong + maxLinearPoint.DistanceOnExtension);
                elementQuantityData.EndOffset = offsetHigh;

                // SortStation parses the begin station string, so it sorts by the lowest station
                // reached.
                elementQuantityData.SortStation = ConvertStationStringToDouble(elementQuantityData.BeginStation);

                elementQuantityData.AreaSlope = Convert.ToDouble(GeometryHelper.FormatArea(slopedArea));
                elementQuantityData.AreaPlanar = Convert.ToDouble(GeometryHelper.FormatArea(planarArea));
                elementQuantityData.Volume = Convert.ToDouble(GeometryHelper.FormatVolume(volume));
                elementQuantityData.AreaMesh = Convert.ToDouble(GeometryHelper.FormatArea(polyfaceArea));
            }
        }

        /// <summary>
        /// This method determines the station and offset for the pay item.
        /// </summary>
        private static void GetStationOffsetValue(Alignment alignment, LinearPoint linearPoint, out double station, out double offset)
        {
            // Converts a projected point to a station in feet, starting from (DistanceAlong +
            // DistanceOnExtension) * FEET_PER_METER, and to an offset in feet. Example: 100 m
            // along with no extension and a 2 m offset give 328.0833 and 6.5617.
            if (alignment != null)
            {
                GeometryHelper.GetStation(alignment, linearPoint);
                double stationOffsetDoubleValue = (linearPoint.DistanceAlong + linearPoint.DistanceOnExtension) * FEET_PER_METER;

                if (linearPoint.IsOnExtension == true)
                {
                    stationOffsetDoubleValue += linearPoint.DistanceOnExtension * FEET_PER_METER;
                }

                // A non-zero OffsetOnExtension takes precedence; otherwise the ordinary Offset is
                // used.
                if (linearPoint.OffsetOnExtension != 0)
                {
                    offset = linearPoint.OffsetOnExtension * FEET_PER_METER;
                }
                else
                {
                    offset = linearPoint.Offset * FEET_PER_METER;
                }

                station = stationOffsetDoubleValue;
            }
            else
            {
                // A null alignment gives a station of 0 and an offset of 0.
                station = 0;
                offset = 0;
            }
        }

        /// <summary>
        /// Searches every EC instance on the element and returns the first property whose access
        /// string matches. A match that cannot be read as a double, or no match at all, gives NaN.
        /// An unreadable first match ends the search, even if a later instance holds a readable
        /// property of the same name.
        /// </summary>
        private static double GetECDoubleValue(Element element, string valueName)
        {
            foreach (IDgnECInstance ecInstance in DgnECManager.Manager.GetElementProperties(element, ECQueryProcessFlags.SearchAllClasses))
            {
                foreach (IECPropertyValue propertyValue in ecInstance)
                {
                    if (propertyValue.AccessString == valueName)
                    {
                        try
                        {
                            return propertyValue.DoubleValue;
                        }
                        catch (Exception)
                        {
                            return double.NaN;
                        }
                    }
                }
            }

            return double.NaN;
        }

        /// <summary>
        /// String form of the same search: the first matching access string across all EC instances
        /// on the element, or an empty string when it is missing or unreadable. Used for
        /// element-wide values such as Alignment, FPID and FeatureName.
        /// </summary>
        private static string GetECStringValue(Element element, string valueName)
        {
            // Loop through the item type element EC instances
            foreach (IDgnECInstance ecInstance in DgnECManager.Manager.GetElementProperties(element, ECQueryProcessFlags.SearchAllClasses))
            {
                foreach (IECPropertyValue propertyValue in ecInstance)
                {
                    if (propertyValue.AccessString == valueName)
                    {
                        try
                        {
                            return propertyValue.StringValue;
                        }
                        catch (Exception)
                        {
                            return string.Empty;
                        }
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Same lookup limited to one EC instance, so values come only from that item type. It
        /// returns an empty string when the property is missing or unreadable.
        /// </summary>
        private static string GetECStringValue(IDgnECInstance ecInstance, string valueName)
        {
            foreach (IECPropertyValue propertyValue in ecInstance)
            {
                if (propertyValue.AccessString == valueName)
                {
                    try
                    {
                        return propertyValue.StringValue;
                    }
                    catch (Exception)
                    {
                        return string.Empty;
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the first alignment whose name matches, ignoring letter case, across all
        /// geometric models reached through a ConsensusConnection on the active model. It returns
        /// null when none matches.
        /// </summary>
        public static Alignment GetAlignmentByName(string alignmentName)
        {
            // Create the dicationary of applicable alignments, based off of the file name
            Dictionary<string, Alignment> applicableAlignmentDictionary = new Dictionary<string, Alignment>();

            // Get a reference to all alignments in the file
            ConsensusConnection consensusConnection = new ConsensusConnection(Bentley.MstnPlatformNET.Session.Instance.GetActiveDgnModel());
            // The model list is built once, before the name search starts.
            List<GeometricModel> geometricModelList = consensusConnection.GetAllGeometricModels().ToList();

            // Loop through all alignments in the file, check for a name match (case insensitive)
            foreach (GeometricModel geometricModel in geometricModelList)
            {
                foreach (Alignment alignment in geometricModel.Alignments)
                {
                    if (alignmentName.ToLower() == alignment.Name.ToLower())
                    {
                        return alignment;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Turns station text into a number by removing '+' signs and spaces, cutting (not
        /// rounding) to two decimals, and parsing. Example: "12+34.567" becomes "1234.567"; the
        /// part from the point, ".567", has 4 characters, so it is cut to "1234.56" and returns
        /// 1234.56.
        /// </summary>
        public static double ConvertStationStringToDouble(string station)
        {
            string tempStation = station.Replace("+", "").Replace(" ", "");
            int decimalPosition = tempStation.IndexOf(".");
            // Count() > 3 means more than two digits follow the point, since the point itself is
            // counted. Text without a point is parsed whole.
            if (decimalPosition >= 0 && tempStation.Substring(decimalPosition).Count() > 3)
            {
                tempStation = tempStation.Remove(tempStation.IndexOf(".") + 3);
            }
            double stationvalue;
            // The TryParse result is ignored; on failure stationvalue is 0, so unparsable text
            // sorts as station 0.
            double.TryParse(tempStation, out stationvalue);

            return stationvalue;
        }
        #endregion Internal methods
    }   
}
