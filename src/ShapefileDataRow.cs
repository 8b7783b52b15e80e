/*
 * Turns a stand raster into attribute values. Every feature of LCPOptions.ShapeTable is read once
 * into a map from stand ID text to value, and CellValue then looks up the stand ID of each cell.
 * SetupStands must run and StandDataRow must be set before CellValue is called; negative values
 * and unknown stands give the no-data value -9999.
 */
using System.Collections.Generic;

using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.DataSourcesRaster;

namespace ArcFuels
{
    class ShapefileDataRow : SourceRow
    {
        Dictionary<string, float> mStandData;
        protected RasterDataRow mStandRasterRow;

        internal bool SetupStands(int idxID, int idxAtt)
        {
            mStandData = new Dictionary<string, float>();
            mNoData = -9999f;
            return FetchStandData(idxID, idxAtt);
        }

        // for adding lcp categories, override this method due to data conversion and categories
        protected virtual bool FetchStandData(int idxID, int idxAtt)
        {
            IFeatureCursor pFeatureCur = LCPOptions.ShapeTable.Search(null, false);

            string nStandID;
            float nValue;
            IFeature pFeature = pFeatureCur.NextFeature();
            while (pFeature != null)
            {
                nStandID = pFeature.get_Value(idxID).ToString();
                nValue = GetFeatureValue(idxAtt, pFeature);
                // A repeated stand ID overwrites the earlier value, so the last feature read wins.
                if (mStandData.ContainsKey(nStandID))
                {
                    if (nValue < 0)
                    {
                        mStandData[nStandID] = mNoData;
                    }
                    else
                    {
                        mStandData[nStandID] = nValue;
                    }
                }

                else
                {
                    if (nValue < 0)
                    {
                        mStandData.Add(nStandID, mNoData);
                    }
                    else
                    {
                        mStandData.Add(nStandID, nValue);
                    }
                }
                pFeature = pFeatureCur.NextFeature();
            }
            return true;
        }

        protected float GetFeatureValue(int idx, IFeature pFeature)
        {
            // A missing field index (-1) or text that does not parse as a float gives 0, not
            // no-data, so such stands read as 0.
            if (idx > -1)
            {
                float nValue;
                string sValue = pFeature.get_Value(idx).ToString();
                if (float.TryParse(sValue, out nValue))
                {
                    return nValue;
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

        internal RasterDataRow StandDataRow
        {
            set { mStandRasterRow = value; }
        }

        internal override float CellValue(int i)
        {
            float nStand = mStandRasterRow.CellValue(i);
            if (nStand <0)
                 return mNoData;
            else if (mStandData.ContainsKey(nStand.ToString()))
                return mStandData[nStand.ToString()];
            else
                return mNoData;
       }


    }
}
