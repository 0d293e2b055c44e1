// Host stand-in: the CAD host's design files and models (Bentley.DgnPlatformNET), only the members
// the add-in calls, and a reader of the stand-in's own plain design format (README, "Design files").
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Bentley.CifNET.GeometryModel.SDK;
using Bentley.DgnPlatformNET.DgnEC;
using Bentley.DgnPlatformNET.Elements;
using Bentley.ECObjects.Schema;
using Bentley.GeometryNET;

namespace Bentley.DgnPlatformNET
{
    public class ModelInfo
    {
        /// <summary>
        /// When the design file has no units line, this stub leaves both values at 1, so UOR
        /// figures pass through unchanged as master units and as meters; the host reads them from
        /// the design's own unit settings.
        /// </summary>
        public double UorPerMaster { get; internal set; } = 1;

        public double UorPerMeter { get; internal set; } = 1;
    }

    public class DgnModel
    {
        private readonly ModelInfo modelInfo = new ModelInfo();

        internal readonly List<Element> Elements = new List<Element>();
        internal readonly List<Alignment> Alignments = new List<Alignment>();
        internal readonly List<ItemTypeLibrary> Libraries = new List<ItemTypeLibrary>();
        internal readonly List<DgnModel> References = new List<DgnModel>();

        public ModelInfo GetModelInfo() => modelInfo;

        /// <summary>
        /// Reads a design file, and the files it attaches as references.
        /// </summary>
        internal static DgnModel Read(string fileName)
        {
            var model = new DgnModel();
            Element element = null;
            foreach (var line in File.ReadAllLines(fileName))
            {
                if (string.IsNullOrWhiteSpace(line) || line.TrimStart().StartsWith("#"))
                    continue;

                var fields = line.Split('|').Select(f => f.Trim()).ToArray();
                switch (fields[0])
                {
                    case "units":
                        model.modelInfo.UorPerMaster = Number(fields[1]);
                        model.modelInfo.UorPerMeter = Number(fields[2]);
                        break;
                    case "itemtype":
                        var library = model.Libraries.FirstOrDefault(l => l.Name == fields[1]);
                        if (library == null)
                            model.Libraries.Add(library = new ItemTypeLibrary(fields[1]));
                        var itemType = new ItemType(fields[2]);
                        itemType.PropertyList.AddRange(fields.Skip(3).Select(name => new ItemTypeProperty(name)));
                        library.ItemTypes.Add(itemType);
                        break;
                    case "alignment":
                        model.Alignments.Add(new Alignment(fields[1], fields.Skip(2).Select(Point)));
                        break;
                    case "element":
                        element = NewElement(fields[2], long.Parse(fields[1], CultureInfo.InvariantCulture));
                        element.Points.AddRange(fields.Skip(3).Select(Point));
                        model.Elements.Add(element);
                        break;
                    case "face":
                        element.Faces.AddRange(fields.Skip(1).Select(f => f.Split(',').Select(int.Parse).ToArray()));
                        break;
                    case "item":
                        var itemLibrary = model.Libraries.First(l => l.Name == fields[1]);
                        var values = fields.Skip(3).Select(f => f.Split(new[] { '=' }, 2)).ToDictionary(f => f[0].Trim(), f => f[1].Trim());
                        element.Instances.Add(new ItemTypeInstance(element, itemLibrary, itemLibrary.ItemTypes.First(t => t.Name == fields[2]), values));
                        break;
                    case "reference":
                        model.References.Add(Read(Path.Combine(Path.GetDirectoryName(fileName), fields[1])));
                        break;
                    default:
                        throw new FormatException("Unknown design line: " + line);
                }
            }
            return model;
        }

        private static Element NewElement(string kind, long elementId)
        {
            switch (kind)
            {
                case "linestring": return new LineStringElement(elementId);
                case "shape": return new ShapeElement(elementId);
                case "cell": return new CellHeaderElement(elementId);
                case "region": return new AssocRegionCellHeaderElement(elementId);
                case "mesh": return new MeshHeaderElement(elementId);
                case "solid": return new SolidElement(elementId);
                default: throw new FormatException("Unknown element kind: " + kind);
            }
        }

        private static double Number(string text) => double.Parse(text, CultureInfo.InvariantCulture);

        /// <summary>
        /// "x,y" or "x,y,z".
        /// </summary>
        private static DPoint3d Point(string text)
        {
            var c = text.Split(',').Select(Number).ToArray();
            return new DPoint3d(c[0], c[1], c.Length > 2 ? c[2] : 0);
        }
    }

    public class DgnFile
    {
        private readonly string fileName;

        internal DgnFile(string fileName)
        {
            this.fileName = Path.GetFullPath(fileName);
            Model = DgnModel.Read(this.fileName);
        }

        internal DgnModel Model { get; }

        /// <summary>
        /// The full path in Windows form, as the host gives it.
        /// </summary>
        public string GetFileName() => fileName.Replace('/', '\\');
    }

    /// <summary>
    /// Turns an area in UORs into master units.
    /// </summary>
    public class AreaFormatter
    {
        private readonly double uorPerMaster;

        public AreaFormatter(DgnModel model)
        {
            uorPerMaster = model.GetModelInfo().UorPerMaster;
        }

        /// <summary>
        /// This stub divides by the square of UorPerMaster and rounds to four places in the current
        /// culture, with no unit label. The host's AreaFormatter takes its units, precision and
        /// label from the model's settings instead. Example: 2,500,000 UORs at 1000 per master
        /// gives "2.5".
        /// </summary>
        public string ToString(double area) => Math.Round(area / (uorPerMaster * uorPerMaster), 4).ToString();
    }

    /// <summary>
    /// Turns a volume in UORs into master units.
    /// </summary>
    public class VolumeFormatter
    {
        private readonly double uorPerMaster;

        public VolumeFormatter(DgnModel model)
        {
            uorPerMaster = model.GetModelInfo().UorPerMaster;
        }

        /// <summary>
        /// This stub divides by the cube of UorPerMaster and rounds to four places in the current
        /// culture, with no unit label. The host's formatter follows the model's volume display
        /// settings instead.
        /// </summary>
        public string ToString(double volume) => Math.Round(volume / (uorPerMaster * uorPerMaster * uorPerMaster), 4).ToString();
    }

    public static class NotificationManager
    {
        /// <summary>
        /// The host's prompt line: here, the console.
        /// </summary>
        public static void OutputPrompt(string message)
        {
            Console.WriteLine(message);
        }
    }
}
