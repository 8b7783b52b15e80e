/*
 * Picks the stands an FVS run will process from the stand table of the project's input database,
 * then lets callers step through them by row index. SelectStandsToProcess builds one SELECT from
 * the project field settings and the run options, loads the result into mStandTable and returns
 * how many stands to process. For the selected-stands case it then trims the table to the stand
 * IDs of the features selected in the map's stand layer. SelectStand and GetFieldValue read from
 * that loaded table and set or use mStandID, so SelectStandsToProcess must run first.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;

namespace ArcFuels
{
    class StandsDataServer : DataServer
    {
        /// <summary>
        /// Result of the last stand query. Its first column is always aliased StandID, whatever the
        /// project's stand ID field is called.
        /// </summary>
        private DataTable mStandTable;
        private string mStandID;
        /// <summary>
        /// When true, the selected map features decide the stands, overriding the single-stand and
        /// treated-stand options.
        /// </summary>
        internal bool bAssignSelected = false;

        #region Data
        #region Load
        /// <summary>
        /// Returns the number of stands to process, capped by FVSOptions.MaxStands when bMaxStands
        /// is set. For example, 120 matching stands with a cap of 50 gives 50, and 30 gives 30. Any
        /// exception, including a null result from GetSelectedData, makes it return 0.
        /// </summary>
        internal int SelectStandsToProcess()
        {
            string tbl = AFProject.StandTable;
            // Fields get fixed aliases so the rest of the class can read StandID, PreTreatFM,
            // PostCutFM and PostFireFM regardless of the project's actual column names.
            string fields = AFProject.StandIDField + " AS StandID";
            if (FVSOptions.bOverrideFMpre)
            {
                fields += ", " + AFProject.PreTreatFMField + " AS PreTreatFM";
            }
            if (FVSOptions.bOverrideFMcut)
            {
                fields += ", " + AFProject.PostCutFMField + " AS PostCutFM";
            }
            if (FVSOptions.bOverrideFMfire)
            {
                fields += ", " + AFProject.PostFireFMField + " AS PostFireFM";
            }
            List<string> flds = FVSOptions.RxFieldList;
            foreach (string fld in flds)
            {
                fields += ", [" + fld + "]";
            }
            string sql = "SELECT " + fields + " FROM " + tbl;
            string rx;
            try
            {
                MakeConnection(AFProject.FVSInputDB, "Database");
                if (FVSOptions.StandsToRun == FVSOptions.RunStands.Single && !bAssignSelected)
                {
                    mStandID = FVSOptions.SingleStand;
                    sql += " WHERE " + AFProject.StandIDField + " = '" + QuoteValue(mStandID) + "'";
                    mStandTable = GetSelectedData(sql);
                    // Returns 1 as soon as the query has run, without checking how many rows came
                    // back.
                    return 1;
                }
                if (FVSOptions.StandsToRun == FVSOptions.RunStands.Treated && !bAssignSelected)
                {
                    //  Write a where clause for selecting only stands that had a treatment.
                    rx = " WHERE (" + flds[0].ToString() + " IS NOT NULL AND " + flds[0].ToString() + " <> '')";
                    for (int i = 1; i < (flds.Count); i++)
                    {
                        rx += (" OR (" + flds[i].ToString() + " IS NOT NULL AND " + flds[i].ToString() + " <> '')");
                    }
                    sql += rx;
                    mStandTable = GetSelectedData(sql);
                }
                else
                {
                    mStandTable = GetSelectedData(sql);
                    if (bAssignSelected || FVSOptions.StandsToRun == FVSOptions.RunStands.Selected)
                    {
                        FilterForSelectedStands();
                    }
                }
                if (FVSOptions.bMaxStands)
                {
                    if (FVSOptions.MaxStands < mStandTable.Rows.Count)
                    {
                        return FVSOptions.MaxStands;
                    }
                    else
                        return mStandTable.Rows.Count;
                }
                else
                {
                    return mStandTable.Rows.Count;
                }
            }
            catch
            {
                return 0;
            }

        }

        /// <summary>
        /// Doubles single quotes so a value like O'Hara stays one string literal, O''Hara, inside
        /// the quoted SQL and filter text.
        /// </summary>
        private static string QuoteValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Removes every row whose StandID is not among the selected features' IDs. Matching uses
        /// the exact, case-sensitive string. An empty selection list removes every row.
        /// </summary>
        private void FilterForSelectedStands()
        {
            List<string> selstands = GetSelectedStands();
            DataRow row = null;
            // Runs backwards so that any row removed during the loop cannot shift rows not yet
            // visited.
            for (int i = mStandTable.Rows.Count - 1; i >= 0; i--)
            {
                row = mStandTable.Rows[i];
                if (!selstands.Contains(row["StandID"].ToString()))
                {
                    row.Delete();
                }
            }
            // Commits the deletions so Rows.Count and row indexes cover only the kept stands.
            mStandTable.AcceptChanges();
        }

        /// <summary>
        /// Returns an empty list when there is no stand layer, when nothing is selected (after a
        /// message), or when the layer lacks the stand ID attribute. The attribute's position is
        /// looked up once, on the first feature.
        /// </summary>
        private List<string> GetSelectedStands()
        {
            List<string> lstStands = new List<string>();
            IFeatureLayer pLyr = Utils.GetStandLayer();
            if (pLyr == null)
                return lstStands;
            ISelectionSet pSel = ((IFeatureSelection)pLyr).SelectionSet;
            if (pSel.Count < 1)
            {
                MessageBox.Show("No stands selected in layer " + pLyr.Name);
                return lstStands;
            }
            ICursor pCur = null;
            // A null filter returns every selected feature. With recycling off, each NextFeature
            // call gives its own feature object.
            pSel.Search(null, false, out pCur);
            IFeatureCursor pFC = (IFeatureCursor)pCur;
            IFeature pF = pFC.NextFeature();
            int idx = pF.Fields.FindField(AFProject.StandIDAttribute);
            if (idx == -1) return lstStands;
            while (pF != null)
            {
                lstStands.Add(pF.get_Value(idx).ToString());
                pF = pFC.NextFeature();
            }
            return lstStands;
        }

        #endregion
        #region Management Support
        /// <summary>
        /// idx is a row position in the loaded table and must be below its row count.
        /// </summary>
        internal void SelectStand(int idx)
        {
            mStandID = mStandTable.Rows[idx]["StandID"].ToString();
        }
        internal string SelectedStandID
        {
            get { return mStandID; }
        }
        /// <summary>
        /// Returns the named column of the current stand's row as text, or "" when no row has that
        /// StandID. sField must be a column of the query, such as an alias or an Rx field name.
        /// </summary>
        internal string GetFieldValue(string sField)
        {
            DataRow[] rows = mStandTable.Select("StandID = '" + QuoteValue(mStandID) + "'");
            if (rows.Length > 0)
            {
                return rows[0][sField].ToString();
            }
            else
            {
                return "";
            }
        }
        #endregion
        #endregion
    }
}
