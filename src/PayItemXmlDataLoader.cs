/*
 * Fills pay item records from an XML catalog of pay items, and checks whether a pay item number is
 * listed there. LoadPayItemData reads the file once per call and matches each pay item of each
 * element to catalog PayItem entries by their PayItemID/ID text. For each match it copies the
 * type, group, spec book version, description, unit, compute methods and adhoc values onto the
 * record. Records with no match are left unchanged. PayItemExist reads the file again on every
 * call and only tests for a match.
 */
using PELTELIN.CADD.Bentley.Connect;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace MSCETakeoffManager
{
    public class PayItemXmlDataLoader
    {
        /// <summary>
        /// Built once, when the class is first used, from the organization directory setting plus a
        /// fixed relative path; both methods load the file from here.
        /// </summary>
        private static readonly string AecMergeFilePath = PELTELINConnectEnvironment.OrganizationDirectoryReg + @"PELTELIN\Asset Manager\" + @"AECMERGE.xml";

        public static void LoadPayItemData(List<ElementQuantityData> elementQuantityDataList)
        {
            XDocument xDocument = XDocument.Load(AecMergeFilePath);

            foreach (var elementQuantityData in elementQuantityDataList)
            {
                foreach (var payItemData in elementQuantityData.PayItemDataList)
                {
                    // The query is deferred, so Any and the foreach below each run it over the
                    // document; matching is exact, case-sensitive text equality. Every matched
                    // entry must have all the child elements and the units attribute read here, or
                    // reading Value throws a NullReferenceException.
                    var computeMethodDataList = xDocument.Descendants("PayItem").Where(item => item.Element("PayItemID").Element("ID").Value == payItemData.PayItemNumber)
                        .Select(item => new
                        {
                            payItemType = item.Element("PayItemID").Element("Type").Value,
                            groupId = item.Element("GroupId").Value,
                            specBookVersion = item.Element("SpecBookVersion").Value,
                            description = item.Element("PayItemDescription").Value,
                            unitOfMeasure = item.Element("UnitOfMeasure").Attribute("units").Value,
                            computeMethod = item.Element("ComputeMethod").Value,
                            computeMethod3D = item.Element("ComputeMethod3D").Value,
                            computeMethodDescription = item.Element("ComputeMethodDescription").Value,
                            Adhocs = item.Element("Adhocs")
                        });

                    if (computeMethodDataList.Any())
                    {
                        // When several catalog entries share a number, each one overwrites the
                        // fields in turn, so the last match in document order wins.
                        foreach (var item in computeMethodDataList)
                        {
                            payItemData.PayItemType = item.payItemType;
                            payItemData.GroupId = item.groupId;
                            payItemData.SpecBookVersion = item.specBookVersion;
                            payItemData.Description = item.description;

                            // Unit and both compute methods are stored upper-cased, while the
                            // description fields keep their catalog case.
                            payItemData.ComputeMethodData.UnitOfMeasure = item.unitOfMeasure.ToUpper();
                            payItemData.ComputeMethodData.ComputeMethod = item.computeMethod.ToUpper();
                            payItemData.ComputeMethodData.ComputeMethod3D = item.computeMethod3D.ToUpper();
                            payItemData.ComputeMethodData.ComputeMethodDescription = item.computeMethodDescription;

                            // The text before "=" in the upper-cased compute method names the
                            // adhoc that holds the quantity. For example, "AREA=..." makes the
                            // adhoc named AREA the quantity value. A method without "=" names none.
                            string payItemComputeMethod = item.computeMethod.ToUpper();
                            string payItemQuantityValue = payItemComputeMethod.Contains("=") ? payItemComputeMethod.Remove(payItemComputeMethod.IndexOf("=")) : null;

                            // Adhoc names are upper-cased before comparing, so "qf" and "QF" match
                            // alike, while values are copied as written. Names that match none of
                            // the checks are ignored.
                            foreach (var element in item.Adhocs.Elements())
                            {
                                var name = element.Attribute("Name").Value.ToUpper();
                                var value = element.Attribute("Value").Value;

                                // This check comes first, so an adhoc named by the compute method
                                // goes to QuantityValue even when it also has a fixed slot: with
                                // "QF=..." the QF adhoc becomes the quantity, not the factor. When
                                // no "=" was found the target is null and never equals a name.
                                if (name == payItemQuantityValue)
                                {
                                    payItemData.ComputeMethodData.QuantityValue = value;
                                    continue;
                                }

                                if (name == "QF")
                                {
                                    payItemData.ComputeMethodData.QuantityFactor = value;
                                    continue;
                                }

                                if (name == "DAYS")
                                {
                                    payItemData.ComputeMethodData.Days = value;
                                    continue;
                                }

                                if (name == "LAYERS")
                                {
                                    payItemData.ComputeMethodData.Layers = value;
                                    continue;
                                }

                                if (name == "POUNDS")
                                {
                                    payItemData.ComputeMethodData.Pounds = value;
                                    continue;
                                }

                                if (name == "RATE")
                                {
                                    payItemData.ComputeMethodData.Rate = value;
                                    continue;
                                }

                                if (name == "SKIP")
                                {
                                    payItemData.ComputeMethodData.Skip = value;
                                    continue;
                                }

                                if (name == "SLOPE")
                                {
                                    payItemData.ComputeMethodData.Slope = value;
                                    continue;
                                }

                                if (name == "STRIPE")
                                {
                                    payItemData.ComputeMethodData.Stripe = value;
                                    continue;
                                }

                                if (name == "THICKNESS")
                                {
                                    payItemData.ComputeMethodData.Thickness = value;
                                    continue;
                                }

                                if (name == "WEIGHT")
                                {
                                    payItemData.ComputeMethodData.Weight = value;
                                    continue;
                                }
                            }
                        }
                    }
                }
            }
        }

        public static bool PayItemExist(string payItemNumber)
        {
            XDocument xDocument = XDocument.Load(AecMergeFilePath);

            // Opens and parses the file on each call, so checking many numbers repeats the load;
            // the ID match is exact and case-sensitive, like the one in LoadPayItemData.
            var computeMethodDataList = xDocument.Descendants("PayItem").Where(item => item.Element("PayItemID").Element("ID").Value == payItemNumber);

            if (computeMethodDataList.Any())
            {
                return true;
            }

            return false;
        }
    }
}
