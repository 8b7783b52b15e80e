using System.Collections.Generic;
using System.Linq;

using ESRI.ArcGIS.DataSourcesRaster;
using System.Windows.Forms;

using System.Data;

namespace ArcFuels
{
    internal class LCPFVSRow:FVSDataRow
    {
         //used for mapping StandIDs (Cond_IDs) from FVS output to a Stand ID Field in the FCCS layer 
        private Dictionary<float, float> mStandData = null;
        /// <summary>
        /// Keys here are floats, and this dictionary hides the base class's string-keyed one, so
        /// the base CellValue does not see this data.
        /// </summary>
        internal void SetupStands(string sIDField, string sDataField, string sTable, LCPMeta meta, string dbPath, string yr, string scn, short nodat, int mlt)
        {
            mStandData = new Dictionary<float, float>();
            mMeta = meta;
            mNoData = nodat;
            // The multiplier scales the values into the short range that LCPValue casts to.
            mMultiplier = mlt;
            //if source == "raster" we aren't reading a lookup table,
            //CondIDField should be a raster field with the StandID value that matches the Cond_ID value in the FVS output field.
            if (LCPOptions.StandIDSource == "raster")
            { FetchStandData(sIDField, sDataField, sTable, dbPath, yr, scn); }
            else
            { 
                //if lookup source the CondIDField is a table field that ties to the StandIDField to provide the Cond_ID value unique to that run.
                //use LCPOptions.StandIDField to find the value that matches the CondID
                //use that value to look up the StandIDfield value in the LCPOptions.StandIDRasterField 
                FetchMappedStandData(sIDField, sDataField, sTable, dbPath, yr, scn); 
            }
        }
        /// <summary>
        /// Reads the selected data into a dictionary containing a multiplied float value of the calc field, values >32767 are given a value of 32767, keyed to StandID.
        /// </summary>
        /// <param name="sIDField">the StandID field name</param>
        /// <param name="sDataField">the data value field name</param>
        /// <param name="sTable">the table name</param>
        /// <param name="dbPath">the selected data</param>
        /// <returns>True for success</returns>
        protected override bool FetchStandData(string sIDField, string sDataField, string sTable, string dbPath, string yr, string scn)
        {
            string sQry = "SELECT [" + SqlName(sIDField) + "], [" + SqlName(sDataField) + "] FROM " + sTable;
            if (!string.IsNullOrEmpty(yr) && !string.IsNullOrEmpty(scn))
            {
                sQry += " WHERE Year = " + SqlNumber(yr) + " AND Scenario = " + SqlNumber(scn);
            }
            else if (!string.IsNullOrEmpty(yr))
            {
                sQry += " WHERE Year = " + SqlNumber(yr);
            }
            else if (!string.IsNullOrEmpty(scn))
            {
                sQry += " WHERE Scenario = " + SqlNumber(scn);
            }
            DataServer ps = new DataServer();
            if (ps.MakeConnection(dbPath))
            {
                DataTable dtData = ps.GetSelectedData(sQry);
                float key = 0;
                float fVal = 0;
                //keep adding to mStandData until you get to the end of the table
                foreach (DataRow dr in dtData.Rows)
                {
                    key = Utils.DBReadFloat(dr, sIDField);
                    fVal = Utils.DBReadFloat(dr, sDataField);
                    if (fVal < 0)
                    {
                        // The nodata value comes from a short, so it survives the cast back to
                        // short unchanged.
                        fVal = mNoData;
                    }
                    else if (fVal * mMultiplier > 32767)
                    {
                        fVal = 32767;
                    }
                    else
                    {
                        fVal = fVal * mMultiplier + 0.5f;
                    }
                    if (mStandData.ContainsKey(key))
                    {
                        mStandData[key] = fVal;
                    }
                    else
                    {
                        mStandData.Add(key, fVal );
                    }
                    //Track the categories of values in the table
                    mMeta.AddToCategories((int)mStandData[key]);
                }
                return true;

            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// Reads the selected data into a dictionary containing a multiplied float value of the calc field, values >32767 are given a value of 32767, 
        /// requiring a two step lookup because the relationship between the Lookup field in the LCPOptions and the value not being the same, 
        /// needs zone code to value. Lookup field to the value to calc from.
        /// </summary>
        /// <param name="sIDField">the StandID field name </param>
        /// <param name="sDataField">the data header field to calc from</param>
        /// <param name="sTable">the table name</param>
        /// <param name="dbPath">the selected data</param>
        /// <returns>True for success</returns>
        protected override bool FetchMappedStandData(string sIDField, string sDataField, string sTable, string dbPath, string yr, string scn)
        {
            //for each CondID look up the LookupValue (maybe not unique to each CondID scenario and may also contain to be treated stands) and store in the LookupDictionary then read the selected data table
            
            //LCPOptions.StandIDValue is the value found in the table for the "lookup field"
            string sQry = "SELECT [" + SqlName(sIDField) + "], [" + SqlName(sDataField) + "] FROM " + sTable;
            if (!string.IsNullOrEmpty(yr) && !string.IsNullOrEmpty(scn))
            {
                sQry += " WHERE Year = " + SqlNumber(yr) + " AND Scenario = " + SqlNumber(scn);
            }
            else if (!string.IsNullOrEmpty(yr))
            {
                sQry += " WHERE Year = " + SqlNumber(yr);
            }
            else if (!string.IsNullOrEmpty(scn))
            {
                sQry += " WHERE Scenario = " + SqlNumber(scn);
            }
            Dictionary<string, float> mLookupData= new Dictionary<string, float>();
            DataServer ps = new DataServer();
            if (ps.MakeConnection(dbPath))
            {
                DataTable dtData = ps.GetSelectedData(sQry);
                string sKey = null;
                float fVal = 0;
                foreach (DataRow dr in dtData.Rows)
                {
                    sKey = Utils.DBReadString(dr, sIDField);
                    fVal = Utils.DBReadFloat(dr, sDataField);
                    if (fVal < 0)
                    {
                        fVal = mNoData;
                    }
                    else if (fVal * mMultiplier > 32767)
                    {
                        fVal = 32767;
                    }
                    else
                    {
                        fVal = fVal * mMultiplier + 0.5f;
                    }
                    if (mLookupData.ContainsKey(sKey))
                    {
                        mLookupData[sKey] = fVal;
                    }
                    else
                    {
                        mLookupData.Add(sKey, fVal);
                    }
                    // This records every row read, including codes that no raster stand ever uses.
                    mMeta.AddToCategories((int)mLookupData[sKey]);
                }
                foreach (KeyValuePair<float, string> f in LCPOptions.StandLookupTable)
                {
                    if (mLookupData.ContainsKey(f.Value))
                    {
                        // Keys come straight from the float stand values, so they do not depend on
                        // text formatting as in the base class.
                        if (mStandData.ContainsKey(f.Key))
                        {
                            mStandData[f.Key] = mLookupData[f.Value];
                        }
                        else
                        {
                            mStandData.Add(f.Key, mLookupData[f.Value]);
                        }
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        internal override short LCPValue(int i)
        {
            float fStand = mStandRasterRow.CellValue(i);
            // A negative stand ID or an unmapped stand returns nodata, so every cell produces a
            // value.
            if (fStand < 0) { return (short)mNoData; }
            else if(mStandData.ContainsKey(fStand)) { return (short)mStandData[fStand]; }
            else { return (short)mNoData; }
        }
    }
 
}
