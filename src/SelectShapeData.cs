/*
 * Builds a selection mask for raster editing from a polygon layer. Each feature ID is marked
 * selected or not from an attribute, and each raster cell, read as a feature ID, receives 1 when
 * its feature is selected and -1 otherwise. The raster block, its properties, its size and the
 * output grid come from the SelectRasterData base.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesRaster;
namespace ArcFuels
{
    class SelectShapeData:SelectRasterData
    {
        private Dictionary<int, int> mSelectData;
        /// <summary>
        /// Fills mInputCells as rows by columns. Null cells, cells equal to NoData and IDs absent
        /// from the map all become -1. NoData defaults to -9999 when the raster has none, and cell
        /// text goes through int.Parse, so non-integer text throws.
        /// </summary>
        protected override void ReadLayerData()
        {
            FetchSelectData();

            float noData = -9999F;
            if (mRasterProps.NoDataValue != null)
            {
                noData = float.Parse(mRasterProps.NoDataValue.ToString());
            }

            mInputCells = new int[mRows, mColumns];
            int xVal;
            for (int Y = 0; Y < mRows; Y++)
            {
                for (int X = 0; X < mColumns; X++)
                {
                    if (mBlock.GetVal(0, X, Y)== null)
                    {
                        mInputCells[Y, X] = -1;
                    }
                    else
                    {
                        xVal = int.Parse(mBlock.GetVal(0, X, Y).ToString());
                        // The int is widened to float for the comparison with the NoData value.
                        if (xVal == noData)
                        {
                            mInputCells[Y, X] = -1;
                        }
                        else if (mSelectData.ContainsKey(xVal))
                        {
                            mInputCells[Y, X] = mSelectData[xVal];
                        }
                        else
                        {
                            mInputCells[Y, X] = -1;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reads the layer named in ModifyOptions, taking the ID from FID or else OBJECTID. A
        /// selection value above 0 maps the ID to 1; zero, a negative value, unparsable text or a
        /// missing field gives -1, so 0.5 gives 1 and 0 gives -1. When IDs repeat, the first
        /// feature wins.
        /// </summary>
        internal void FetchSelectData()
        {
            mSelectData = new Dictionary<int, int>();
            IFeatureClass pFeatureClass;
            IFeatureLayer pFeatLayer;
            pFeatLayer = Utils.GetLayerByName(ModifyOptions.SelectLayerName) as IFeatureLayer;
            pFeatureClass = pFeatLayer.FeatureClass;
            int fidField = pFeatureClass.FindField("FID");
            if (fidField == -1)
            {
                fidField = pFeatureClass.FindField("OBJECTID");
            }
            int selectAttrField = pFeatureClass.FindField(ModifyOptions.SelectAttribute);
            
            IFeatureCursor featCursor = pFeatureClass.Search(null, false);
            int fidValue;
            float selectValue;
            IFeature pFeature = featCursor.NextFeature();
            while (pFeature != null)
            {
                // The float from GetFeatureValue is truncated to int to form the key.
                fidValue = (int)GetFeatureValue(fidField, pFeature);
                selectValue = GetFeatureValue(selectAttrField, pFeature);
                if (!mSelectData.ContainsKey(fidValue))
                {
                    if (selectValue <= 0)
                    {
                        mSelectData.Add(fidValue, -1);
                    }
                    else
                    {
                        mSelectData.Add(fidValue, 1);
                    }
                }
                pFeature = featCursor.NextFeature();
            }
        }
        /// <summary>
        /// Returns the field as a float, or 0 when the index is -1 or the text does not parse.
        /// </summary>
        protected float GetFeatureValue(int idx, IFeature pFeature)
        {
            if (idx > -1)
            {
                float fValue;
                string sValue = pFeature.get_Value(idx).ToString();
                if (float.TryParse(sValue, out fValue))
                {
                    return fValue;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }
    }
}
