using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using ESRI.ArcGIS.DataSourcesRaster;
using System.Windows.Forms;

using System.Data;

namespace ArcFuels
{
    /// <summary>
    /// Maps stand-level forest growth outputs onto raster cells through a raster row of stand IDs.
    /// Keys are strings, so each cell's stand value is turned into text for the lookup.
    /// </summary>
    internal class FVSDataRow : SourceRow
    {
        //used for mapping StandIDs (Cond_IDs) from FVS output to a Stand ID Field in the FCCS layer 
        private Dictionary<string, float> mStandData = null;
        protected RasterDataRow mStandRasterRow = null;
            
         internal bool SetupStands(string sIDField, string sDataField, string sTable, string dbPath, string yr, string scn)
        {
            mStandData = new Dictionary<string, float>();
            mNoData = -9999;

            //if source == "raster" we aren't reading a lookup table,
            //CondIDField should be a raster field with the StandID value that matches the Cond_ID value in the FVS output field.
            if (LCPOptions.StandIDSource == "raster")
            { return FetchStandData(sIDField, sDataField, sTable, dbPath, yr, scn); }
            else
            { 
                //if lookup source the CondIDField is a table field that ties to the StandIDField to provide the Cond_ID value unique to that run.
                //use LCPOptions.StandIDField to find the value that matches the CondID
                //use that value to look up the StandIDfield value in the LCPOptions.StandIDRasterField 
                return FetchMappedStandData(sIDField, sDataField, sTable, dbPath, yr, scn); 
            }
        }
        internal  bool UpdateTreatedStands(string sIDField, string sDataField, string sTable, string dbPath, string yr, string scn)
        {
            //if source == "raster" we aren't reading a lookup table,
            //CondIDField should be a raster field with the StandID value that matches the Cond_ID value in the FVS output field.
            if (LCPOptions.StandIDSource == "raster")
            { return FetchStandData(sIDField, sDataField, sTable, dbPath, yr, scn); }
            else
            {
                //if lookup source the CondIDField is a table field that ties to the StandIDField to provide the Cond_ID value unique to that run.
                //use LCPOptions.StandIDField to find the value that matches the CondID
                //use that value to look up the StandIDfield value in the LCPOptions.StandIDRasterField 
                return FetchMappedStandData(sIDField, sDataField, sTable, dbPath, yr, scn);
            }
        }

        /// <summary>
        /// Escapes a field name for use inside square brackets
        /// </summary>
        protected static string SqlName(string name)
        {
            // Doubling ] keeps a field name from ending the bracketed identifier early.
            return name == null ? name : name.Replace("]", "]]");
        }

        /// <summary>
        /// Returns the value when it is a number, otherwise NULL
        /// </summary>
        protected static string SqlNumber(string value)
        {
            double d;
            // Anything that is not an invariant-culture number is turned into the SQL literal
            // NULL, so the comparison matches no rows instead of putting raw text into the query.
            if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return value.Trim();
            return "NULL";
        }

        /// <summary>
        /// Reads the selected data into a dictionary with the key set to the StandID.
        /// </summary>
        /// <param name="sIDField">the StandID field name</param>
        /// <param name="sDataField">the data value field name</param>
        /// <param name="sTable">the table name</param>
        /// <param name="dbPath">the selected data</param>
        /// <returns>True for success</returns>
        protected virtual bool FetchStandData(string sIDField, string sDataField, string sTable, string dbPath, string yr, string scn)
        {
            // sTable is added to the query without escaping.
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
                string key = null;
                float fVal = 0;
                //keep adding to mStandData until you get to the end of the table
                foreach (DataRow dr in dtData.Rows)
                {
                    // If a stand ID appears more than once, the last row read wins. Negative
                    // values are stored as nodata.
                    key = Utils.DBReadString(dr, sIDField);
                    fVal = Utils.DBReadFloat(dr, sDataField);
                    if (mStandData.ContainsKey(key))
                    {
                        if (fVal < 0)
                        {
                            mStandData[key] = mNoData;
                        }
                        else
                        {
                            mStandData[key] = fVal;
                        }
                    }
                    else
                    {
                        if (fVal < 0)
                        {
                            mStandData.Add(key, mNoData);
                        }
                        else
                        {
                            mStandData.Add(key, fVal);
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
        /// <summary>
        /// Reads the selected data into a dictionary, requiring a two step lookup because the relationship between the Lookup field in the LCPOptions and the value not being the same, needs zone code to value. Lookup field to the value to calc from.
        /// 
        /// </summary>
        /// <param name="sIDField">the StandID field name </param>
        /// <param name="sDataField">the data header field to calc from</param>
        /// <param name="sTable">the table name</param>
        /// <param name="dbPath">the selected data</param>
        /// <returns>True for success</returns>
        protected virtual bool FetchMappedStandData(string sIDField, string sDataField, string sTable, string dbPath, string yr, string scn)
        {
            //for each CondID look up the LookupValue (maybe not unique to each CondID scenario and may also contain to be treated stands) and store in the LookupDictionary then read the selected data table
            
            //LCPOptions.StandIDValue is the value found in the table for the "lookup field"
            string sQry = "SELECT [" + SqlName(sIDField) + "], [" + SqlName(sDataField) + "] FROM " + sTable ;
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
                    if (mLookupData.ContainsKey(sKey))
                    {
                        mLookupData[sKey] = fVal ;
                    }
                    else
                    {
                        mLookupData.Add(sKey, fVal );
                    }
                }
                // Each raster stand value whose lookup code has data receives that code's value.
                // Raster values with no matching code are left out, so CellValue returns nodata
                // for them.
                foreach (KeyValuePair<float, string> f in LCPOptions.StandLookupTable)
                {
                    if (mLookupData.ContainsKey(f.Value))
                    {
                        // The key is the float formatted as text, so it only matches if CellValue
                        // formats the raster value the same way.
                        if (mStandData.ContainsKey(f.Key.ToString()))
                        {
                            mStandData[f.Key.ToString()] = mLookupData[f.Value];
                        }
                        else
                        {
                            mStandData.Add(f.Key.ToString(), mLookupData[f.Value]);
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

        internal RasterDataRow  StandDataRow { set { mStandRasterRow = value; } }
        internal override float CellValue(int i)
        {
            float fStand = mStandRasterRow.CellValue(i);
            // A negative stand ID or an unknown stand maps to nodata.
            if (fStand < 0)
            { 
                return mNoData; 
            }
            else if (mStandData.ContainsKey(fStand.ToString()))
            { 
                return mStandData[fStand.ToString()]; 
            }
            else 
            { 
                return mNoData; 
            }
        }

    }
 
}
