// Stand-in for the ESRI.ArcGIS.Geometry part of ESRI ArcObjects, written for this add-in.
using System;

namespace ESRI.ArcGIS.Geometry
{
    public enum esriGeometryType { esriGeometryNull, esriGeometryPoint, esriGeometryMultipoint, esriGeometryPolyline, esriGeometryPolygon, esriGeometryEnvelope, esriGeometryAny }

    public interface IGeometry { }
    public interface IGeographicCoordinateSystem { }
    public interface IProjectedCoordinateSystem { }

    public interface IPoint : IGeometry
    {
        void Project(ISpatialReference newReferenceSystem);
        void PutCoords(double X, double Y);
        double X { get; }
        double Y { get; set; }
    }

    public interface IEnvelope
    {
        IPoint LowerLeft { get; }
        IPoint LowerRight { get; }
        IPoint UpperLeft { get; }
        double Width { get; }
    }

    public interface ISpatialReference
    {
        string Name { get; }
        void SetFalseOriginAndUnits(double falseX, double falseY, double xyUnits);
    }

    public interface ISpatialReferenceFactory
    {
        IGeographicCoordinateSystem CreateGeographicCoordinateSystem(int gcsType);
    }

    public class PointClass : IPoint
    {
        public double X { get; set; }
        public double Y { get; set; }
        public ISpatialReference SpatialReference { get; set; }
        public void PutCoords(double X, double Y) { this.X = X; this.Y = Y; }
        public void Project(ISpatialReference newReferenceSystem) { CoordinateSystemClass.Project(this, newReferenceSystem); }
    }

    public class UnknownCoordinateSystem : ISpatialReference
    {
        public string Name { get { return "Unknown"; } }
        /// <summary>
        /// The body ignores its arguments in this stub, whereas ArcObjects sets the reference's
        /// false origin and XY units from them.
        /// </summary>
        public void SetFalseOriginAndUnits(double falseX, double falseY, double xyUnits) { }
    }

    public class UnknownCoordinateSystemClass : UnknownCoordinateSystem { }

    public class SpatialReferenceEnvironmentClass : ISpatialReferenceFactory
    {
        // NAD83, the one coordinate system the add-in asks for by its factory code
        const string NAD83 = "GEOGCS[\"GCS_North_American_1983\",DATUM[\"D_North_American_1983\",SPHEROID[\"GRS_1980\",6378137.0,298.257222101]],PRIMEM[\"Greenwich\",0.0],UNIT[\"Degree\",0.0174532925199433]]";

        public IGeographicCoordinateSystem CreateGeographicCoordinateSystem(int gcsType)
        {
            // This stub accepts only code 4269, while ArcObjects builds any of its predefined
            // geographic systems from the code.
            if (gcsType != 4269) throw new ArgumentException("Unsupported geographic coordinate system " + gcsType);
            return (IGeographicCoordinateSystem)CoordinateSystemClass.FromWkt(NAD83);
        }
    }
}
