/*
 * Holds static settings shared across the LCP build: output path and scenario, extent source and
 * bounds, stand ID source, treatment choices, shapefile field indexes, unit choices, and one
 * SourceList per landscape theme. Several fields start empty or false and are filled in elsewhere
 * before a build.
 */
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using System.Collections.Generic;

namespace ArcFuels
{
    class LCPOptions
    {
        /// <summary>
        /// Value written where no data exists.
        /// </summary>
        internal const float NODATA = -9999;
        internal static IRaster StandIDRaster;
        internal static string Year = "",
            Scenario = "",
            FVSOutputDB,
            TargetLCPPath;
        internal static string North, East, South, West;
        internal static ISpatialReference SpatialRef;  // spatial reference of extent
        internal static string Latitude;
        // Program options
        internal static RasterMask.ExtentType ExtentMode = RasterMask.ExtentType.DataLayers;

        internal static string ExtentLayer;

        internal static string StandIDSource = "";
        internal static bool bTreatFVS = false,
            bTreatRasters = false,
            bTreatShape = false;
        internal static string TreatmentDBForFVS,
            TreatmentDBForRasters,
            TreatLocation;
        /// <summary>
        /// Maps float raster values to stand ID strings.
        /// </summary>
        internal static Dictionary<float, string> StandLookupTable;

        internal static string TreatType, AdjustmentTable;
        internal static string TreatTypeIDField;

        internal static string TreatmentShapefile, TreatmentAttribute,
            FMAttribute, CCAttribute, CHAttribute, CBHAttribute, CBDAttribute;

        /// <summary>
        /// Each treatment data holder is created once and shared for the whole session.
        /// </summary>
        internal static TreatmentData FMData = new TreatmentData();
        internal static TreatmentData CCData = new TreatmentData();
        internal static TreatmentData CHData = new TreatmentData();
        internal static TreatmentData CBHData = new TreatmentData();
        internal static TreatmentData CBDData = new TreatmentData();

        internal static string ShapefileLayer = "";
        /// <summary>
        /// Stays null until a shapefile table is assigned.
        /// </summary>
        internal static IFeatureClass ShapeTable = null;
        /// <summary>
        /// Field positions within the shapefile table. LCPfromShapefileAgent passes IDIndex
        /// together with one of the attribute indexes to each source it builds.
        /// </summary>
        internal static int IDIndex, FMIndex, CCIndex, CHIndex, 
            CBHIndex, CBDIndex;

        /// <summary>
        /// Unit selection indexes that LCPUnits maps to unit codes and multipliers. The defaults
        /// are 0 for canopy cover and 1 for the other three.
        /// </summary>
        internal static int CCUnitsIndex = 0,
            CHUnitsIndex = 1,
            CBHUnitsIndex = 1,
            CBDUnitsIndex = 1;
        /// <summary>
        /// These are recomputed from the current index on every read, so changing an index takes
        /// effect right away.
        /// </summary>
        internal static short CCUnits { get { return LCPUnits.CCUnits(CCUnitsIndex); } }
        internal static short CHUnits { get { return LCPUnits.CHUnits(CHUnitsIndex); } }
        internal static short CBHUnits { get { return LCPUnits.CBHUnits(CBHUnitsIndex); } }
        internal static short CBDUnits { get { return LCPUnits.CBDUnits(CBDUnitsIndex); } }

        /// <summary>
        /// One SourceList per theme, each created with its display name.
        /// </summary>
        internal static SourceList ElevationSources = new SourceList("Elevation"),
            SlopeSources = new SourceList("Slope"),
            AspectSources = new SourceList("Aspect"),
            FMSources = new SourceList("Fuel Model"),
            CCSources = new SourceList("Canopy Cover"),
            CHSources = new SourceList("Canopy Height"),
            CBHSources = new SourceList("Canopy Base Height"),
            CBDSources = new SourceList("Canopy Bulk Density");
    }
}
