/*
 * Links FVS output tables to the stand layer in ArcMap. JoinFVSOutputs clears old joins, uses
 * DataServer SQL to copy one year's rows into a new table in the join database, opens that table
 * through an Access workspace, and attaches it to the stand layer as an in-memory relationship
 * shown as a left outer join. RemoveJoins and JoinExists inspect the stand layer's displayed
 * relationship. SpatialJoinAverage separately writes a new polygon shapefile with averaged values
 * from another layer. All inputs come from the FVSOptions and AFProject statics.
 */
using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;

using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace ArcFuels
{
    internal class JoinAgent
    {
        /// <summary>
        /// Starts with the FVSOptions.JoinDB, FVSOptions.JoinTable, FVSOptions.JoinYear,
        /// AFProject.StandIDAttribute, and creats a new table by extracting
        /// records for the year from the FVSOptions.JoinTable.  Then joins that table to
        /// the stand layer.  The target table's StandID field must be numeric.
        /// </summary>
        internal static void JoinFVSOutputs()
        {
            // Any exception in these steps ends in the same failure message.
            try
            {
                // Remove any existing table joins.
                RemoveJoins();

                // Join dbase to layer.
                string sFVSTable = CreateTableToJoin();

                // Stand layer.
                IFeatureLayer pfLayer = null;
                // An empty name means CreateTableToJoin has already shown its own error. pfLayer
                // then stays null, the join is skipped, and the generic failure message follows as
                // well.
                if (sFVSTable != "")
                    pfLayer = Utils.GetStandLayer();

                // Do the join.
                bool bJoined = false;
                if (pfLayer != null)
                {
                    bJoined = JoinNewTableToStandLayer(sFVSTable, pfLayer);
                }

                if (bJoined)
                {
                    // Refreshes the table of contents so the joined fields show up.
                    ArcMap.Document.UpdateContents();
                    MessageBox.Show("Join completed");
                }
                else
                {
                    MessageBox.Show("Unable to complete Join");
                }
            }
            catch
            {
                MessageBox.Show("Unable to complete Join");
            }
        }

        /// <summary>
        /// Extracts records for the year from the FVSOptions.JoinTable.
        /// Just have one time range, not one for every year.
        /// </summary>
        /// <returns>The name of the table that was created.</returns>
        private static string CreateTableToJoin()
        {
            DataServer data = new DataServer();
            if (data.MakeConnection(FVSOptions.JoinDB))
            {
                // Make sure the StandID field of the join table is numeric.
                string sBigTable = FVSOptions.JoinTable;

                // Makes StandID numeric so it can match the stand layer's numeric ID field.
                String sSQL = "ALTER TABLE " + sBigTable + " ALTER COLUMN StandID Number";
                bool bAltered = data.ExecuteSQL(sSQL);


                // Name of the table for the join year.
                String sBigTableYear = sBigTable + FVSOptions.JoinYear;

                // Drop any existing table with that name.
                sSQL = "DROP TABLE " + sBigTableYear;
                // The DROP fails when no such table exists yet; its result is ignored, so a first
                // run carries on.
                data.ExecuteSQL(sSQL);

                // For table "Summary" and year 2030 this is "SELECT * INTO Summary2030 FROM
                // Summary WHERE YEAR = 2030", whose target name equals sBigTableYear.
                sSQL = GetJoinSQL(sBigTable);

                try
                {
                    bool bOK = data.ExecuteSQL(sSQL);
                    if (bOK)
                        return sBigTableYear;
                    else
                    {
                        MessageBox.Show("Error creating table to join " + sBigTableYear + " in database " + FVSOptions.JoinDB);
                        return "";
                    }
                }
                catch
                {
                    MessageBox.Show("Error creating table to join " + sBigTableYear + " in database " + FVSOptions.JoinDB);
                    return "";
                }
            }
            else
            {
                MessageBox.Show("Unable to open database " + FVSOptions.JoinDB);
                return "";
            }
        }

        private static string GetJoinSQL(string tbl)
        {
            string sJoinTable  = tbl + FVSOptions.JoinYear;
            // Year and scenario are appended as bare text, so with scenario 2 the clause ends
            // "WHERE YEAR = 2030 AND SCENARIO = 2".
            string sJoinSelect = "SELECT * " +
                                 "INTO "   + sJoinTable + " " +
                                 "FROM "   + tbl +
                                 " WHERE YEAR = " + FVSOptions.JoinYear;

            // An empty scenario copies every scenario for that year.
            if (FVSOptions.JoinScenario != "")
            {
                sJoinSelect += " AND SCENARIO = " + FVSOptions.JoinScenario;
            }

            return sJoinSelect;
        }

        /// <summary>
        /// Opens the table in the join database and joins it to the stand layer.
        /// </summary>
        private static bool JoinNewTableToStandLayer(string tbl, IFeatureLayer lyr)
        {
            // Holds a hint only while OpenTable runs, so the error message includes it only when
            // that step fails.
            string sAdvice = "";
            try
            {
                //Setup the Access Work space
                IWorkspaceFactory workspaceFactory = (IWorkspaceFactory)Interaction.CreateObject("esriDataSourcesGDB.AccessWorkspaceFactory");
                // Opens the same database file that CreateTableToJoin wrote the year table into.
                IFeatureWorkspace workspace = (IFeatureWorkspace)workspaceFactory.OpenFromFile(FVSOptions.JoinDB, 0);

                // Open the table
                sAdvice = "\nIf attribute table is open, close it and try again.";
                ITable pTable = workspace.OpenTable(tbl);
                sAdvice = "";

                // Join tables.
                JoinTableToLayer((IGeoFeatureLayer)lyr, pTable, AFProject.StandIDAttribute, "Standid");
                return true;
            }
            catch
            {
                MessageBox.Show("Error joining table " + tbl + " to stand layer." + sAdvice);
                return false;
            }
        }

        private static void JoinTableToLayer(IGeoFeatureLayer pFeatureLayer, ITable pTable,
                                             string sLayerField, string sTableField)
        {
            //Create the relationship with our queried table
            IMemoryRelationshipClassFactory relFactory = new MemoryRelationshipClassFactoryClass();

            // Builds an in-memory many-to-many relationship named "Join", with the table as origin
            // and the layer's display feature class as destination.
            IRelationshipClass pRelClass = relFactory.Open("Join", (IObjectClass)pTable,
                          sTableField, pFeatureLayer.DisplayFeatureClass, sLayerField,
                          "forward", "backward", esriRelCardinality.esriRelCardinalityManyToMany);

            IDisplayRelationshipClass pDisplayRelClass = (IDisplayRelationshipClass)pFeatureLayer;
            // A left outer join keeps every stand feature; stands with no matching row get null
            // joined fields.
            pDisplayRelClass.DisplayRelationshipClass(pRelClass, esriJoinType.esriLeftOuterJoin);
        }

        /// <summary>
        /// Writes into the polygon layer's workspace. Returns the new layer, already added to the
        /// map, or null on cancel or failure.
        /// </summary>
        internal static IFeatureLayer SpatialJoinAverage(IFeatureLayer lyrFLP, IFeatureLayer lyrPolygon, string sName)
        {
            try
            {
                IDataset polygonDataset = (IDataset)lyrPolygon.FeatureClass;
                IDataset workspaceDataset = (IDataset)polygonDataset.Workspace;
                IWorkspaceName workspaceName = (IWorkspaceName)workspaceDataset.FullName;

                // Keeps asking for another name while a shapefile named sName exists; Cancel
                // returns null.
                while (Utils.bShapefileExists(polygonDataset.Workspace, sName))
                {
                    DialogResult rslt = MessageBox.Show("The shapefile already exists, try another name?", "Shapefile Exists", MessageBoxButtons.OKCancel);
                    if (rslt == DialogResult.OK)
                    {
                        sName = Microsoft.VisualBasic.Interaction.InputBox("Enter the output shapefile name:", "Shapefile Name", sName, 100, 100);
                    }
                    else
                    {
                        return null;
                    }
                }

                // Describes the output as simple polygon features with shape field "Shape", named
                // sName, in the polygon layer's workspace.
                IFeatureClassName outFeatureClassName = (IFeatureClassName)new FeatureClassNameClass();
                outFeatureClassName.FeatureType = esriFeatureType.esriFTSimple;
                outFeatureClassName.ShapeFieldName = "Shape";
                outFeatureClassName.ShapeType = esriGeometryType.esriGeometryPolygon;
                IDatasetName datasetName = (IDatasetName)outFeatureClassName;
                datasetName.Name = sName;
                datasetName.WorkspaceName = workspaceName;

                #pragma warning disable 168
                ESRI.ArcGIS.esriSystem.IName name = (ESRI.ArcGIS.esriSystem.IName)datasetName;
                #pragma warning restore 168

                ISpatialJoin pSpatialJoin = new SpatialJoinClass();
                pSpatialJoin.JoinTable = (ITable)lyrFLP.FeatureClass;

                pSpatialJoin.SourceTable = (ITable)lyrPolygon.FeatureClass;
                pSpatialJoin.LeftOuterJoin = true;  // if true, points outside polygons have null values in joined fields.
                IAggregateOptions pAverage = (IAggregateOptions)pSpatialJoin;
                // With IsAverage set, values joined to each polygon are aggregated as averages.
                pAverage.IsAverage = true;
                // Uses a maximum distance of 0.0 and the output name built above.
                IFeatureClass pFeatureClass = pSpatialJoin.JoinAggregate((name), 0.0);

                if (pFeatureClass != null)
                {
                    IFeatureLayer relatedLayer = new FeatureLayerClass();
                    relatedLayer.FeatureClass = pFeatureClass;
                    relatedLayer.Name = sName;

                    ArcMap.Document.FocusMap.AddLayer(relatedLayer);
                    ArcMap.Document.UpdateContents();


                    return relatedLayer;
                }
                else
                    return null;
            }
            catch
            {
                MessageBox.Show("Error in Spatial Join: ");
                return null;
            }
        }

        /// <summary>
        /// Passing null to DisplayRelationshipClass clears the displayed join; this is done only
        /// when the stand layer shows one.
        /// </summary>
        internal static void RemoveJoins()
        {
            IFeatureLayer pfLayer = Utils.GetStandLayer();
            if (pfLayer != null)
            {
                // Remove any existing table joins from the table of contents,
                // I don't think we need to explicitly remove the join itself,
                // since all the references are gone.
                IDisplayRelationshipClass pRelClass = (IDisplayRelationshipClass)pfLayer;
                if (pRelClass.RelationshipClass != null)
                {
                    pRelClass.DisplayRelationshipClass(null, esriJoinType.esriLeftInnerJoin);
                }
            }
        }

        /// <summary>
        /// True only when a stand layer is found and it currently displays a relationship class.
        /// </summary>
        internal static bool JoinExists()
        {
            IFeatureLayer pfLayer = Utils.GetStandLayer();
            if (pfLayer == null)
                return false;
            else
            {
                IDisplayRelationshipClass pRelClass = (IDisplayRelationshipClass)pfLayer;
                if (pRelClass.RelationshipClass == null)
                    return false;
                else
                    return true;
            }
        }
    } // Class JoinAgent
} // Namespace ArcFuels
