/*
 * Holds one HVRA's raster and turns it into expected values. The cells come from SetupRaster,
 * either from a named raster or by rasterizing a feature-layer attribute. TransferFLPRasters and
 * Proportions must both be supplied before CalculateExpectedNVC runs. That method replaces each
 * cell equal to 1 with a weighted sum of the mFILs rasters multiplied by the mBPData value.
 * CellValue then scales each stored cell by the importance and reports no-data as 0.
 */
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using System.Collections.Generic;

namespace ArcFuels
{
    class HVRAData : RasterData
    {
        private string mName;
        private string mSourceLayer;
        /// <summary>
        /// The default of 1 leaves cell values unscaled until Importance is set; the int setter
        /// stores into this float.
        /// </summary>
        private float mImportance = 1;
        private RasterData mBPData;
        private List<RasterData> mFILs;
        /// <summary>
        /// Index-aligned with mFILs, so it must hold at least as many entries as that list.
        /// </summary>
        private List<float> mProportions;
        private float mExtent = 1;

        internal string Name { get { return mName; } set { mName = value; } }

        public override string ToString()
        {
            return mName;
        }
        internal string HVRARasterLayer { set { SetupRaster(Utils.GetRasterByName(value)); } }
        internal void SetHVRAFeatureLayerAndAttribute(string lyr, string att)
        {
            IMap map = ArcMap.Document.FocusMap;
            ISpatialReference spatialRef = map.SpatialReference;
            // When the focus map has no spatial reference, an UnknownCoordinateSystem is used so
            // the rasterizing agent still receives one.
            if (spatialRef == null)
            {
                spatialRef = new UnknownCoordinateSystem();
            }
            AttributeToRasterAgent agent = new AttributeToRasterAgent(att, lyr, spatialRef, 30);
            IRaster raster = agent.MakeRaster(Utils.NewTempRasterName, Utils.TempFolder);
            SetupRaster(raster);
        }
        internal int Importance { set { mImportance = value; } }
        internal void TransferFLPRasters(List<RasterData> lst, RasterData bprd)
        {
            mFILs = lst;
            mBPData = bprd;            
        }
        internal List<float> Proportions { set { mProportions = value; } }
        internal void CalculateExpectedNVC()
        {
            for (int r = 0; r < RasterMask.Rows; r++)
            {
                for (int c = 0; c < RasterMask.Columns; c++)
                {
                    // Only cells equal to 1 are computed; every other cell, including no-data,
                    // keeps its value. For example, with cell values 10 and 20, weights 0.25 and
                    // 0.75, and mBPData 0.1, the result is (2.5 + 15) × 0.1 = 1.75. A raster whose
                    // cell is no-data adds nothing to the sum.
                    if (mCells[r, c] == 1)
                    {
                        float val = 0;
                        for (int i = 0; i < mFILs.Count; i++)
                        {
                            RasterData d = mFILs[i];
                            float prop = mProportions[i];
                            if (d.CellValue(r, c) != d.NoDataValue)
                            {
                                val += (d.CellValue(r, c) * prop);
                            }
                        }
                        mCells[r, c] = val * mBPData.CellValue(r, c);
                    }
                }
            }
        }
        internal override float CellValue(int row, int col)
        {
            // No-data reads as 0 so sums over several HVRAs skip it. Any other value is multiplied
            // by the importance, so 1.75 with importance 3 gives 5.25.
            if (mCells[row, col] == mNoData) return 0;
            return mCells[row, col] * mImportance;
        }
    }
}
