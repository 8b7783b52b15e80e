/*
 * Works out, in static fields, the common cell size and extent of the input rasters or source
 * lists for the chosen MaskDataSource. It can also build a per-cell presence mask from a named
 * raster. SetupMask clears the bounds, processes the sources for DataSource, then narrows the
 * result to an extent layer or to manual bounds according to LCPOptions.ExtentMode. The first
 * raster or list sets the bounds, and each later one intersects with them. The newest failure text
 * is kept in Error, and callers read the bounds, Rows, Columns and CellValue afterwards.
 */
using System;

using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.GeoAnalyst;
using ESRI.ArcGIS.Geoprocessor;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.DataSourcesRaster;

namespace ArcFuels
{
    internal class RasterMask
    {
        internal enum MaskDataSource  { FVS, Rasters, Shapefile, Merge, Modify, TOM }
        internal enum ExtentType { DataLayers, Layer, Manual };
        /// <summary>
        /// Set this before SetupMask, which branches on it.
        /// </summary>
        internal static MaskDataSource DataSource;
        private static string mError;

        /// <summary>
        /// A value of 0 means no raster or list has been taken yet, so the next one defines the
        /// bounds.
        /// </summary>
        private static double mCellSize;
        private static double mNorth, mEast, mSouth, mWest;
        private static int mColumns, mRows;
        /// <summary>
        /// Indexed [row, column] from 1, so row 0 and column 0 stay false.
        /// </summary>
        private static bool[,] mCells;
        internal static bool bMask;

        internal static void SetupMask()
        {
            // mCells and bMask are not cleared here, so a mask loaded earlier survives a new
            // setup.
            mError = "";
            mCellSize = 0;
            mNorth = 0.0;
            mEast = 0.0;
            mSouth = 0.0;
            mWest = 0.0;

            if (DataSource == MaskDataSource.FVS)
            {
                SetupFromFVS();
            }
            else if (DataSource == MaskDataSource.Rasters)
            {
                SetupFromRasters();
            }
            else if (DataSource == MaskDataSource.Shapefile)
            {
                SetupFromShapefile();
            }
            else if (DataSource == MaskDataSource.Merge)
            {
                SetupFromMerge();
            }
            else if (DataSource == MaskDataSource.Modify)
            {
                SetupFromModify();
            }
            else if (DataSource == MaskDataSource.TOM)
            {
                SetupFromTOM();
            }

            // This step runs whatever mError holds.
            if (LCPOptions.ExtentMode == ExtentType.DataLayers)
            {
                // no further processing required
            }
            else if (LCPOptions.ExtentMode == ExtentType.Layer)
            {
                ProcessRaster(Utils.GetRasterByName(LCPOptions.ExtentLayer));
            }
            else if (LCPOptions.ExtentMode == ExtentType.Manual)
            {
                ProcessManualBoundaries();
            }
        }

        private static void SetupFromFVS()
        {
            ProcessTopoRasters();

            if (mError == "")
            {
                ProcessRaster(LCPOptions.StandIDRaster);
            }
        }

        private static void SetupFromRasters()
        {
            ProcessTopoRasters();
            // The vegetation rasters are processed even if the topographic ones recorded an error.
            ProcessVegRasters();
        }

        private static void SetupFromShapefile()
        {
            ProcessTopoRasters();
            if (mError == "")
            {
                ProcessRaster(LCPOptions.StandIDRaster);
            }
        }

        private static void SetupFromMerge()
        {
            // There is no mError check between lists, so each list keeps narrowing the bounds.
            ProcessSourceList(LCPOptions.ElevationSources);
            ProcessSourceList(LCPOptions.SlopeSources);
            ProcessSourceList(LCPOptions.AspectSources);
            ProcessSourceList(LCPOptions.FMSources);
            ProcessSourceList(LCPOptions.CCSources);
            ProcessSourceList(LCPOptions.CHSources);
            ProcessSourceList(LCPOptions.CBHSources);
            ProcessSourceList(LCPOptions.CBDSources);
        }

        private static void SetupFromModify()
        {
            ProcessRaster(Utils.GetRasterByName(ModifyOptions.ModifyLayerName));
        }

        private static void SetupFromTOM()
        {
            ProcessRaster(FVSOptions.StandIDRaster);
            ProcessRaster(Utils.GetRasterByName(FVSOptions.TOMRaster));
        }

        private static double GetFeatureValue(int idx, IFeature pFeature)
        {
            if (idx > -1)
            {
                string str = pFeature.get_Value(idx).ToString();
                double val;
                if (double.TryParse(str, out val))
                        return val;
                else
                    return 0;
            }
            else
            {
                return 0;
            }
        }

