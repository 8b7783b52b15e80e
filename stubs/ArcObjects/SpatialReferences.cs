// Stand-in for ESRI ArcObjects' spatial references, envelopes and point projection (ESRI.ArcGIS.Geometry),
// written for this add-in: a coordinate system is its WKT (a .prj or a GRID's prj.adf), read and
// transformed through ProjNET.
using System.IO;
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;

namespace ESRI.ArcGIS.Geometry
{
    /// <summary>A coordinate system read from WKT; Name is the WKT's own name.</summary>
    public class CoordinateSystemClass : ISpatialReference
    {
        public readonly string Wkt;
        public readonly CoordinateSystem System;
        protected CoordinateSystemClass(string wkt, CoordinateSystem cs) { Wkt = wkt; System = cs; }
        public string Name { get { return System.Name; } }
        public void SetFalseOriginAndUnits(double falseX, double falseY, double xyUnits) { }

        public static ISpatialReference FromWkt(string wkt)
        {
            CoordinateSystem cs = (CoordinateSystem)new CoordinateSystemFactory().CreateFromWkt(wkt.Trim());
            if (cs is ProjectedCoordinateSystem) return new ProjectedCoordinateSystemClass(wkt.Trim(), cs);
            if (cs is GeographicCoordinateSystem) return new GeographicCoordinateSystemClass(wkt.Trim(), cs);
            return new CoordinateSystemClass(wkt.Trim(), cs);
        }

        /// <summary>The WKT file's coordinate system, or Unknown when there is no file.</summary>
        public static ISpatialReference FromFile(string path)
        {
            return File.Exists(path) ? FromWkt(File.ReadAllText(path)) : new UnknownCoordinateSystemClass();
        }

        /// <summary>Writes the WKT file, or removes it for an unknown (or no) coordinate system.</summary>
        public static void ToFile(ISpatialReference sr, string path)
        {
            CoordinateSystemClass cs = sr as CoordinateSystemClass;
            if (cs != null) File.WriteAllText(path, cs.Wkt); else if (File.Exists(path)) File.Delete(path);
        }

        internal static void Project(PointClass pt, ISpatialReference to)
        {
            CoordinateSystemClass a = pt.SpatialReference as CoordinateSystemClass, b = to as CoordinateSystemClass;
            if (a != null && b != null)
            {
                double[] xy = new CoordinateTransformationFactory().CreateFromCoordinateSystems(a.System, b.System).MathTransform.Transform(new[] { pt.X, pt.Y });
                pt.PutCoords(xy[0], xy[1]);
            }
            pt.SpatialReference = to;
        }
    }

    public class ProjectedCoordinateSystemClass : CoordinateSystemClass, IProjectedCoordinateSystem
    {
        internal ProjectedCoordinateSystemClass(string wkt, CoordinateSystem cs) : base(wkt, cs) { }
    }

    public class GeographicCoordinateSystemClass : CoordinateSystemClass, IGeographicCoordinateSystem
    {
        internal GeographicCoordinateSystemClass(string wkt, CoordinateSystem cs) : base(wkt, cs) { }
    }

    /// <summary>An extent by its corners; its points carry its spatial reference.</summary>
    public class EnvelopeClass : IEnvelope
    {
        public double XMin, YMin, XMax, YMax;
        public ISpatialReference SpatialReference;
        public EnvelopeClass(double xmin, double ymin, double xmax, double ymax, ISpatialReference sr)
        {
            XMin = xmin; YMin = ymin; XMax = xmax; YMax = ymax; SpatialReference = sr;
        }
        public IPoint LowerLeft { get { return Corner(XMin, YMin); } }
        public IPoint LowerRight { get { return Corner(XMax, YMin); } }
        public IPoint UpperLeft { get { return Corner(XMin, YMax); } }
        public double Width { get { return XMax - XMin; } }
        private IPoint Corner(double x, double y) { return new PointClass { X = x, Y = y, SpatialReference = SpatialReference }; }
    }
}
