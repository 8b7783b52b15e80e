using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace ArcFuels
{
    /// <summary>
    /// Writes a whole RasterData grid to a new GRID raster with the RasterMask extent and cell
    /// size. Call CreateRasterDataset, then PopulateAllRows, then Close.
    /// </summary>
    internal class RasterWriter
    {
        private IRasterDataset mDataset;
        private IRaster mRaster;
        private IRasterBand mRasterBand;

        /// <summary>
        /// Creates the GRID sName in sFolder, integer (PT_LONG) or floating point (PT_FLOAT), with
        /// noData as its NoData value. A null spatial reference is replaced by an unknown
        /// coordinate system, because creating the dataset with null throws.
        /// </summary>
        internal bool CreateRasterDataset(string sFolder, string sName, float noData, ISpatialReference sr, bool bInteger)
        {
            try
            {
                IWorkspaceFactory workspaceFactory = (IWorkspaceFactory)Interaction.CreateObject("esriDataSourcesRaster.RasterWorkspaceFactory");
                IRasterWorkspace2 workspace = (IRasterWorkspace2)workspaceFactory.OpenFromFile(sFolder, 0);

                if (sr == null)
                    sr = new UnknownCoordinateSystemClass();

                // The origin is the lower left corner of the mask.
                IPoint origin = new PointClass();
                origin.PutCoords(RasterMask.West, RasterMask.South);
                rstPixelType pixelType = bInteger ? rstPixelType.PT_LONG : rstPixelType.PT_FLOAT;

                mDataset = workspace.CreateRasterDataset(sName, "GRID", origin,
                    RasterMask.Columns, RasterMask.Rows, RasterMask.CellSize, RasterMask.CellSize,
                    1, pixelType, sr, true);
                mRaster = ((IRasterDataset2)mDataset).CreateFullRaster();
                mRasterBand = ((IRasterBandCollection)mRaster).Item(0);
                ((IRasterProps)mRasterBand).NoDataValue = bInteger ? (object)(int)noData : (object)noData;
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show("Error creating raster:\n" + e.Message, "Error");
                return false;
            }
        }

        /// <summary>
        /// Writes src.CellValue(row, col) for every mask cell, one row per pixel block. Integer
        /// values are cut toward zero, as the LONG pixel type takes them.
        /// </summary>
        internal bool PopulateAllRows(RasterData src, bool bInteger)
        {
            try
            {
                IPnt blockSize = new DblPntClass();
                blockSize.SetCoords(RasterMask.Columns, 1);
                IPixelBlock3 block = (IPixelBlock3)mRaster.CreatePixelBlock(blockSize);
                Array cells = (Array)block.get_PixelData(0);
                IRasterEdit rasterEdit = (IRasterEdit)mRaster;

                for (int row = 0; row < RasterMask.Rows; row++)
                {
                    for (int col = 0; col < RasterMask.Columns; col++)
                    {
                        float val = src.CellValue(row, col);
                        if (bInteger)
                            cells.SetValue((int)val, col, 0);
                        else
                            cells.SetValue(val, col, 0);
                    }
                    block.set_PixelData(0, cells);
                    IPnt topLeft = new DblPntClass();
                    topLeft.SetCoords(0, row);
                    rasterEdit.Write(topLeft, (IPixelBlock)block);
                }
                // Statistics are rebuilt so the renderer and later reads see the new value range.
                mRasterBand.ComputeStatsAndHist();
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show("Error writing raster:\n" + e.Message, "Error");
                return false;
            }
        }

        /// <summary>
        /// Releases the raster objects, so the written data is flushed and the dataset is not
        /// locked when it is opened as a layer or moved.
        /// </summary>
        internal void Close()
        {
            if (mRaster != null)
                System.Runtime.InteropServices.Marshal.ReleaseComObject(mRaster);
            if (mDataset != null)
                System.Runtime.InteropServices.Marshal.ReleaseComObject(mDataset);
            mRasterBand = null;
            mRaster = null;
            mDataset = null;
        }
    }
}