        internal static void ProcessTopoRasters()
        {
            ProcessRaster(Utils.GetRasterByName(AFProject.ElevationLayer));
            if (mError == "")
            {
                ProcessRaster(Utils.GetRasterByName(AFProject.SlopeLayer));
            }
            if (mError == "")
            {
                ProcessRaster(Utils.GetRasterByName(AFProject.AspectLayer));
            }
        }

        internal static void ProcessVegRasters()
        {
            ProcessRaster(Utils.GetRasterByName(AFProject.FMLayer));
            if (mError == "")
            {
                ProcessRaster(Utils.GetRasterByName(AFProject.CCLayer));
            }
            if (mError == "")
            {
                ProcessRaster(Utils.GetRasterByName(AFProject.CHLayer));
            }
            if (mError == "")
            {
                ProcessRaster(Utils.GetRasterByName(AFProject.CBHLayer));
            }
            if (mError == "")
            {
                ProcessRaster(Utils.GetRasterByName(AFProject.CBDLayer));
            }
        }

        private static void ProcessRaster(IRaster ras)
        {
            if (ras == null)
            {
                mError = "Missing raster";
                return;
            }
            IRasterBandCollection rasBndCol = (IRasterBandCollection)ras;
            IRasterProps rasprop = (IRasterProps)rasBndCol.Item(0);
            IEnvelope env = rasprop.Extent;
            if (mCellSize == 0.0)
            {
                // Width over column count, truncated to a whole number: an extent 3015 wide with
                // 100 columns gives 30.
                mCellSize = (int)(env.Width / (double)rasprop.Width);
                mWest = env.LowerLeft.X;
                mEast = env.LowerRight.X;
                mNorth = env.UpperLeft.Y;
                mSouth = env.LowerLeft.Y;
            }
            else if (mCellSize != (int)(env.Width / rasprop.Width))
            {
                mError = "Cell sizes do not match";
                return;
            }
            else
            {
                double diff;
                // Edges only move inward, by whole cells, so the bounds stay on the first raster's
                // grid. Example: with mWest 1000, cell 30 and a new west of 1062, 62/30 rounds to
                // 2, so mWest becomes 1060. Shifts under half a cell are ignored.
                if (mWest + 0.5 * mCellSize < env.LowerLeft.X)
                {
                    diff = env.LowerLeft.X - mWest;
                    mWest = mWest + Math.Round(diff / mCellSize) * mCellSize;
                }
                if (mEast - 0.5 * mCellSize > env.LowerRight.X)
                {
                    diff = mEast - env.LowerRight.X;
                    mEast = mEast - Math.Round(diff / mCellSize) * mCellSize;
                }
                if (mEast < mWest)
                {
                    mError = "Rasters do not overlap";
                    return;
                }
                if (mSouth + 0.5 * mCellSize < env.LowerLeft.Y)
                {
                    diff = env.LowerLeft.Y - mSouth;
                    mSouth = mSouth + Math.Round(diff / mCellSize) * mCellSize;
                }
                if (mNorth - 0.5 * mCellSize > env.UpperLeft.Y)
                {
                    diff = mNorth - env.UpperLeft.Y;
                    mNorth = mNorth - Math.Round(diff / mCellSize) * mCellSize;
                }
                if (mNorth < mSouth)
                {
                    mError = "Rasters do not overlap";
                    return;
                }
            }
        }
        internal static void ProcessSourceList(SourceList lst)
        {
            // This must run first so the list's CellSize and bounds are current.
            lst.ComputeExtent();
            if (mCellSize == 0.0)
            {
                mCellSize = lst.CellSize;
                mWest = lst.West;
                mEast = lst.East;
                mNorth = lst.North;
                mSouth = lst.South;
            }
            else if (mCellSize != lst.CellSize)
            {
                mError = "Cell sizes do not match";
                return;
            }
            else
            {
                // Unlike ProcessRaster, bounds take the list's value directly, without snapping to
                // cells. Differences under 0.00001 are ignored.
                if (mWest + 0.00001 < lst.West)
                {
                    mWest = lst.West;
                }
                if (mEast - 0.00001 > lst.East)
                {
                    mEast = lst.East;
                }
                if (mEast < mWest)
                {
                    mError = "Areas do not overlap";
                    return;
                }
                if (mSouth + 0.00001 < lst.South)
                {
                    mSouth = lst.South;
                }
                if (mNorth - 0.00001 > lst.North)
                {
                    mNorth = lst.North;
                }
                if (mNorth < mSouth)
                {
                    mError = "Areas do not overlap";
                    return;
                }
            }
        }
        internal static void ProcessManualBoundaries()
        {
            // These can only shrink the bounds, so an mWest of 1000 with a manual West of 900
            // stays 1000. double.Parse throws FormatException on text that is not a number.
            if (mWest + 0.00001 < double.Parse(LCPOptions.West))
            {
                mWest = double.Parse(LCPOptions.West);
            }
            if (mEast - 0.00001 > double.Parse(LCPOptions.East))
            {
                mEast = double.Parse(LCPOptions.East);
            }
            if (mEast < mWest)
            {
                mError = "Extent does not contain data for all layers";
                return;
            }
            if (mSouth + 0.00001 < double.Parse(LCPOptions.South))
            {
                mSouth = double.Parse(LCPOptions.South);
            }
            if (mNorth - 0.00001 > double.Parse(LCPOptions.North))
            {
                mNorth = double.Parse(LCPOptions.North);
            }
            if (mNorth < mSouth)
            {
                mError = "Extent does not contain data for all layers";
                return;
            }
        }
        internal static void UseLayerAsMask(string sName)
        {
            // bMask is set only when the named raster is found; otherwise mCells is
            // left as it was.
            IRaster ras = Utils.GetRasterByName(sName);
            bMask = ras != null;
            if (ras != null)
            {
                IRasterBandCollection rasBndCol = (IRasterBandCollection)ras;
                IRasterBand rasBnd = (IRasterBand)rasBndCol.Item(0);
                // NewBlock must run before ReadLayerData because it sets mRows and mColumns, which
                // size mCells.
                IPixelBlock blok = NewBlock(rasBnd);
                ReadLayerData(blok, rasBnd);
                blok = null;
                rasBndCol = null;
                rasBnd = null;
                ras = null;
            }
        }
        private static IPixelBlock NewBlock(IRasterBand pRasB)
        {
            IPnt origin = new DblPnt();
            origin.X = 0.0;
            origin.Y = 0.0;
            IPnt pDblPnt = new DblPnt();
            IRasterProps pRasterProps = pRasB as IRasterProps;
            mColumns = pRasterProps.Width;
            mRows = pRasterProps.Height;
            pDblPnt.SetCoords(mColumns, mRows);
            IRawPixels pRawPixels = pRasB as IRawPixels;
            // A single block covering the whole band is read from pixel (0,0).
            IPixelBlock pPixelBlk = pRawPixels.CreatePixelBlock(pDblPnt);
            pRawPixels.Read(origin, pPixelBlk);
            return pPixelBlk;
        }

