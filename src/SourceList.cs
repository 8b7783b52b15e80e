/*
 * Holds the chosen source rasters for one landscape theme, named by its caption, each stored with
 * a unit index. It answers per-theme questions: units names, output no-data and units codes, and
 * the factor that converts a source's units to the output scale. ComputeExtent walks every source
 * and IncludeExtent grows a shared bounding box and cell size, which the CellSize, North, East,
 * South and West properties then report. The caption strings drive every switch, so they must
 * match the cases exactly.
 */
using System;
using System.Collections.Generic;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geodatabase;

namespace ArcFuels
{
    internal class SourceList
    {
        private string mCaption;
        /// <summary>
        /// mNames and mUnitIndexes are parallel lists. AddSource and Clear keep them the same
        /// length, so one index addresses a layer and its units together.
        /// </summary>
        List<string> mNames;
        List<string> mUnitIndexes;
        // cell size is input to all output rasters
        private double mCellSize; 
        // extent is derived from source LCP lanyers
        private double mNorth;
        private double mEast;
        private double mSouth;
        private double mWest;

        internal SourceList(string txt)
        {
            mCaption = txt;
            mNames = new List<string>();
            mUnitIndexes = new List<string>();
        }

        /// <summary>
        /// Clear empties the sources but leaves the last computed extent and cell size in place
        /// until ComputeExtent runs again.
        /// </summary>
        internal void Clear()
        {
            mNames.Clear();
            mUnitIndexes.Clear();
        }

        internal void AddSource(string sName, string sUnitIndex)
        {
            mNames.Add(sName);
            mUnitIndexes.Add(sUnitIndex);
        }

        internal string Caption
        {
            get { return mCaption; }
        }
        internal string FirstName
        {
            get
            {
                if (mNames.Count > 0)
                {
                    return mNames[0];
                }
                else return "";
            }
        }

        internal int LayerNameCount
        {
            get { return mNames.Count; }
        }
        internal string LayerName(int idx)
        {
            return mNames[idx];
        }

        /// <summary>
        /// UnitsIndex is parsed before the switch, so even for Fuel Model, which has no units name,
        /// a non-numeric unit index throws. Elevation and any unmatched caption fall to the
        /// default.
        /// </summary>
        internal string UnitsName(int idx)
        {
            int nIdx = UnitsIndex(idx);
            switch(Caption)
            {
                case "Distance":
                    return LCPUnits.DistanceUnitsName(nIdx);
                case "Slope":
                    return LCPUnits.SlopeUnitsName(nIdx);
                case "Aspect":
                    return LCPUnits.AspectUnitsName(nIdx);
                case "Fuel Model":
                    return "";
                case "Canopy Cover":
                    return LCPUnits.CCUnitsName(nIdx);
                case "Canopy Height":
                    return LCPUnits.CHUnitsName(nIdx);
                case "Canopy Base Height":
                    return LCPUnits.CBHUnitsName(nIdx);
                case "Canopy Bulk Density":
                    return LCPUnits.CBDUnitsName(nIdx);
                default:
                    return LCPUnits.ElevationUnitsName(nIdx);
            }
        }

        internal int UnitsIndex(int idx)
        {
            // Units are stored as strings and parsed on each call, and Int32.Parse throws a
            // FormatException for text that is not an integer.
            return Int32.Parse(mUnitIndexes[idx]);
        }

