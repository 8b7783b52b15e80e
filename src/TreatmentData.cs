using System.Collections.Generic;
using System.Data;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;

namespace ArcFuels
{
    /// <summary>
    /// Treatment settings for one landscape layer (fuel model, cover, height, base height or bulk
    /// density) and the adjustment value of each treatment key.
    /// </summary>
    class TreatmentData
    {
        // "none", "replace" or "multiply"
        internal string AdjustType = "none";
        // column of the adjustment table, or attribute of the treatment shapefile
        internal string AdjustField = "";
        // "all", "relative" or "between"
        internal string SelectMode = "all";
        internal string Compare = "";
        internal string HighCompare = "";
        internal float Value;
        internal float HighValue;

        private Dictionary<int, float> mAdjustData = new Dictionary<int, float>();

        /// <summary>
        /// Adjustment value by treatment type ID (database mode) or by treatment feature OID
        /// (shapefile mode, where the shapefile is rasterized with its OIDs).
        /// </summary>
        internal Dictionary<int, float> AdjustData
        {
            get { return mAdjustData; }
        }

        /// <summary>
        /// Shapefile mode: each feature of the treatment shapefile whose selecting attribute is set
        /// (not empty and not 0) gives its OID and its AdjustField value.
        /// </summary>
        internal void FetchStandData(string attribute)
        {
            mAdjustData.Clear();
            IFeatureClass fc = ((IFeatureLayer)Utils.GetLayerByName(LCPOptions.TreatmentShapefile)).FeatureClass;
            int selIdx = fc.FindField(attribute);
            int valIdx = fc.FindField(AdjustField);
            // Shapefiles expose "FID" and geodatabase classes "OBJECTID"
            int fidIdx = fc.FindField("FID");
            if (fidIdx < 0) fidIdx = fc.FindField("OBJECTID");
            if (selIdx < 0 || valIdx < 0 || fidIdx < 0) return;
            IFeatureCursor cursor = fc.Search(null, false);
            IFeature fea = cursor.NextFeature();
            while (fea != null)
            {
                object sel = fea.get_Value(selIdx);
                float val;
                if (sel != null && sel.ToString() != "" && sel.ToString() != "0" &&
                    float.TryParse(fea.get_Value(valIdx).ToString(), out val))
                {
                    mAdjustData[int.Parse(fea.get_Value(fidIdx).ToString())] = val;
                }
                fea = cursor.NextFeature();
            }
        }

        /// <summary>
        /// Database mode: each row of the adjustment table gives its treatment type ID and its
        /// AdjustField value.
        /// </summary>
        internal void FetchStandData(string dbPath, string table, string idField)
        {
            mAdjustData.Clear();
            DataServer ds = new DataServer();
            if (!ds.MakeConnection(dbPath)) return;
            DataTable tbl = ds.AllDataFromTable("[" + table + "]");
            foreach (DataRow row in tbl.Rows)
            {
                int id;
                float val;
                if (int.TryParse(row[idField].ToString(), out id) &&
                    float.TryParse(row[AdjustField].ToString(), out val))
                {
                    mAdjustData[id] = val;
                }
            }
        }
    }
}
