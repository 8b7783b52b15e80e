/*
 * Base class for one row of landscape cell values, holding the row's cells, its NoData marker, a
 * multiplier and its LCPMeta. The virtual accessors let subclasses change how a cell is read.
 */
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geoprocessor;
using ESRI.ArcGIS.DataManagementTools;

namespace ArcFuels
{
    class SourceRow
    {
        protected float mNoData;
        protected float[] mCells;
        protected float mMultiplier;
        protected LCPMeta mMeta;

        internal float NoDataValue
        {
            get { return mNoData; }
        }
        internal virtual float CellValue(int i)
        {
            return mCells[i];
        }
        internal LCPMeta Meta
        {
            get { return mMeta; }
        }
        /// <summary>
        /// The cast truncates any fractional part of the cell value.
        /// </summary>
        internal virtual short LCPValue(int i)
        {
            return (short)mCells[i];
        }
        /// <summary>
        /// Drops the references, so any later call to CellValue or LCPValue throws a
        /// NullReferenceException.
        /// </summary>
        internal void CleanUp()
        {
            mMeta = null;
            mCells = null;
        }
    }
}
