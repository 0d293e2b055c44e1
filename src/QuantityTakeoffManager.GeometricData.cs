/*
 * Measures one element for the takeoff: it resolves the element's alignment through two caches
 * that the caller keeps across elements, then hands it to one loader by element kind, along with
 * the active model's units per meter. The dictionary holds only alignments that were found, and
 * the name list records every name already looked up.
 */
using Bentley.CifNET.GeometryModel.SDK;
using Bentley.DgnPlatformNET;
using Bentley.DgnPlatformNET.Elements;
using Bentley.GeometryNET;
using System.Collections.Generic;

namespace MSCETakeoffManager
{
    internal partial class QuantityTakeoffManager
    {
        /// <summary>
        /// Finds the element's alignment, looking each name up once, and hands the element to the
        /// loader for its kind. An element whose alignment is not found is loaded without one.
        /// </summary>
        private static void LoadSingleElementGeometricData(ElementQuantityData elementQuantityData,
            Dictionary<string, Alignment> applicableAlignmentCache,
            List<string> searchedAlignmentNamesCache)
        {
            Alignment alignment;
            // On a miss, TryGetValue sets alignment to null. For example, if "SR1" is not found
            // for one element, "SR1" goes into the list and not the dictionary, so the next "SR1"
            // element skips the lookup and keeps null.
            if (!applicableAlignmentCache.TryGetValue(elementQuantityData.AlignmentName, out alignment)
                && !searchedAlignmentNamesCache.Contains(elementQuantityData.AlignmentName))
            {
                searchedAlignmentNamesCache.Add(elementQuantityData.AlignmentName);
                alignment = GetAlignmentByName(elementQuantityData.AlignmentName);
                if (alignment != null)
                {
                    applicableAlignmentCache.Add(elementQuantityData.AlignmentName, alignment);
                }
            }

            // This is read again for each element and passed to every loader to convert the
            // platform's units.
            double unitsPerMeter = Bentley.MstnPlatformNET.Session.Instance.GetActiveDgnModel().GetModelInfo().UorPerMeter;
            Element element = elementQuantityData.Element;

            // A region is a cell too, so it is checked first.
            if (element is AssocRegionCellHeaderElement regionElement)
            {
                LoadRegionData(alignment, elementQuantityData, regionElement, unitsPerMeter);
            }
            else if (element is CellHeaderElement cellElement)
            {
                LoadCellData(alignment, elementQuantityData, cellElement, unitsPerMeter);
            }
            else if (element is SolidElement solidElement)
            {
                LoadSolidData(alignment, elementQuantityData, solidElement, unitsPerMeter);
            }
            else if (element is MeshHeaderElement meshElement)
            {
                LoadMeshData(alignment, elementQuantityData, meshElement, unitsPerMeter);
            }
            else
            {
                // When an element of no listed kind gives no curve vector, no loader runs, and its
                // geometry stays at zero.
                CurveVector curveVector = CurvePathQuery.ElementToCurveVector(element);
                if (curveVector != null)
                {
                    LoadCurveVectorData(alignment, elementQuantityData, curveVector, unitsPerMeter);
                }
            }
        }
    }
}