        private static void ReadLayerData(IPixelBlock blok, IRasterBand pRasB)
        {
            IRasterProps pRasterProps = pRasB as IRasterProps;
            double NODATA = 0.0;
            if (pRasterProps.NoDataValue == null)
            {
                // Without a stated NoData value, -9999 is treated as NoData.
                NODATA = -9999.0;
            }
            else
            {
                NODATA = Convert.ToDouble(pRasterProps.NoDataValue);
            }
            object val;
            mCells = new bool[mRows + 1, mColumns + 1];
            int r, c;
            for (r = 1; r <= mRows; r++)
            {
                for (c = 1; c <= mColumns; c++)
                {
                    // GetVal takes the plane, then the zero-based column and row.
                    val = blok.GetVal(0, c - 1, r - 1);
                    if (val == null)
                    {
                        mCells[r, c] = false;
                    }
                    else if (Convert.ToDouble(val) == NODATA)
                    {
                        mCells[r, c] = false;
                    }
                    else
                    {
                        // A cell is true only when it has a value other than NoData.
                        mCells[r, c] = true;
                    }
                }
            }
        }

        internal static string InvalidMaskMsg()
        {
            string msg = "";
            if (mCellSize == 0)
            {
                // Both messages can appear together; this one ends with a newline.
                msg = "Cell size could not be determined\n";
            }
            if ((mWest == mEast) || (mNorth == mSouth))
            {
                msg = msg + "Selected Rasters do not overlap in area of interest";
            }
            return msg;
        }

        internal static string Error
        {
            get { return mError; }
        }
        internal static double CellSize
        {
            get { return mCellSize; }
        }
        internal static double North
        {
            get { return mNorth; }
            set { mNorth = value; }
        }
        internal static double East
        {
            get { return mEast; }
            set { mEast = value; }
        }
        internal static double South
        {
            get { return mSouth; }
            set { mSouth = value; }
        }
        internal static double West
        {
            get { return mWest; }
            set { mWest = value; }
        }
        internal static int Rows
        {
            // The value is truncated: north 4000, south 1000 and cell 30 give 100 rows.
            get { return (int)((mNorth - mSouth) / mCellSize); }
        }
        internal static int Columns
        {
            get { return (int)((mEast - mWest) / mCellSize); }
        }
        internal static double XLLCorner
        {
            get { return mWest; }
        }
        internal static double YLLCorner
        {
            get { return mSouth; }
        }
        internal static bool CellValue(int i, int j)
        {
            // This needs a mask from UseLayerAsMask. Indices past the mask's size return false,
            // and so does index 0.
            if (i > mCells.GetUpperBound(0) || j > mCells.GetUpperBound(1))
            {
                return false;
            }
            else
            {
                return mCells[i, j];
            }
        }
    }
}
