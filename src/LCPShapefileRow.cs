/*
 * Reads one attribute per stand from LCPOptions.ShapeTable, scales and rounds it into short range,
 * registers each value as a category in the given LCPMeta, and serves it per raster cell by stand
 * ID.
 */
using System.Collections.Generic;

using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.GeoAnalyst;


namespace ArcFuels
{
    class LCPShapefileRow : ShapefileDataRow
    {
        Dictionary<float, float> mStandData;

        /// <summary>
        /// Meta, no-data code and multiplier must be stored before FetchStandData runs, since it
        /// uses all three.
        /// </summary>
        internal void SetupStands(int idxID, int idxAtt, LCPMeta meta, short nodat, int mlt)
        {
            mStandData = new Dictionary<float, float>();
            mMeta = meta;
            mNoData = nodat;
            mMultiplier = mlt;
            FetchStandData(idxID, idxAtt);
        }
        protected override bool FetchStandData(int idxID, int idxAtt)
        {
            IFeatureCursor pFeatureCur = LCPOptions.ShapeTable.Search(null, false);
            float nfieldID;
            float nValue;
            IFeature pFeature = pFeatureCur.NextFeature();
            while (pFeature != null)
            {
                nfieldID = GetFeatureValue(idxID, pFeature);
                nValue = GetFeatureValue(idxAtt, pFeature);
                if (nValue < 0)
                    nValue = mNoData;
                else
                {
                    // Values are clamped to 32767, the largest short, and otherwise get 0.5 added
                    // so the later cast rounds: 2.36 with multiplier 10 becomes 24.1 and casts to
                    // 24.
                    if (nValue * mMultiplier > 32767)
                        nValue = 32767;
                    else
                        nValue = (nValue * mMultiplier) + 0.5f;
                }
                	if (mStandData.ContainsKey(nfieldID))
                        mStandData[nfieldID] = nValue;
                	else
                	    mStandData.Add(nfieldID, nValue);
                // This runs for each feature, so when a duplicate stand ID overwrites its value,
                // the earlier value stays registered as a category.
                mMeta.AddToCategories((int)mStandData[nfieldID]);
            pFeature = pFeatureCur.NextFeature();
            }
            return true;
        }
        internal override short LCPValue(int i)
        {
            float nStand = mStandRasterRow.CellValue(i);
            if (nStand < 0)
                return (short)mNoData;
            else if (mStandData.ContainsKey(nStand))
                return (short)mStandData[nStand];
            else
                return (short)mNoData;
        }
    }
}
