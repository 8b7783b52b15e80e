/*
 * Reads one cell value from the first band of a raster at a map point. The constructor caches the
 * band, its properties, its extent and the cell size. GetPointValue turns the point into pixel
 * coordinates and reads a 1x1 pixel block. It returns -9999 when there is no raster, when the cell
 * holds no data, and when the read fails or yields nothing.
 */
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geoprocessor;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.DataSourcesRaster;


namespace ArcFuels
{
    /// <summary>
    /// This class was created to provide fast access to an underlying raster
    /// file when it should already be loaded into memory. The raster needs to
    /// be created on the same thread as the call to GetPointValue()
    /// </summary>
    class PointData
    {
        private IRasterProps mRasterProps;
        private IEnvelope mEnvelope;
        private IRasterBand mRasterBand;
        private double mCellSize = 0;


        internal PointData(IRaster ras)
        {
            if (ras != null)
            {
                IRasterBandCollection rasCol = (IRasterBandCollection)ras;

                mRasterBand = rasCol.Item(0);
                mRasterProps = (IRasterProps)mRasterBand;
                mEnvelope = mRasterProps.Extent;

                // Cell size is extent width over column count, for example 3000 / 100 = 30, and
                // the same size is used for both axes. A null raster leaves it at 0, which makes
                // every lookup return -9999.
                mCellSize = mEnvelope.Width / mRasterProps.Width;
            }
        }
        
        internal float GetPointValue(IPoint pt)
        {
            if (mCellSize <= 0) return -9999;

            IRawPixels rawPixels = (IRawPixels)mRasterBand;
            IPnt pnt = new DblPnt();

            // Rows count down from the top edge, so Y is measured from the upper-left corner.
            // Example: cell size 30, left edge X 1000 and point X 1075 give column offset 2.5.
            pnt.X = (pt.X - mEnvelope.LowerLeft.X) / mCellSize;
            pnt.Y = (mEnvelope.UpperLeft.Y - pt.Y) / mCellSize;

            IPnt size = new DblPnt();
            size.SetCoords(1, 1);

            float noDataVal = -9999;
            float val;
            // An unparsable no-data value falls back to -9999.
            if (mRasterProps.NoDataValue != null)
            {
                if (float.TryParse(mRasterProps.NoDataValue.ToString(), out val))
                {
                    noDataVal = val;
                }
                else
                {
                    noDataVal = -9999;
                }
            }

            try
            {
                IPixelBlock block = rawPixels.CreatePixelBlock(size);
                rawPixels.Read(pnt, block);

                object gg = block.GetVal(0, 0, 0);
                if (gg == null) return -9999;
                val = float.Parse(gg.ToString());
                // The raster's own no-data value is mapped to -9999, so callers only have to check
                // one sentinel.
                if (val == noDataVal) return -9999;
                return val;
            }
            catch
            {
                return -9999;
            }
        }
    }
}
