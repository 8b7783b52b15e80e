/*
 * Builds a grid the size of RasterMask by adding, cell by cell, the CellValue of every HVRAData
 * handed over through TransferHVRARasters. TransferHVRARasters must run before
 * CalculateWeightedNVC, which reads the stored list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geometry;

namespace ArcFuels
{
    /// <summary>
    /// Holds weighted NVC data.
    /// </summary>
    internal class WNVCData : RasterData
    {
        private List<HVRAData> mHVRAs;

        /// <summary>
        /// Transfer HVRAData to use for calculations
        /// </summary>
        internal void TransferHVRARasters(List<HVRAData> lst)
        {
            mHVRAs = lst;
        }

        /// <summary>
        /// Calculate the weighted NVC table
        /// </summary>
        internal void CalculateWeightedNVC()
        {
            // A new grid is allocated on each call, replacing any earlier result.
            mCells = new float[RasterMask.Rows, RasterMask.Columns];

            for (int i = 0; i < RasterMask.Rows; i++)
            {
                for (int j = 0; j < RasterMask.Columns; j++)
                {
                    // The sum starts at zero, so an empty list gives 0 in every cell; cell values
                    // 1.5 and 2 give 3.5.
                    float fltval = 0;

                    for (int k = 0; k < mHVRAs.Count; k++)
                    {
                        HVRAData hvraData = mHVRAs[k];
                        fltval = fltval + hvraData.CellValue(i, j);
                    }

                    mCells[i, j] = fltval;
                }
            }
        }
    }
}
