using System.Collections.Generic;
using System.Windows.Forms;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geoprocessor;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geometry;

namespace ArcFuels {
    // Make a lookup table to convert raster values (MapFID) to a polygon attribute
    // Used with stand level summary, TOM, and SmartForest
    internal class AttributeToRasterMapAgent {
        protected string mAttribute;
        protected string mShapefile;
        protected double mCellSize;
        protected Dictionary<float,string> mLookupTable = new Dictionary<float,string>();

        #region Constructors

        internal AttributeToRasterMapAgent(string attr,string shpfile,double cellsz) {
            mAttribute = attr;
            mShapefile = shpfile;
            mCellSize = cellsz;
        }

        #endregion Constructors

        #region Methods

        // MakeRasterAndMap creates an unique ID raster (including treatment polygons not selected
        // for processing) and updates the summary lookup table.
        // It is successful if the lookup table is created (some selected polygons have a raster
        // FID value
        internal IRaster MakeRasterAndMap() {
            ProgressMeter progress = new ProgressMeter(false);
            progress.Initialize("Create Raster",5);
            progress.Message = "Creating Raster";
            IRaster fidRast;
            try {
                fidRast = CreateFIDRaster();
                progress.PerformStep();
                IFeatureLayer tempLayer = (IFeatureLayer)Utils.GetLayerByName(mShapefile);
                IFeatureClass shpTemp = tempLayer.FeatureClass;
                MakeLookupTable(shpTemp);
                progress.Close();
                return fidRast;
            } catch {
                progress.Close();
                MessageBox.Show("Error generating raster.","Error");
                return null;
            }
        }

        // CreateFIDRaster makes a raster layer corresponding to the polygons. 
        // FID used to store the number that is not the temporary feature class's FID
        // Using this value as the FID makes it possible to create a lookup table from
        // the new raster to the polygons by performing a selection in the temporary
        // feature set where FID of the feature class matches the cell value of the
        // raster.
        protected IRaster CreateFIDRaster() {
            try {
                IRasterDataset rdataset = Utils.ConvertFeatureLayerToRaster(mShapefile,
                    Utils.TempFolder,Utils.NewFidRasterName,mCellSize);
                return rdataset.CreateDefaultRaster();
            } catch {
                MessageBox.Show("Error creating Raster file from\n" + mShapefile,"Error");
                return null;
            }
        }

        // Find the FID in the temporary feature class that matches the new FID in the raster.
        // Add the specified attribute value to the lookup table.
        protected virtual void MakeLookupTable(IFeatureClass shp) {
            // Shapefiles expose "FID" and geodatabase classes "OBJECTID"; if neither exists the
            // index stays -1 and reading the value throws.
            int fidFld = shp.FindField("FID");
            if (fidFld == -1) {
                fidFld = shp.FindField("OBJECTID");
            }
            // A missing attribute field also gives -1 and throws on the first feature, which the
            // caller catches as a raster error.
            int iField = shp.FindField(mAttribute);
            IFeatureCursor cur = shp.Search(null,false);
            IFeature fea = cur.NextFeature();
            while (fea != null) {
                float id;
                string key = fea.Value[fidFld].ToString();
                string val = fea.Value[iField].ToString();
                // Keys are floats to match raster cell values; non-numeric IDs are skipped, and a
                // repeated ID, or a second call on the same instance, makes Add throw.
                if (float.TryParse(key,out id)) {
                    mLookupTable.Add(id,val);
                }
                fea = cur.NextFeature();
            }
        }

        #endregion Methods

        #region Properties

        internal Dictionary<float,string> LookupTable {
            get { return mLookupTable; }
        }

        #endregion

    } // End of class
}