        internal short OutputNoData
        {
            get
            {
                switch (mCaption) // no itemData property on cbo lists
                {
                    case "Fuel Model":
                        return (short)99;
                    case "Canopy Cover":
                    case "Canopy Height":
                    case "Canopy Base Height":
                    case "Canopy Bulk Density":
                        return 0;
                    default:
                        return (short)-9999;
                }
            }
        }
        internal short OutputUnits
        {
            get
            {
                switch (mCaption) // no itemData property on cbo lists
                {
                    case "Aspect":
                        return 2;
                    case "Slope":
                    case "Canopy Cover":
                        return 1;
                    case "Canopy Height":
                    case "Canopy Base Height":
                    case "Canopy Bulk Density":
                        return 3;
                    default:
                        return 0;  // elevation
                }
            }
        }
        /// <summary>
        /// The unit whose factor is 1 marks the output scale. For Canopy Height, a source in meters
        /// multiplied by 10 turns 12 into 120, and a source in feet multiplied by 3.048 turns 10
        /// into 30.48. Unit indexes with no matching case use the last, defaulted factor.
        /// </summary>
        internal float ConversionFactor(int idx)
        {
            int nUnits = UnitsIndex(idx);
            switch (Caption) // no itemData property on cbo lists
            {
                case "Elevation":
                    switch (nUnits)
                    {
                        case 0:  // meters
                            return 1.0f;
                        case 1:  // feet
                        default:
                            return 0.3048f;    
                    }
                case "Canopy Cover":
                    return 1.0f;  // percent
                case "Canopy Height":
                case "Canopy Base Height":
                    switch (nUnits)
                    {
                        case 0: // meters
                            return 10.0f;
                        case 1: // meters * 10
                            return 1.0f;
                        case 2: // feet
                            return 3.048f;
                        case 3: // feet * 10
                        default:
                            return 0.3048f;
                    }
                case "Canopy Bulk Density":
                    switch (nUnits)
                    {
                        case 0: // kg/m3
                            return 100.0f;
                        case 1: // kg/m3 * 100
                            return 1.0f;
                        case 2: // lb/ft3
                            return 1602f;
                        // kg/m3 * 100 is the reference scale here. lb/ft3 * 1000 uses 1.602, one
                        // thousandth of the plain lb/ft3 factor, because its values are already
                        // scaled by 1000.
                        case 3: // lb/ft3 * 1000
                        default:
                            return 1.602f;
                    }
                default:
                    return 1.0f;  // aspect, slope
            }
        }
        internal void ComputeExtent()
        {
            // Resetting the cell size to 0 marks that no raster has been seen yet, so the first
            // source found sets the starting box.
            mCellSize = 0;
            mWest = 0;
            mEast = 0;
            mNorth = 0;
            mSouth = 0;
            // for each source... names are full layer paths
            foreach (string name in mNames)
            {
                IncludeExtent(Utils.GetRasterByName(name));
            }
        }

        /// <summary>
        /// Widens the running extent to cover this raster's first band. A raster whose cell size,
        /// rounded the same way, differs from the first one is ignored.
        /// </summary>
        internal void IncludeExtent(IRaster ras)
        {
            if (ras == null)
            {
                return;
            }
            ESRI.ArcGIS.DataSourcesRaster.IRasterBandCollection rc = (ESRI.ArcGIS.DataSourcesRaster.IRasterBandCollection)ras;
            // Only band 0 is read, and its properties supply both the envelope and the column
            // count used for the cell size.
            ESRI.ArcGIS.DataSourcesRaster.IRasterProps rp = (ESRI.ArcGIS.DataSourcesRaster.IRasterProps)rc.Item(0);
            ESRI.ArcGIS.Geometry.IEnvelope env = rp.Extent;


            if (mCellSize == 0)
            {
                // Cell size is extent width over column count, rounded to a whole number; a raster
                // 3000 units wide with 100 columns gives 30. A result of 0 keeps the list in its
                // no-raster-yet state, so the next raster starts the box again.
                mCellSize = (int)(Math.Round(env.Width / rp.Width));
                mWest = env.LowerLeft.X;
                mEast = env.LowerRight.X;
                mNorth = env.UpperLeft.Y;
                mSouth = env.LowerLeft.Y;
            }
            else if (mCellSize != (int)(Math.Round(env.Width / rp.Width)))
            {    // raster skipped b/c it has a different cell size
                           return;
            }
            else
            {
                // Each edge moves outward only when the new raster passes it by more than 1e-05,
                // so rasters that share an edge up to rounding leave it unchanged, and the box
                // never shrinks.
                if (mWest - 1e-05 > env.LowerLeft.X)
                { mWest = env.LowerLeft.X; }
                if (mEast + 1e-05 < env.LowerRight.X)
                { mEast = env.LowerRight.X; }
                if (mSouth - 1e-05 > env.LowerLeft.Y)
                { mSouth = env.LowerLeft.Y; }
                if (mNorth + 1e-05 < env.UpperLeft.Y)
                { mNorth = env.UpperLeft.Y; }
            }
        }

        internal double CellSize
        {
            get { return mCellSize; }
        }

        internal double North
        {
            get { return mNorth; }
        }
        internal double East
        {
            get { return mEast; }
        }
        internal double South
        {
            get { return mSouth; }
        }
        internal double West
        {
            get { return mWest; }
        }

    }
}
