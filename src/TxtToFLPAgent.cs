/*
 * Turns a text table of XY points in the source folder into a point shapefile in the target folder
 * and adds a CFL field computed for each feature. ConvertXYFile opens the table through a
 * text-file workspace, wraps it in an XY event source that acts as an in-memory feature class, and
 * exports that to a shapefile. It then reopens the shapefile, adds a double field named CFL_m when
 * there are 20 FIL fields or CFL_ft otherwise, and fills it with CalculateCFL.
 */
using System;
using Microsoft.VisualBasic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.GeoDatabaseUI;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.GeoAnalyst;
using ESRI.ArcGIS.DataSourcesRaster;


namespace ArcFuels
{
    class TxtToFLPAgent
    {
        string mSourceFolder;
        string mTargetFolder;

        internal TxtToFLPAgent(string srcFolder, string tgtFolder)
            {
                mSourceFolder = srcFolder;
                mTargetFolder = tgtFolder;
            }

        /// <summary>
        /// Returns false on any exception, including one thrown after the export, so a shapefile
        /// can exist without its CFL values filled in.
        /// </summary>
        internal bool ConvertXYFile(string sFilename, string colX, string colY, string shpFilename, ISpatialReference spatref)
        {
            try
            {
                // Create the XY source
                IWorkspaceFactory workspaceFactory = (IWorkspaceFactory)Interaction.CreateObject("esriDataSourcesFile.TextFileWorkspaceFactory");
                IFeatureWorkspace sourceWorkspace = (IFeatureWorkspace)workspaceFactory.OpenFromFile(mSourceFolder, 0);
                ITable sourceTable = sourceWorkspace.OpenTable(sFilename);
                IDataset sourceDataset = (IDataset)sourceTable;
                IName sourceName = sourceDataset.FullName;

                // Create the XY event source props
                IXYEvent2FieldsProperties eventSourceProps = new XYEvent2FieldsPropertiesClass() as IXYEvent2FieldsProperties;
                eventSourceProps.XFieldName = colX;
                eventSourceProps.YFieldName = colY;

                // Create the XY event source
                IXYEventSourceName fcName = new XYEventSourceNameClass();
                fcName.EventProperties = eventSourceProps;
                if (spatref != null)
                {
                    fcName.SpatialReference = spatref;
                }
                fcName.EventTableName = sourceName;
                IName theName = (IName)fcName;
                // Opening the event source name builds the XY event source, which is then used
                // directly as a feature class.
                IXYEventSource eventSrc = (IXYEventSource)theName.Open();

                // In-memory feature class is made of the XY event source
                IFeatureClass sourceFeatClass = (IFeatureClass)eventSrc;

                // An empty name drops the last four characters of the table name, so "plots.txt"
                // becomes "plots".
                if (shpFilename == "") shpFilename = sFilename.Substring(0, sFilename.Length - 4);
                ExportFeatureClassToShapefile(sourceFeatClass, mTargetFolder, shpFilename);

                workspaceFactory = (IWorkspaceFactory)Interaction.CreateObject("esriDataSourcesFile.ShapefileWorkspaceFactory");
                IFeatureWorkspace shpWorkspace = (IFeatureWorkspace)workspaceFactory.OpenFromFile(mTargetFolder, 0);
                IFeatureClass shpFC = shpWorkspace.OpenFeatureClass(shpFilename);
                string sCFL;
                // The FIL count is read from the source feature class, and the same count picks
                // the class values in CalculateCFL.
                int n = RiskOptions.GetFILCount(sourceFeatClass);
                if (n == 20)
                {
                    sCFL = "CFL_m";
                }
                else
                {
                    sCFL = "CFL_ft";
                }
                Utils.AddAttribute(sCFL, esriFieldType.esriFieldTypeDouble, (ITable)shpFC);
                CalculateCFL(shpFC,sCFL); 
                return true;
            }

            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Export works through name objects; the null query filter, selection set and geometry
        /// definition export all features with their existing geometry into a shapefile workspace
        /// at sFolder.
        /// </summary>
        private static void ExportFeatureClassToShapefile(IFeatureClass fc, string sFolder, string shpFilename)
        {
            IDataset fcDataset = (IDataset)fc;
            IFeatureClassName fcName0 = (IFeatureClassName)fcDataset.FullName;
            IDatasetName fromDatasetName = (IDatasetName)fcName0;

            IFeatureClassName toFeatureClassName = new FeatureClassNameClass();
            IDatasetName toDatasetName = (IDatasetName)toFeatureClassName;
            toDatasetName.Name = shpFilename;

            IWorkspaceName shapefileWorkspaceName = new WorkspaceNameClass();
            shapefileWorkspaceName.PathName = sFolder;
            shapefileWorkspaceName.WorkspaceFactoryProgID = "esriDataSourcesFile.ShapefileWorkspaceFactory";

            toDatasetName.WorkspaceName = shapefileWorkspaceName;
            toFeatureClassName.FeatureType = esriFeatureType.esriFTSimple;
            toFeatureClassName.ShapeType = esriGeometryType.esriGeometryAny;
            toFeatureClassName.ShapeFieldName = "Shape";

            IExportOperation exportFCOperation = new ExportOperationClass();
            exportFCOperation.ExportFeatureClass(fromDatasetName, null, null,
                        null, toFeatureClassName, 0);
            
        }

        /// <summary>
        /// Copies the feature class into the file geodatabase at sFolder under the given name when
        /// the dataset allows copying, and shows a message otherwise.
        /// </summary>
        private static void ExportFeatureClassToGeodatabase(IFeatureClass fc, string sFolder,string shpFilename)
        {

            IDataset fcDataset = (IDataset)fc;

            // Specify the geodatabase on disk through a workspace factory.
            IWorkspaceFactory workspaceFactory =
                (IWorkspaceFactory)Interaction.CreateObject("esriDataSourcesGDB.FileGDBWorkspaceFactory");
            IWorkspace workspace = workspaceFactory.OpenFromFile(sFolder, 0);

            if (fcDataset.CanCopy())
            {
                fcDataset.Copy(shpFilename, workspace);
            }
            else
            {
                MessageBox.Show("Unabled to copy feature class");
            }
        }

        /// <summary>
        /// Computes CFL for each feature as the sum of each FIL value times a representative value
        /// for its class. Field indexes are looked up once, and the array is 1-based, so index 0 is
        /// unused. With 20 classes, class i counts as i * 0.5 - 0.25 (0.25, 0.75, up to 9.25), and
        /// class 20 uses TopFIL20Value. Otherwise classes 1 to 4 count as 1, 3, 5 and 7, class 5 as
        /// 10, and class 6 as TopFIL6Value. Example: values 0.2, 0.3 and 0.5 in classes 1 to 3 give
        /// 0.2 + 0.9 + 2.5 = 3.6.
        /// </summary>
        private void CalculateCFL(IFeatureClass fc, string sCFL)
        {
            IFields pFields = fc.Fields;
            int nBPDataFld = RiskOptions.GetBPFieldIndex(fc);
            int nFILCount = RiskOptions.GetFILCount(fc);
            string sFILPrefix = RiskOptions.GetFILPrefix(fc);
            int[] nFILDataFld = new int[nFILCount + 1];
            for (int i = 1; i <= nFILCount; i++)
            {
                nFILDataFld[i] = RiskOptions.GetFILFieldIndex(sFILPrefix,i,fc);
            }
            int iCFL = pFields.FindField(sCFL);
            // The update cursor writes each computed value back with UpdateFeature before it
            // advances to the next feature.
            IFeatureCursor pFCursor = fc.Update(null, false);
            int nCounter = 0;
            IFeature pFeature = pFCursor.NextFeature();

            while (pFeature != null)
            {
                float xposure, cfl;
                float xposures = 0;
                for (int i = 1; i <= nFILCount; i++)
                {
                    xposure = GetFeatureValue(nFILDataFld[i], pFeature);
                    if (nFILCount == 20)
                    {
                        if (i == 20)
                        {
                            cfl = RiskOptions.TopFIL20Value;
                        }
                        else
                        {
                            cfl = i * 0.5F - 0.25F; 
                        }
                    }
                    else
                    {
                        if (i == 6)
                        {
                            cfl = RiskOptions.TopFIL6Value;
                        }
                        else if (i == 5)
                        {
                            cfl = 10F;                        
                        }
                        else
                        {
                            cfl = i * 2 - 1;  
                        }
 
                    }
                    xposures += xposure * cfl;
                }
                pFeature.set_Value(iCFL, xposures);
                pFCursor.UpdateFeature(pFeature);
                pFeature = pFCursor.NextFeature();
                nCounter++;
            }
        }

        /// <summary>
        /// A missing field (index -1) and a value that does not parse both count as 0, so they add
        /// nothing to the CFL sum.
        /// </summary>
        private float GetFeatureValue(int idx, IFeature pFeature)
        {
            if (idx > -1)
            {
                float result;
                string sData = pFeature.get_Value(idx).ToString();
                if (float.TryParse(sData, out result))
                {
                    return result;
                }
                return 0F;
            }
            else
            {
                return 0F;
            }
        }

    }
}
