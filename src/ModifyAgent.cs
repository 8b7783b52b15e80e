/*
 * Builds a new raster from the layer named in ModifyOptions. MakeRaster loads that layer's raster
 * into a ModifyData and changes its values either everywhere or only where a selection marks them.
 * The selection comes from another raster, or from a feature layer rasterized into the temp
 * folder. It then writes the result as a new raster dataset with the source's spatial reference
 * and adds it to the map. A shared progress meter follows the steps and is closed on errors.
 */
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geoprocessing;
using ESRI.ArcGIS.AnalysisTools;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geoprocessor;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.ArcMapUI;

namespace ArcFuels
{
    class ModifyAgent
    {
        /// <summary>
        /// Set by SetupSource and read when the raster is written, so MakeRaster continues only
        /// after SetupSource returns true.
        /// </summary>
        ModifyData mModifySource;
        /// <summary>
        /// Kept as a field so CreateRaster can close the meter before showing its error.
        /// </summary>
        ProgressMeter mProgressMeter;

        internal void MakeRaster()
        {
            try
            {
                // Setup progressmeter
                mProgressMeter = new ProgressMeter(false);
                mProgressMeter.Initialize("Make Raster", 8);
                mProgressMeter.Message = "Converting data"; // step 1

                // Setup source raster and destination info
                if (SetupSource())
                {
                    // Modify and compare data
                    mProgressMeter.PerformStep(); // step 2
                    mProgressMeter.Message = "Modifying data";
                    ApplyChanges(mModifySource);

                    // Create new raster
                    mProgressMeter.PerformStep(); // 3
                    mProgressMeter.Message = "Creating Raster";
                    MakeRasterWithSameSpatialReference();
                }
                mProgressMeter.Close();
            }
            catch
            {
                mProgressMeter.Close();
                MessageBox.Show("Error generating raster.", "Error");
            }
        }

        private bool SetupSource()
        {
            try
            {
                // build new data source from layer filename choice
                mModifySource = NewRasterData(ModifyOptions.ModifyLayerName);
                return true;
            }
            catch
            {
                MessageBox.Show("Error setting up data.", "Error");
                return false;
            }
        }

        private ModifyData NewRasterData(string sName)
        {
            IRaster rst = Utils.GetRasterByName(sName);
            ModifyData md = new ModifyData();
            md.SetupRaster(rst);
            return md;
        }

        // Modify rows, select rows
        private void ApplyChanges(ModifyData src)
        {            
            // "all" changes every cell and "raster" selects by a raster layer. Any other value is
            // treated as a feature layer that must be rasterized first.
            if (ModifyOptions.SelectType == "all")
            {
                src.ChangeValues(ModifyOptions.ChangeList);
            }
            else
            {
                SelectRasterData sem;

                if (ModifyOptions.SelectType == "raster")
                {
                    sem = NewSelectRasterData(ModifyOptions.SelectLayerName);
                    src.ChangeSelectedValues(ModifyOptions.ChangeList, sem);
                }
                else
                {
                    sem = NewSelectShapeData(ModifyOptions.SelectLayerName);
                    if (sem != null) // conversion will be null if ArcMap doesn't respond in time
                    {
                        src.ChangeSelectedValues(ModifyOptions.ChangeList, sem);
                        // Removes the rasterized selection layer that CreateRaster wrote to the
                        // temp folder.
                        Utils.ClearTempFolder();
                    }
                }
            }
        }

        private SelectRasterData NewSelectRasterData(string sName)
        {
            IRaster rst = Utils.GetRasterByName(sName);
            SelectRasterData srd = new SelectRasterData();
            srd.SetupRaster(rst);
            return srd;
        }

        private SelectRasterData NewSelectShapeData(string sName)
        {
            IRaster rst = CreateRaster(sName);
            if (rst != null) // conversion will be null if ArcMap doesn't respond in time
            {
                SelectShapeData ssd = new SelectShapeData();
                ssd.SetupRaster(rst);
                return ssd;
            }
            return null;
        }

        // The conversion doesn't always workfrom a feature layer, so we
        // save one and use it.

        private IRaster CreateRaster(string sName)
        {
            try
            {
                // The feature layer is rasterized into a new temp raster, using
                // RasterMask.CellSize as the cell size.
                IRasterDataset rasterDS = Utils.ConvertFeatureLayerToRaster(sName, 
                    Utils.TempFolder, Utils.NewTempRasterName, RasterMask.CellSize);

                return rasterDS.CreateDefaultRaster() as IRaster;
            }
            catch
            {
                mProgressMeter.Close();
                MessageBox.Show("Error creating Raster file from\n" + sName, "Error");
                // With null, ApplyChanges skips the changes, and MakeRaster still writes the
                // raster with the unchanged values.
                return null;
            }
        }

        private void MakeRasterWithSameSpatialReference()
        {
            Utils.EnsureFolderExists(ModifyOptions.TargetFolder);
            ISpatialReference sr = Utils.GetSpatialReference(ModifyOptions.ModifyLayerName);
            if (sr == null) // get exception thrown if it's null
                sr = new UnknownCoordinateSystemClass();

            // Create raster
            RasterWriter rw = new RasterWriter();
            // ModifyOptions.bInteger decides both the pixel type here and how the rows are written
            // below.
            bool bSuccess = rw.CreateRasterDataset(ModifyOptions.TargetFolder, ModifyOptions.RasterName,
                mModifySource.NoDataValue, sr, ModifyOptions.bInteger);

            if (bSuccess)
            {
                mProgressMeter.PerformStep(); // 4
                // Writes every row from mModifySource. The writer is closed only when the dataset
                // was created.
                bSuccess = rw.PopulateAllRows(mModifySource, ModifyOptions.bInteger);
                rw.Close();
            }

            if (bSuccess)
            {
                mProgressMeter.PerformStep(); // 5
                // The folder and name are joined directly, so this path is correct only when
                // TargetFolder ends with a separator.
                string metaFilename = ModifyOptions.TargetFolder + ModifyOptions.RasterName;
                Utils.CreateLayerFromRaster(metaFilename, "Modified Results");
            }
        }                                    
    }    
}
