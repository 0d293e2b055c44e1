// Library replacement: the organisation's shared CAD library (PELTELIN.CADD.Bentley.Connect), only
// the members the add-in calls, working on the host stand-in's active design.
using System;
using System.Collections.Generic;
using System.Linq;
using Bentley.CifNET.Geometry;
using Bentley.CifNET.GeometryModel.SDK;
using Bentley.CifNET.SDK;
using Bentley.DgnPlatformNET;
using Bentley.DgnPlatformNET.DgnEC;
using Bentley.ECObjects.Schema;
using Bentley.GeometryNET;
using Bentley.MstnPlatformNET;

namespace PELTELIN.CADD.Bentley.Connect
{
    public static class PELTELINConnectEnvironment
    {
        /// <summary>
        /// The organisation folder, from the setting PELTELIN_ORGANIZATION_DIRECTORY.
        /// </summary>
        public static string OrganizationDirectoryReg => Setting("PELTELIN_ORGANIZATION_DIRECTORY");

        /// <summary>
        /// The worksets folder, from the setting PELTELIN_WORKSETS_DIRECTORY.
        /// </summary>
        public static string WorksetsDirectoryReg => Setting("PELTELIN_WORKSETS_DIRECTORY");

        /// <summary>
        /// In Windows form and ending with a backslash, as the registry gives it.
        /// </summary>
        private static string Setting(string name)
        {
            var folder = (Environment.GetEnvironmentVariable(name) ?? string.Empty).Replace('/', '\\');
            return folder.EndsWith(@"\") ? folder : folder + @"\";
        }
    }

    public static class ItemTypes
    {
        private static DgnModel ActiveModel => Session.Instance.GetActiveDgnModel();

        /// <summary>
        /// The names of the item-type libraries of the active design.
        /// </summary>
        public static List<string> GetCustomSchemasNamesForModel()
        {
            return ActiveModel.Libraries.Select(l => l.Name).ToList();
        }

        public static IECSchema GetItemTypeSchema(string schemaName)
        {
            return ActiveModel.Libraries.First(l => l.Name == schemaName);
        }

        /// <summary>
        /// The instances of the library's item types on the active design's elements, then, when
        /// asked, on the elements of its references.
        /// </summary>
        public static List<IDgnECInstance> GetItemTypeInstances(string schemaName, bool includeReferences)
        {
            var models = new List<DgnModel> { ActiveModel };
            for (int i = 0; includeReferences && i < models.Count; i++)
                models.AddRange(models[i].References);

            return models.SelectMany(m => m.Elements)
                .SelectMany(e => DgnECManager.Manager.GetElementProperties(e, ECQueryProcessFlags.SearchAllClasses))
                .Where(instance => ((ItemTypeInstance)instance).Library.Name == schemaName)
                .ToList();
        }
    }

    public static class Alignments
    {
        public static List<Alignment> GetAlignments()
        {
            return new ConsensusConnection(Session.Instance.GetActiveDgnModel()).GetAllGeometricModels()
                .SelectMany(m => m.Alignments).ToList();
        }
    }

    public static class GeometryHelper
    {
        const double FEET_PER_METER = 3.2808333333333337;

        /// <summary>
        /// The station in feet of a distance in meters along the alignment, as "12+34.56".
        /// </summary>
        public static string GetStationFromDistanceAlong(Alignment alignment, double distanceAlong)
        {
            double feet = Math.Round(distanceAlong * FEET_PER_METER, 2);
            double absolute = Math.Abs(feet);
            return (feet < 0 ? "-" : "") + ((int)(absolute / 100)).ToString() + "+" + (absolute % 100).ToString("00.00");
        }

        public static string GetStation(Alignment alignment, LinearPoint linearPoint)
        {
            return GetStationFromDistanceAlong(alignment, linearPoint.DistanceAlong + linearPoint.DistanceOnExtension);
        }

        public static string FormatArea(double area)
        {
            return new AreaFormatter(Session.Instance.GetActiveDgnModel()).ToString(area);
        }

        public static string FormatVolume(double volume)
        {
            return new VolumeFormatter(Session.Instance.GetActiveDgnModel()).ToString(volume);
        }
    }

    /// <summary>
    /// A mesh's volume and areas in UORs.
    /// </summary>
    public class MeshElement
    {
        private readonly PolyfaceHeader polyface;

        public MeshElement(PolyfaceHeader polyface)
        {
            this.polyface = polyface;
        }

        private IEnumerable<DVector3d> FaceNormals => polyface.Faces.Select(f => DVector3d.AreaNormal(f.Select(i => polyface.Point[i]).ToList()));

        /// <summary>
        /// The enclosed volume, or 0 when some edge does not join two faces.
        /// </summary>
        public double PolyfaceVolume
        {
            get
            {
                var edges = polyface.Faces.SelectMany(f => f.Select((p, i) => Tuple.Create(p, f[(i + 1) % f.Length]))).ToList();
                bool closed = edges.All(e => edges.Contains(Tuple.Create(e.Item2, e.Item1)));
                return closed ? VolumeNoToleranceCheck : 0;
            }
        }

        public double VolumeNoToleranceCheck
        {
            get
            {
                double volume = 0;
                foreach (var face in polyface.Faces)
                {
                    for (int i = 1; i + 1 < face.Length; i++)
                    {
                        DPoint3d a = polyface.Point[face[0]];
                        var cross = DPoint3d.Cross(polyface.Point[face[i]], polyface.Point[face[i + 1]], new DPoint3d());
                        volume += (a.X * cross.X + a.Y * cross.Y + a.Z * cross.Z) / 6;
                    }
                }
                return Math.Abs(volume);
            }
        }

        public double PolyfaceArea => FaceNormals.Sum(n => n.Magnitude / 2);

        /// <summary>
        /// The area of the faces that look up.
        /// </summary>
        public double SlopedArea => FaceNormals.Where(n => n.Z > 0).Sum(n => n.Magnitude / 2);

        /// <summary>
        /// The area of the faces that look up, seen from above.
        /// </summary>
        public double PlanarArea => FaceNormals.Where(n => n.Z > 0).Sum(n => n.Z / 2);
    }
}
