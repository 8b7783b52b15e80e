/*
 * Gathers static helpers used by the ArcMap add-in's dialogs. They convert data to rasters and
 * shapefiles, add layers to the map, fill combo boxes and list boxes, and build validation
 * messages that are concatenated into one error text. Every map lookup goes through GetLayerByName
 * on the focus map of ArcMap.Document. Raster and shapefile paths are built by joining a folder
 * string to a name, so folder arguments are expected to end with a backslash, as BrowseForFolder
 * and TempFolder produce. Three static counters name temporary rasters and shapefiles under the
 * output folder's temp subfolder, and ClearTempFolder walks them back to zero to delete what was
 * made.
 */
using System;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataManagementTools;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.GeoAnalyst;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geoprocessing;
using ESRI.ArcGIS.Geoprocessor;
using ESRI.ArcGIS.GeoDatabaseUI;
using System.IO;
using System.Data.OleDb;
using System.Data;
using Microsoft.Office.Interop;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.VisualBasic;
using ESRI.ArcGIS.Display;
using System.Collections.Generic;
using System.Text;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.esriSystem;

namespace ArcFuels
{
    /// <summary>
    /// Holds only static members, so the temporary-name counters below are shared by every caller
    /// for the life of the loaded assembly.
    /// </summary>
    class Utils
    {
        // For temp raster filenames
        static int FidRasterNo = 0;
        /// <summary>
        /// Each counter holds the highest suffix handed out so far for its kind of temporary data;
        /// the New...Name properties raise it, and ClearTempFolder deletes each suffix from that
        /// value down to 1 and leaves the counter at 0.
        /// </summary>
        static int TempRasterNo = 0;
        static int TempShapeNo = 0;

        #region ConvertFeatureLayer

        /// <summary>
        /// Rasterizes a feature layer from the map into an ESRI GRID in sFolder at the given cell
        /// size, returning null if the user cancels the name conflict prompt.
        /// </summary>
        internal static RasterDataset ConvertFeatureLayerToRaster(string sLayer, string sFolder, string sRaster, double CellSize)
        {
            // Make sure the target raster name is usable
            string sName = GetValidTargetRasterName(sFolder, sRaster);
            // An empty name means the user declined to overwrite and then cancelled the rename
            // prompt, so nothing is written.
            if (sName == "") return null;

            // The cast assumes the named layer exists and is a feature layer; a missing layer
            // yields null here and the FeatureClass access then throws.
            IFeatureLayer featureLayer = (IFeatureLayer)GetLayerByName(sLayer);
            IGeoDataset inDataset = (IGeoDataset)featureLayer.FeatureClass;

            // Get type of factory
            // Create factory
            IWorkspaceFactory workspaceFactory = (IWorkspaceFactory)Interaction.CreateObject("esriDataSourcesRaster.RasterWorkspaceFactory");
            // Create workspace
            IWorkspace outWorkspace = workspaceFactory.OpenFromFile(sFolder, 0);

            // The same conversion object is used through two interfaces: its analysis environment
            // fixes the cell size before the conversion call reads it.
            RasterConversionOp conversionOp = new RasterConversionOpClass();
            IRasterAnalysisEnvironment env = (IRasterAnalysisEnvironment)conversionOp;
            // The cell size is boxed into an object because SetCellSize takes it by reference as a
            // variant.
            object cellSize = CellSize;
            env.SetCellSize(esriRasterEnvSettingEnum.esriRasterEnvValue, ref cellSize);
            IConversionOp convOp = (IConversionOp)conversionOp;
            return (RasterDataset)convOp.ToRasterDataset(inDataset, "GRID", outWorkspace, sName);
        }

        /// <summary>
        /// Returns a one-line message ending in a newline when the raster name is taken, or an
        /// empty string, so results can be concatenated with other checks.
        /// </summary>
        internal static string FileConflictMsg(string sFolder, string sRasterName)
        {
            if (bRasterExists(sFolder, sRasterName))
            {
                return "A raster already exists with the name:\n" + sRasterName + "\n";
            }
            return "";
        }

        /// <summary>
        /// Resolves a name collision interactively, first offering to overwrite and then to rename,
        /// and creates the target folder before returning the usable name.
        /// </summary>
        internal static string GetValidTargetRasterName(string sFolder, string sName)
        {
            if (bUnresolvedFileConflict(sFolder, sName))
            {
                sName = NewRasterNameQuery(sFolder, sName);
                if (sName == "") return "";
            }
            // EnsureFolderExists strips everything after the last backslash, so sFolder must end
            // with one for the folder itself to be created.
            EnsureFolderExists(sFolder);
            return sName;
        }

        /// <summary>
        /// Returns true when a conflict remains, meaning the user declined to overwrite or deletion
        /// failed; returns false when no raster existed or it was deleted.
        /// </summary>
        internal static bool bUnresolvedFileConflict(string sFolder, string sRasterName)
        {
            if (bRasterExists(sFolder, sRasterName))
            {
                DialogResult result = MessageBox.Show("A raster already exists with the name:\n" + sRasterName +
                    "\nDo you want to replace the existing raster?", "Delete Existing Raster?", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    try
                    {
                        // The .aux.xml sidecar is removed before the dataset itself so no stale
                        // metadata is left beside a new raster of the same name.
                        DeleteIfFound(sFolder + sRasterName + ".aux.xml");
                        // If OpenRasterDataset returns null, Delete throws and the catch reports
                        // the failure and keeps the conflict open.
                        IDataset ds = (IDataset)OpenRasterDataset(sFolder, sRasterName);
                        ds.Delete();
                        return false;
                    }
                    catch
                    {
                        MessageBox.Show("Unable to delete existing raster.");
                        return true;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Prompts until the user supplies a name not already used in sFolder; an empty reply,
        /// which is what InputBox returns on cancel, aborts with an empty string.
        /// </summary>
        private static string NewRasterNameQuery(string sFolder, string oldName)
        {
            string sName = Interaction.InputBox("Do you want to use a different name for the raster?\nProvide a new name or cancel the operation.", "Rename Raster?", oldName, 100, 100);
            if (sName == "") return "";
            // Each new answer is rechecked, so a user who types another taken name is asked again
            // with that name prefilled.
            while (bRasterExists(sFolder, sName))
            {
                sName = Interaction.InputBox("That name is already in use.\nDo you want to try a different name?\nProvide a new name or cancel the operation.", "Rename Raster?", sName, 100, 100);
                if (sName == "") return "";
            }
            return sName;
        }

        #endregion

        #region ConvertXYFile

        /// <summary>
        /// Builds point features from the X and Y columns of a delimited text file and writes them
        /// as a shapefile; any failure along the way returns false with no message.
        /// </summary>
        internal static bool ConvertXYFile(string inFolder, string inFilename, string outFolder, string shpFilename, string colX, string colY, ISpatialReference spatref)
        {
            // For this routine, inFilename is not a full path

            try
            {
                // Get input file
                // Get type of factory
                // Create factory
                IWorkspaceFactory workspaceFactory = (IWorkspaceFactory)Interaction.CreateObject("esriDataSourcesFile.TextFileWorkspaceFactory");
                // Create feature workspace
                IFeatureWorkspace inWorkspace = (IFeatureWorkspace)workspaceFactory.OpenFromFile(inFolder, 0);
                // Get table query
                ITable sourceTable = inWorkspace.OpenTable(inFilename);
                // The table's FullName is the name object the XY event source needs to find the
                // text table, rather than the open table itself.
                IDataset dataset = (IDataset)sourceTable;
                IName fromName = dataset.FullName;

                IXYEvent2FieldsProperties eventProps = new XYEvent2FieldsPropertiesClass(); 
                eventProps.XFieldName = colX;
                eventProps.YFieldName = colY;
                IXYEventSourceName eventSourceName = new XYEventSourceNameClass(); 
                eventSourceName.EventProperties = (IXYEventProperties)eventProps; 
                // With no spatial reference the event source is created without one, leaving the
                // output shapefile undefined in space.
                if(spatref != null) eventSourceName.SpatialReference = spatref;
                eventSourceName.EventTableName = fromName;
                IName name = (IName)eventSourceName;
                // Opening the name object yields an in-memory event source whose rows become point
                // features, which is then treated as a feature class.
                IXYEventSource eventSource = (IXYEventSource)name.Open();

                // Export features to output shapefile
                IFeatureClass fc = (IFeatureClass)eventSource;
                ExportFeatureClassToShapefile(fc, outFolder, shpFilename);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Describes the output as a simple-feature shapefile named shpFilename in sFolder and asks
        /// the export operation to copy the feature class into it.
        /// </summary>
        private static void ExportFeatureClassToShapefile(IFeatureClass fc, string sFolder, string shpFilename)
        {
            IDataset pSetIn = (IDataset)fc; 
            IFeatureClassName fcNameIn = (IFeatureClassName)pSetIn.FullName; 
            IDatasetName nameIn = (IDatasetName)fcNameIn; 
            IFeatureClassName fcNameOut = new FeatureClassNameClass(); 
            IDatasetName nameOut = (IDatasetName)fcNameOut; 
            nameOut.Name = shpFilename; 
            IWorkspaceName workspaceName = new WorkspaceNameClass(); 
            workspaceName.PathName = sFolder; 
            workspaceName.WorkspaceFactoryProgID = "esriDataSourcesFile.ShapefileWorkspaceFactory"; 
            nameOut.WorkspaceName = workspaceName; 
            // The output is described as simple features with a field named Shape, and the
            // geometry type is left open as esriGeometryAny.
            fcNameOut.FeatureType = esriFeatureType.esriFTSimple; 
            fcNameOut.ShapeType = esriGeometryType.esriGeometryAny; 
            fcNameOut.ShapeFieldName = "Shape"; 
            IExportOperation exportOperation = new ExportOperationClass(); 
            // Null query filter and null selection set mean every feature of the input is
            // exported.
            exportOperation.ExportFeatureClass(nameIn, null, null, null, fcNameOut, 0);
        }

        #endregion

        # region Tab 2 Spread

        /// <summary>
        /// Copies a space-delimited FSim text file into a comma-delimited file with a fixed header
        /// row, overwriting outPath; any error shows a message and returns false.
        /// </summary>
        internal static bool CopyFSimFile(string inPath, string outPath)
        {
            try
            {
                // Read in fsim file
                using (FileStream outstream = new FileStream(outPath, FileMode.Create, FileAccess.Write))
                {
                    // Nested using blocks close the writer before the outer file stream, so all
                    // buffered text reaches the disk.
                    using (StreamWriter writer = new StreamWriter(outstream))
                    {
                        // Print header
                        writer.WriteLine("Thread, XStart, YStart, BurnDay, FireSize, SimYear, StartDay, StartERC, BurnMin");
                        // Convert blanks to commas and store contents in a string
                        string sLine;
                        using (StreamReader reader = new StreamReader(inPath))
                        {
                            // Each line is processed on its own, so line count and order are
                            // preserved; the header is the only added line.
                            for (sLine = reader.ReadLine(); sLine != null; sLine = reader.ReadLine())
                            {
                                StringBuilder sb = new StringBuilder();
                                foreach (char c in sLine)
                                {
                                    // Every single space becomes a comma and space: "1 250 300"
                                    // becomes "1, 250, 300", and two spaces in a row give an empty
                                    // field between commas.
                                    if (c == ' ')
                                    {
                                        sb.Append(", ");
                                    }
                                    else sb.Append(c);
                                }
                                writer.WriteLine(sb);
                            }
                        }
                    }
                }
                return true;
            }
            catch
            {
                MessageBox.Show("Error reading FSim file\n" + inPath, "Error");
                return false;
            }
        }

        /// <summary>
        /// Imports an ESRI ASCII grid file into a GRID raster named sRasterName inside sFolder,
        /// returning null after a message on failure.
        /// </summary>
        internal static IRasterDataset AsciiToRaster(string sAsciiPath, string sFolder, string sRasterName, bool bInteger)
        {
            try
            {
                // Get type of factory
                // Create factory
                IWorkspaceFactory workspaceFactory = (IWorkspaceFactory)Interaction.CreateObject("esriDataSourcesRaster.RasterWorkspaceFactory");
                // Create workspace 
                IWorkspace outWorkspace = workspaceFactory.OpenFromFile(sFolder, 0);

                IRasterImportOp2 pRasterOp = new RasterConversionOpClass() as IRasterImportOp2;
                // bInteger selects an integer or a floating-point output grid.
                IRasterDataset rds = pRasterOp.ImportFromASCII(sAsciiPath, outWorkspace, sRasterName, "GRID", bInteger);
                return rds;
            }
            catch (Exception err)
            {
                MessageBox.Show("Unable to convert ASCII to Raster: " + err);
                return null;
            }
        }

        #endregion

        #region SpatialReference

        /// <summary>
        /// Fills the combo box with spatial reference names and maps each name to its object in
        /// dct, the map's own reference first and then each valid layer's.
        /// </summary>
        internal static void LoadSpatialReferences(ComboBox cbo, System.Collections.Generic.Dictionary<string, ISpatialReference> dct)
        {
            // Only the combo box is cleared; entries already in dct stay, and the first Add throws
            // if the map's name is already a key.
            cbo.Items.Clear();
            IMap pFocusMap = (IMap)ArcMap.Document.FocusMap;
            // From the map FIRST
            ISpatialReference spatref = pFocusMap.SpatialReference;
            if (spatref != null)
            {
                cbo.Items.Add(spatref.Name);
                dct.Add(spatref.Name, spatref);
            }

            // Then get the rest from layers
            for (int i = 0; i <= pFocusMap.LayerCount - 1; i++)
            {
                ILayer pTryLayer = pFocusMap.get_Layer(i);
                if (pTryLayer.Valid)
                {
                    spatref = GetSpatialReference(pTryLayer.Name);
                    if (spatref != null)
                    {
                        // References are keyed by name, so two layers whose references share a
                        // name add one entry.
                        if (!dct.ContainsKey(spatref.Name))
                        {
                            cbo.Items.Add(spatref.Name);
                            dct.Add(spatref.Name, spatref);
                        }
                    }
                }
            }
            // Select the first one
            if (dct.Count == 1)
            {
                cbo.SelectedIndex = 0;
            }
        }

        // Get the Spatial Reference by layer name, dispatching the correct routine for layer type:
        internal static ISpatialReference GetSpatialReference(string sName)
        {
            // A name that matches no layer, or a layer that is neither raster nor feature, falls
            // through to null.
            ILayer lyr = GetLayerByName(sName);
            if (lyr is IRasterLayer)        // Type is RasterLayer and subclass CompositeRasterLayer
            {
                // Goes through GetRasterByName, which shows a message box if the layer is missing
                // or of the wrong type.
                IRaster ras = GetRasterByName(sName);
                return GetSpatialReference(ras);
            }
            if (lyr is IFeatureLayer)
            {
                // The feature layer is cast directly to IGeoDataset to read its spatial reference.
                IGeoDataset gds = (IGeoDataset)lyr;
                return gds.SpatialReference;
            }
            return null;
        }

        /// <summary>
        /// Reads the spatial reference from band 0 of the raster's band collection; a null raster
        /// gives null.
        /// </summary>
        internal static ISpatialReference GetSpatialReference(IRaster ras)
        {
            if (ras != null)
            {
                // Get raster's band(0) so we can get the spatial reference 
                IRasterBandCollection inputRasBands = (IRasterBandCollection)ras;
                IRasterProps pRasterProps = (IRasterProps)inputRasBands.Item(0);
                return pRasterProps.SpatialReference;
            }
            return null;
        }

        /// <summary>
        /// Rewrites the spatial reference stored with the dataset rather than projecting its cells;
        /// a null dataset is ignored and a failure only shows a message.
        /// </summary>
        internal static void SetSpatialReference(IRasterDataset rds, ISpatialReference spatref)
        {
            if (rds != null)
            {
                try
                {
                    IGeoDatasetSchemaEdit2 geoDSE = (IGeoDatasetSchemaEdit2)rds;
                    geoDSE.AlterSpatialReference(spatref);
                }
                catch
                {
                    MessageBox.Show("Unable to assign Spatial Reference");
                }
            }
        }

        internal static bool SpatialReferencesMismatch(ISpatialReference sr1, string sName)
        {
            ISpatialReference sr2 = GetSpatialReference(sName);
            return SpatialReferencesMismatch(sr1, sr2);
        }

        internal static bool SpatialReferencesMismatch(ISpatialReference sr1, IRaster ras)
        {
            ISpatialReference sr2 = GetSpatialReference(ras);
            return SpatialReferencesMismatch(sr1, sr2);
        }

        /// <summary>
        /// Two references count as matching when both are null or when their Name strings are
        /// equal; exactly one null counts as a mismatch, and parameters are not compared beyond the
        /// name.
        /// </summary>
        internal static bool SpatialReferencesMismatch(ISpatialReference sr1, ISpatialReference sr2)
        {
            if (sr1 == null && sr2 == null)
            {
                return false;
            }
            if (sr1 == null || sr2 == null)
            {
                return true;
            }
            if (sr1.Name == sr2.Name)
            {
                return false;       // i.e. srs match
            }
            return true;
        }

        #endregion

        #region Layers

        /// <summary>
        /// Lists the name of each valid layer in the focus map, including layers inside group
        /// layers, since enumeration is recursive.
        /// </summary>
        internal static void LoadAllLayerNames(ComboBox cbo)
        {
            cbo.Items.Clear();
            // Loop through all layers and add names to combobox or list
            IMap pFocusMap = (IMap)ArcMap.Document.FocusMap;
            // A null UID puts no type filter on the enumeration, and true descends into group
            // layers.
            IEnumLayer pEnumLayer = pFocusMap.get_Layers(null, true);
            pEnumLayer.Reset();
            ILayer pTryLayer = pEnumLayer.Next();
            while (pTryLayer != null)
            {
                // Layers whose data source cannot be found report Valid as false and are left out.
                if (pTryLayer.Valid)
                {
                    cbo.Items.Add(pTryLayer.Name);
                }
                pTryLayer = pEnumLayer.Next();
            }
        }

        /// <summary>
        /// Same listing as the combo box overload, written to a list box.
        /// </summary>
        internal static void LoadAllLayerNames(ListBox lst)
        {
            lst.Items.Clear();
            IMap pFocusMap = (IMap)ArcMap.Document.FocusMap;
            IEnumLayer pEnumLayer = pFocusMap.get_Layers(null, true);
            pEnumLayer.Reset();
            ILayer pTryLayer = pEnumLayer.Next();
            while (pTryLayer != null)
            {
                if (pTryLayer.Valid)
                {
                    lst.Items.Add(pTryLayer.Name);
                }
                pTryLayer = pEnumLayer.Next();
            }
        }

        /// <summary>
        /// Lists only valid raster layers, found by testing each enumerated layer for IRasterLayer.
        /// </summary>
        internal static void LoadRasterLayerNames(ComboBox cbo)
        {
            cbo.Items.Clear();
            // Loop through all layers and add names to combobox or list
            IMap pFocusMap = (IMap)ArcMap.Document.FocusMap;
            IEnumLayer pEnumLayer = pFocusMap.get_Layers(null, true);
            pEnumLayer.Reset();
            ILayer pTryLayer = pEnumLayer.Next();
            while (pTryLayer != null)
            {
                if (pTryLayer.Valid && pTryLayer is IRasterLayer)
                {
                    cbo.Items.Add(pTryLayer.Name);
                }
                pTryLayer = pEnumLayer.Next();
            }
        }

        /// <summary>
        /// Same raster-only listing as the combo box overload, written to a list box.
        /// </summary>
        internal static void LoadRasterLayerNames(ListBox lst)
        {
            lst.Items.Clear();
            // Loop through all layers and add names to combobox or list
            IMap pFocusMap = (IMap)ArcMap.Document.FocusMap;
            IEnumLayer pEnumLayer = pFocusMap.get_Layers(null, true);
            pEnumLayer.Reset();
            ILayer pTryLayer = pEnumLayer.Next();
            while (pTryLayer != null)
            {
                if (pTryLayer.Valid && pTryLayer is IRasterLayer)
                {
                    lst.Items.Add(pTryLayer.Name);
                }
                pTryLayer = pEnumLayer.Next();
            }
        }

        /// <summary>
        /// Lists valid feature layers, letting the map filter the enumeration by interface instead
        /// of testing each layer.
        /// </summary>
        internal static void LoadFeatureLayerNames(ComboBox cbo)
        {
            cbo.Items.Clear();
            // Loop through all layers and add names to combobox or list
            IMap pFocusMap = (IMap)ArcMap.Document.FocusMap;

            // Filter out annotation
            UID pUID = new UIDClass();
            // The UID limits get_Layers to layers implementing the interface named in the trailing
            // comment.
            pUID.Value = "{E156D7E5-22AF-11D3-9F99-00C04F6BC78E}";     // IFeatureLayer 

            IEnumLayer pEnumLayer = pFocusMap.get_Layers(pUID, true);
            pEnumLayer.Reset();
            ILayer pTryLayer = pEnumLayer.Next();
            while (pTryLayer != null)
            {
                if (pTryLayer.Valid)
                {
                    cbo.Items.Add(pTryLayer.Name);
                }
                pTryLayer = pEnumLayer.Next();
            }
        }

        /// <summary>
        /// Same feature-layer listing as the combo box overload, written to a list box.
        /// </summary>
        internal static void LoadFeatureLayerNames(ListBox lst)
        {
            lst.Items.Clear();
            // Loop through all layers and add names to combobox or list
            IMap pFocusMap = (IMap)ArcMap.Document.FocusMap;

            // Filter out annotation
            UID pUID = new UIDClass();
            pUID.Value = "{E156D7E5-22AF-11D3-9F99-00C04F6BC78E}";     // IFeatureLayer 

            IEnumLayer pEnumLayer = pFocusMap.get_Layers(pUID, true);
            pEnumLayer.Reset();
            ILayer pTryLayer = pEnumLayer.Next();
            while (pTryLayer != null)
            {
                if (pTryLayer.Valid)
                {
                    lst.Items.Add(pTryLayer.Name);
                }
                pTryLayer = pEnumLayer.Next();
            }
        }

        /// <summary>
        /// Opens a raster file as a layer and puts it in the named group, or at the top of the map
        /// when no group applies.
        /// </summary>
        internal static IRasterLayer CreateLayerFromRaster(string sPath, string sGroup)
        {
            IRasterLayer rl = new RasterLayerClass();
            rl.CreateFromFilePath(sPath);
            if (rl != null)
            {
                // GetGroupLayer returns null for an empty group name or a clash with a non-group
                // layer, and both cases fall back to adding the layer to the map.
                IGroupLayer gl = GetGroupLayer(sGroup);
                if (gl != null)
                {
                    gl.Add(rl);
                }
                else
                {
                    ArcMap.Document.FocusMap.AddLayer(rl);
                }
            }
            // UpdateContents refreshes the table of contents so the new layer shows up.
            ArcMap.Document.UpdateContents();
            return rl;
        }

        // For Fire2.0 param grids
        internal static IRasterLayer CreateLayerFromGdbRaster(string sName, string gdbPath, string sGroup)
        {
            // The raster is read from a file geodatabase by dataset name, not from a file path.
            IRasterDataset rasterDataSet = OpenGDBRasterDataset(sName, gdbPath);
            IRasterLayer m_rasterLayer = new RasterLayerClass();
            m_rasterLayer.CreateFromDataset(rasterDataSet);

            IMxDocument pMxDoc = ArcMap.Document;
            if (m_rasterLayer != null)
            {
                IGroupLayer gl = GetGroupLayer(sGroup);
                if (gl != null)
                {
                    gl.Add(m_rasterLayer);
                }
                else
                {
                    pMxDoc.FocusMap.AddLayer(m_rasterLayer);
                }
            }
            pMxDoc.UpdateContents();
            return m_rasterLayer;
        }

        /// <summary>
        /// Opens the file geodatabase at gdbPath as a raster workspace and returns the named raster
        /// dataset; errors are not caught here.
        /// </summary>
        private static IRasterDataset OpenGDBRasterDataset(string sName, string gdbPath)
        {
            IWorkspaceFactory wsf = (IWorkspaceFactory)Interaction.CreateObject("esriDataSourcesGDB.FileGDBWorkspaceFactory");
            IRasterWorkspaceEx ws = (IRasterWorkspaceEx)wsf.OpenFromFile(gdbPath, 0);
            return ws.OpenRasterDataset(sName);
        }

        /// <summary>
        /// Opens a shapefile by name from sFolder, wraps it in a feature layer named after the
        /// file, and places it like the raster helpers do.
        /// </summary>
        internal static IFeatureLayer CreateLayerFromShapefile(string sFolder, string sFilename, string sGroup)
        {
            IMxDocument pMxDoc = ArcMap.Document;

            // Open the shapefile
            IWorkspaceFactory workspaceFactory = (IWorkspaceFactory)Interaction.CreateObject("esriDataSourcesFile.ShapefileWorkspaceFactory");
            IWorkspace pFWorkspace = workspaceFactory.OpenFromFile(sFolder, 0);
            IFeatureWorkspace pFeatureWS = pFWorkspace as IFeatureWorkspace;
            IFeatureClass fc = pFeatureWS.OpenFeatureClass(sFilename);

            IFeatureLayer m_FeatureLayer = new FeatureLayerClass();
            m_FeatureLayer.FeatureClass = fc;
            // The layer's display name is set to the file name so GetLayerByName can find it
            // again.
            m_FeatureLayer.Name = sFilename;
            if (m_FeatureLayer != null)
            {
                IGroupLayer gl = GetGroupLayer(sGroup);
                if (gl != null)
                {
                    gl.Add(m_FeatureLayer);
                }
                else
                {
                    pMxDoc.FocusMap.AddLayer(m_FeatureLayer);
                }
            }
            pMxDoc.UpdateContents();
            return m_FeatureLayer;
        }

        // From gdb featureclass
        internal static IFeatureLayer CreateFeatureLayerFromGDB(string sName, string sFolder, string sGroup)
        {
            // Get the gdb dataset
            IWorkspaceFactory wsf = (IWorkspaceFactory)Interaction.CreateObject("esriDataSourcesGDB.FileGDBWorkspaceFactory");
            // The file geodatabase is opened as a feature workspace, so sFolder is the .gdb path
            // and sName a feature class inside it.
            IFeatureWorkspace ws = (IFeatureWorkspace)wsf.OpenFromFile(sFolder, 0);
            IFeatureClass fc = ws.OpenFeatureClass(sName);

            IFeatureLayer m_FeatureLayer = new FeatureLayerClass();
            m_FeatureLayer.FeatureClass = fc;
            m_FeatureLayer.Name = sName;

            IMxDocument pMxDoc = ArcMap.Document;
            if (m_FeatureLayer != null)
            {
                IGroupLayer gl = GetGroupLayer(sGroup);
                if (gl != null)
                {
                    gl.Add(m_FeatureLayer);
                }
                else
                {
                    pMxDoc.FocusMap.AddLayer(m_FeatureLayer);
                }
            }
            pMxDoc.UpdateContents();
            return m_FeatureLayer;
        }

        // For deleting xy shapes from TOC
        internal static void RemoveFeatureLayer(IFeatureLayer lyr)
        {
            // Removes the layer from the focus map's contents only; the data on disk is untouched.
            ArcMap.Document.FocusMap.DeleteLayer(lyr);
        }

        #endregion

        #region Attributes

        // For populating combobox or listbox for feature layer attributes
        internal static void LoadAttributes(IFeatureClass fc, ComboBox cbo)
        {
            cbo.Items.Clear();
            AppendAttributes(fc, cbo);
        }

        /// <summary>
        /// Lists each field name of the feature class in the list box, in field order; a null
        /// feature class leaves it empty.
        /// </summary>
        internal static void LoadAttributes(IFeatureClass fc, ListBox lst)
        {
            lst.Items.Clear();
            if (fc != null)
            {
                IFields fields = fc.Fields;
                IField field;
                int i = 0;
                for (i = 0; i <= fields.FieldCount - 1; i++)
                {
                    field = fields.get_Field(i);
                    lst.Items.Add(field.Name);
                }
            }
        }

        /// <summary>
        /// Adds field names without clearing first, so callers can put their own entries before the
        /// fields.
        /// </summary>
        internal static void AppendAttributes(IFeatureClass fc, ComboBox cbo)
        {
            if (fc != null)
            {
                IFields fields = fc.Fields;
                IField field;
                int i = 0;
                for (i = 0; i <= fields.FieldCount - 1; i++)
                {
                    field = fields.get_Field(i);
                    cbo.Items.Add(field.Name);
                }
            }
        }

        /// <summary>
        /// Matches field names without regard to case, so "Acres" finds a field named "ACRES"; a
        /// null feature class returns false.
        /// </summary>
        internal static bool AttributeExists(string sName, IFeatureClass fc)
        {
            if (fc != null)
            {
                IFields fields = fc.Fields;
                IField field = null;
                int i = 0;
                for (i = 0; i <= fields.FieldCount - 1; i++)
                {
                    field = fields.get_Field(i);
                    if (Strings.UCase(field.Name) == Strings.UCase(sName))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Adds one nullable field of the given type to the table; the schema change can fail, for
        /// example on a duplicate name, and that is reported and returns false.
        /// </summary>
        internal static bool AddAttribute(string sName, esriFieldType typ, ITable tbl)
        {
            try
            {
                IField field = new FieldClass();
                IFieldEdit fieldEdit = (IFieldEdit)field;
                // The _2 setters are the writable forms used when the field is being defined,
                // before it is added to the table.
                fieldEdit.Name_2 = sName;
                fieldEdit.IsNullable_2 = true;
                fieldEdit.Type_2 = typ;
                tbl.AddField(field);
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show("Error creating field: " + sName + ": " + e.Message);
                return false;
            }
        }

        #endregion

        #region Required Layers

        // For Parameter dialog
        internal static IFeatureLayer GetStandLayer()
        {
            // The stand layer is looked up by the name in AFProject.StandShapefile, so it must be
            // in the map under that name.
            ILayer lyr = GetLayerByName(AFProject.StandShapefile);
            if (lyr == null)
            {
                MessageBox.Show("The Stand layer was not found in the TOC");
                return null;
            }
            if (lyr is IFeatureLayer)
            {
                return lyr as IFeatureLayer;
            }
            MessageBox.Show("Stand layer is not the correct type");
            return null;
        }

        /// <summary>
        /// Returns the group layer with the given name, creating an empty one at the top of the map
        /// when none exists.
        /// </summary>
        internal static IGroupLayer GetGroupLayer(string sName)
        {
            // An empty name is the signal used by callers to place a layer directly in the map.
            if (string.IsNullOrEmpty(sName)) return null;
            ILayer lyr = GetLayerByName(sName);
            if (lyr == null)
            {
                lyr = new GroupLayerClass();
                lyr.Name = sName;
                ArcMap.Document.FocusMap.AddLayer(lyr);
                return (IGroupLayer)lyr;
            }
            // A non-group layer of the same name cannot hold other layers, so the user is asked to
            // rename it and null is returned.
            if (lyr is GroupLayer)
            {
                return (IGroupLayer)lyr;
            }
            MessageBox.Show("There is a layer named " + sName + " which is not a Group Layer.\nPlease rename that layer and repeat the operation.");
            return null;
        }

        // For Fuels Attributes dialog
        internal static IRaster GetRasterByName(string sName)
        {
            // Returns the raster behind a raster layer in the map, or null after telling the user
            // why.
            ILayer lyr = GetLayerByName(sName);
            if (lyr == null)
            {
                MessageBox.Show("Layer " + sName + " not found in TOC");
                return null;
            }
            // Note that IRasterLayer applies to rasters and rast catalogs, and is a subclass of CompositeRasterLayer
            if (lyr is IRasterLayer)
            {
                return ((IRasterLayer)lyr).Raster;
            }
            MessageBox.Show("Layer " + sName + " is not the correct type");
            return null;
        }

        /// <summary>
        /// Finds the first layer, nested ones included, whose name matches without regard to case;
        /// with two layers named alike only the first in enumeration order is found.
        /// </summary>
        internal static ILayer GetLayerByName(string sName)
        {
            ILayer pTryLayer = null;
            // Loop through all layers
            IMap pFocusMap = ArcMap.Document.FocusMap;

            IEnumLayer pEnumLayer = pFocusMap.get_Layers(null, true);
            pEnumLayer.Reset();
            pTryLayer = pEnumLayer.Next();

            while (pTryLayer != null)
            {
                // Both sides are upper-cased, so "fuels" and "FUELS" match; sName must not be null
                // or ToUpper throws.
                if (pTryLayer.Name.ToUpper() == sName.ToUpper())
                {
                    return pTryLayer;
                }
                else
                {
                    pTryLayer = pEnumLayer.Next();
                }
            }
            return null;
        }

        #endregion

        #region OpenFile

        /// <summary>
        /// Shows an open-file dialog and writes the chosen path into the text box; cancelling
        /// leaves the box unchanged.
        /// </summary>
        internal static void BrowseForFile(string sTitle, string sFilter, string sFolder, TextBox TextBox1)
        {
            string sResult = OpenFileDialog(sTitle, sFilter, sFolder);
            if (!string.IsNullOrEmpty(sResult))
            {
                TextBox1.Text = sResult;
            }
        }

        /// <summary>
        /// Returns the full path the user picked, or an empty string on cancel; the first filter
        /// entry is selected by default.
        /// </summary>
        internal static string OpenFileDialog(string sTitle, string sFilter, string sFolder)
        {
            using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
            {
                openFileDialog1.Title = sTitle;
                openFileDialog1.FileName = "";
                if (!string.IsNullOrEmpty(sFolder)) openFileDialog1.InitialDirectory = sFolder;
                openFileDialog1.Filter = sFilter;
                openFileDialog1.FilterIndex = 1;
                DialogResult result = openFileDialog1.ShowDialog();
                if (result == DialogResult.OK) return openFileDialog1.FileName;
                return "";
            }
        }

        /// <summary>
        /// Shows a save dialog and writes the chosen path into the text box; cancelling leaves the
        /// box unchanged.
        /// </summary>
        internal static void BrowseForOutputFile(string sTitle, string sFilter, string sFolder, string sExt, TextBox TextBox1)
        {
            string sResult = SaveFileDialog(sTitle, sFilter, sFolder, sExt);
            if (!string.IsNullOrEmpty(sResult))
            {
                TextBox1.Text = sResult;
            }
        }

        /// <summary>
        /// DefaultExt is added to a typed name that has no extension; the return is empty on
        /// cancel.
        /// </summary>
        internal static string SaveFileDialog(string sTitle, string sFilter, string sFolder, string sExt)
        {
            using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
            {
                saveFileDialog1.Title = sTitle;
                saveFileDialog1.FileName = "";
                if (!string.IsNullOrEmpty(sFolder)) saveFileDialog1.InitialDirectory = sFolder;
                saveFileDialog1.Filter = sFilter;
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.DefaultExt = sExt;
                DialogResult result = saveFileDialog1.ShowDialog();
                if (result == DialogResult.OK) return saveFileDialog1.FileName;
                return "";
            }
        }

        internal static void BrowseForFolder(string sTitle, string sPath, TextBox TextBox1)
        {
            using (FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog())
            {
                folderBrowserDialog1.Description = sTitle;
                if (!string.IsNullOrEmpty(sPath)) folderBrowserDialog1.SelectedPath = sPath;
                DialogResult result = folderBrowserDialog1.ShowDialog();
                // A trailing backslash is appended because other helpers join folders and names by
                // plain string concatenation.
                if (result == DialogResult.OK) TextBox1.Text = folderBrowserDialog1.SelectedPath + "\\";
            }
        }

        // For Visualize dialog
        internal static void RunIfFound(string sExePath)
        {
            // Launches an executable without waiting for it, after checking the path is given and
            // the file exists.
            if (string.IsNullOrEmpty(sExePath))
            {
                MessageBox.Show("Program name is missing.");
                return;
            }
            if (!System.IO.File.Exists(sExePath))
            {
                MessageBox.Show(sExePath + " not found.");
                return;
            }
            // false and -1 tell Shell not to wait for the program to finish.
            Interaction.Shell(sExePath, AppWinStyle.NormalFocus, false, -1);
        }

        /// <summary>
        /// Starts sExePath with sFilePath as its argument, each checked for existence first.
        /// </summary>
        internal static void OpenIfFound(string sExePath, string sFilePath)
        {
            if (string.IsNullOrEmpty(sFilePath))
            {
                MessageBox.Show("Unable to open file, file name is missing.");
                return;
            }
            if (!System.IO.File.Exists(sFilePath))
            {
                MessageBox.Show("Unable to open file, " + sFilePath + " not found.");
                return;
            }
            if (string.IsNullOrEmpty(sExePath) || !System.IO.File.Exists(sExePath))
            {
                MessageBox.Show("Program to open " + sFilePath + " was not found.");
                return;
            }
            // The file path is wrapped in quotes so a path with spaces reaches the program as one
            // argument; the executable path is not quoted.
            Interaction.Shell(sExePath + " \"" + sFilePath + "\"", AppWinStyle.NormalFocus, false, -1);
        }

        /// <summary>
        /// Deletes a file when present and does nothing otherwise.
        /// </summary>
        internal static void DeleteIfFound(string sFilePath)
        {
            // This is for blank ASPECT header file
            if (System.IO.File.Exists(sFilePath))
            {
                System.IO.File.Delete(sFilePath);
            }
        }

        #endregion

        #region FileMsg

        /// <summary>
        /// Checks an input file path and returns an empty string when it exists, or a message
        /// ending in a newline naming the item.
        /// </summary>
        internal static string InvalidFileMsg(string sFilePath, string sName)
        {
            if (string.IsNullOrEmpty(sFilePath))
            {
                return (sName + " is missing\n");
            }

            try
            {
                // The catch covers a check that throws, and reports the path as invalid rather
                // than missing.
                if (System.IO.File.Exists(sFilePath)) return "";
                return (sName + " " + sFilePath + " not found\n");
            }
            catch
            {
                return (sName + " path " + sFilePath + " is not a valid path\n");
            }
        }

        /// <summary>
        /// Same check as InvalidFileMsg, applied to a folder.
        /// </summary>
        internal static string InvalidFolderMsg(string sPath, string sName)
        {
            if (string.IsNullOrEmpty(sPath))
            {
                return (sName + " is missing\n");
            }

            try
            {
                if (System.IO.Directory.Exists(sPath)) return "";
                return (sName + " " + sPath + " not found\n");
            }
            catch
            {
                return (sName + " path " + sPath + " is not a valid path\n");
            }
        }

        /// <summary>
        /// Accepts any output path that contains a folder part; "out.txt" has no backslash, so
        /// GetFolderFromPath gives an empty string and the user is asked for a folder.
        /// </summary>
        internal static string InvalidOutputFileMsg(string sPath, string sName)
        {
            if (string.IsNullOrEmpty(sPath))
            {
                return (sName + " is missing\n");
            }

            string sFolder = GetFolderFromPath(sPath);
            if (string.IsNullOrEmpty(sFolder))
            {
                return ("Specify folder for " + sName + "\n");
            }
            // Otherwise folder will be created when file is written
            return "";
        }

        // For populating filenames in Visualize dialog
        /// <summary>
        /// Add all files in the folder to the Combo
        /// </summary>
        internal static void LoadFiles(string sPath, ComboBox cbo)
        {
            // Lists file names, without paths, of every file directly in sPath; a missing folder
            // shows a message and leaves the combo empty.
            cbo.Items.Clear();
            DirectoryInfo di = new DirectoryInfo(sPath);
            if (di.Exists)
            {
                FileInfo fi;
                foreach (FileInfo fi_iterator in di.GetFiles())
                {
                    fi = fi_iterator;
                    cbo.Items.Add(fi.Name);
                }
            }
            else MessageBox.Show("Folder not found:\n" + sPath);
        }

        /// <summary>
        /// Add all files in the folder to the Listbox
        /// </summary>
        internal static void LoadFiles(string sPath, ListBox lst)
        {
            // Same listing as the combo box overload, written to a list box.
            lst.Items.Clear();
            DirectoryInfo di = new DirectoryInfo(sPath);
            if (di.Exists)
            {
                FileInfo fi;
                foreach (FileInfo fi_iterator in di.GetFiles())
                {
                    fi = fi_iterator;
                    lst.Items.Add(fi.Name);
                }
            }
            else MessageBox.Show("Folder not found:\n" + sPath);
        }

        /// <summary>
        /// Add *.kcp, *.txt to the combobox
        /// </summary>
        internal static void LoadKcpFiles(string sPath, ComboBox cbo)
        {
            // Fills the combo box from GetKcpFiles; a null list means the folder was missing and
            // leaves it empty.
            cbo.Items.Clear();
            List<string> list = GetKcpFiles(sPath);
            if (list != null)
            {
                foreach (string s in list)
                {
                    cbo.Items.Add(s);
                }
            }
        }

        /// <summary>
        /// Add *.kcp, *.txt to the listbox
        /// </summary>
        internal static void LoadKcpFiles(string sPath, ListBox lst)
        {
            // Same as the combo box overload, written to a list box.
            lst.Items.Clear();
            List<string> list = GetKcpFiles(sPath);
            if (list != null)
            {
                foreach (string s in list)
                {
                    lst.Items.Add(s);
                }
            }
        }

        /// <summary>
        /// Collects .kcp and .txt file names from one folder and returns them sorted together, so
        /// both kinds interleave alphabetically; a missing folder returns null after a message.
        /// </summary>
        private static List<string> GetKcpFiles(string sPath)
        {
            DirectoryInfo di = new DirectoryInfo(sPath);
            if (di.Exists)
            {
                List<string> list = new List<string>();
                FileInfo fi;
                // First *.kcp
                foreach (FileInfo fi_iterator in di.GetFiles("*.kcp"))
                {
                    // The EndsWith test keeps only names whose extension ends in KCP, dropping any
                    // longer extension the search pattern also lets through.
                    fi = fi_iterator;
                    // Only kcp files, no bak files
                    if (fi.Name.ToUpper().EndsWith("KCP"))
                    {
                        list.Add(fi.Name);
                    }
                }
                // Then *.txt
                foreach (FileInfo fi_iterator in di.GetFiles("*.txt"))
                {
                    fi = fi_iterator;
                    list.Add(fi.Name);
                }
                list.Sort();
                return list;
            }
            MessageBox.Show("Folder not found:\n" + sPath);
            return null;
        }

        /// <summary>
        /// Returns the text after the last backslash: "C:\data\fuels.txt" gives "fuels.txt", and a
        /// string with no backslash comes back whole because LastIndexOf returns -1.
        /// </summary>
        internal static string GetFileFromPath(string sPath)
        {
            int loc = sPath.LastIndexOf("\\");
            return sPath.Substring(loc + 1);
        }

        /// <summary>
        /// Returns the text up to and including the last backslash: "C:\data\fuels.txt" gives
        /// "C:\data\", and a string with no backslash gives an empty string.
        /// </summary>
        internal static string GetFolderFromPath(string sPath)
        {
            int loc = sPath.LastIndexOf("\\");
            return sPath.Substring(0, loc + 1);
        }

        /// <summary>
        /// Takes a file path or a folder ending in a backslash and creates its folder part,
        /// returning false only when creation throws.
        /// </summary>
        internal static bool EnsureFolderExists(string sPath)
        {
            // Because only the part up to the last backslash is used, "C:\out\temp" creates
            // "C:\out\", not the temp folder.
            string folder = GetFolderFromPath(sPath);
            DirectoryInfo di = new DirectoryInfo(folder);
            if (di.Exists) return true;

            try
            {
                di.Create();
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region Access

        // For Exporting Results Dialog

        /// <summary>
        /// Checks to see if database is locked, deletes it and recreates it
        /// </summary>
        /// <param name="sPath">Full path to MS Access database file *.mdb</param>
        /// <returns>string containing message about result</returns>
        internal static string DBConflictMsg(string sPath)
        {
            // The lock file path is made by swapping the last four characters, so sPath is
            // expected to end in ".mdb".
            string ldbPath = sPath.Substring(0, sPath.Length - 4) + ".ldb";
            if (System.IO.File.Exists(ldbPath))
            {
                DialogResult result = MessageBox.Show("Target output database appears to be locked;" + 
                    "\ndo you want to overwrite the existing file?", 
                    "Database locked", MessageBoxButtons.YesNo);
                // If the user answers No, the code still goes on to copy the blank database, and a
                // failure there returns the creation message.
                if (result == DialogResult.Yes)
                {
                    try
                    {
                        // Delete the log database file
                        System.IO.File.Delete(ldbPath);
                        // Delete old database file
                        if (System.IO.File.Exists(sPath)) System.IO.File.Delete(sPath);
                    }
                    catch
                    {
                        return "Database exists and could not be overwritten.\nAnother program may be using the database.";
                    }
                }
            }
            else if (System.IO.File.Exists(sPath))
            {
                try
                {
                    System.IO.File.Delete(sPath);
                }
                catch
                {
                    return "Database exists and could not be deleted.\nAnother program may be using the database.";
                }
            }

            // Ensure folder exists, then create blank database
            try
            {
                // Reaching this point means any old file is gone or the user chose to keep it; the
                // blank copy then replaces whatever is at sPath.
                EnsureFolderExists(sPath);
                // Replace blank database
                CopyBlankDB(sPath);
                return "";
            }
            catch
            {
                return "Output database could not be created.\n";
            }
        }

        /// <summary>
        /// Copies a blank database from the resources to the target file path
        /// </summary>
        /// <param name="sPath"></param>
        internal static void CopyBlankDB(string sPath)
        {
            // The blank database is embedded in the assembly as a manifest resource and streamed
            // out byte for byte.
            System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            using (System.IO.BinaryReader reader = new System.IO.BinaryReader(myAssembly.GetManifestResourceStream("ArcFuels.Resources.blank.mdb")))
            {
                using (System.IO.BinaryWriter writer = new System.IO.BinaryWriter(new System.IO.FileStream(sPath, System.IO.FileMode.Create)))
                {
                    // Copies in 64 KB chunks until Read returns 0, so the resource's size does not
                    // matter.
                    byte[] temp = new byte[0x10000];
                    int len = reader.Read(temp, 0, temp.Length);
                    while (len > 0)
                    {
                        writer.Write(temp, 0, len);
                        len = reader.Read(temp, 0, temp.Length);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the combo box with the distinct non-empty values of one field, in sorted order,
        /// when DataServer can connect and confirms the field exists.
        /// </summary>
        internal static void LoadUniqueValues(string dbPath, string dbTable, string dbField, ComboBox Combo1)
        {
            Combo1.Items.Clear();
            DataServer db = new DataServer();
            if (db.MakeConnection(dbPath))
            {
                if (db.bFieldExists(dbField, dbTable, dbPath))
                {
                    // Square brackets let table and field names that contain spaces work in the
                    // Access SQL.
                    string sql = "SELECT DISTINCT [" + dbField + "] FROM [" + dbTable + "] ORDER BY [" + dbField + "]";

                    DataTable tbl = null;
                    tbl = db.GetSelectedData(sql);
                    string s = null;
                    foreach (DataRow row in tbl.Rows)
                    {
                        s = DBReadString(row, dbField);
                        // Empty strings, which include database nulls, are skipped so the list
                        // holds only real values.
                        if (!string.IsNullOrEmpty(s))
                        {
                            Combo1.Items.Add(s);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the field's text, with a null row giving an empty string; the field must exist
        /// or the indexer throws.
        /// </summary>
        internal static string DBReadString(DataRow row, string fld)
        {
            if (row == null) return "";
            return row[fld].ToString();
        }

        /// <summary>
        /// Returns 0 for an empty or null field and for text that is not an integer, so "12.5"
        /// gives 0.
        /// </summary>
        internal static int DBReadInteger(DataRow row, string fld)
        {
            if (string.IsNullOrEmpty(row[fld].ToString()))
            {
                return 0;
            }
            int myint;
            if (int.TryParse(row[fld].ToString(), out myint))
            {
                return myint;
            }

            return 0;
        }

        /// <summary>
        /// Returns 0 for an empty or null field and for text that does not parse as a float under
        /// the current culture.
        /// </summary>
        internal static float DBReadFloat(DataRow row, string fld)
        {
            if (string.IsNullOrEmpty(row[fld].ToString()))
            {
                return 0;
            }
            float myFloat;
            if (float.TryParse(row[fld].ToString(), out myFloat))
            {
                return myFloat;
            }

            return 0;
        }

        /// <summary>
        /// Returns 0 for an empty or null field and for text that does not parse as a double under
        /// the current culture.
        /// </summary>
        internal static double DBReadDouble(DataRow row, string fld)
        {
            if (string.IsNullOrEmpty(row[fld].ToString()))
            {
                return 0;
            }
            double myDoub;
            if (double.TryParse(row[fld].ToString(), out myDoub))
            {
                return myDoub;
            }

            return 0;
        }
        #endregion

        #region ListBox
        /// <summary>
        /// Deletes any items in VALUES which are listed in ASSIGNED
        /// </summary>
        /// <param name="lst1">The assigned values</param>
        /// <param name="lst2">The avaiable values</param>
        internal static void RemoveDuplicates(ListBox lst1, ListBox lst2)
        {
            // For each item in lst1, any equal item in lst2 is removed; lst1 is only read, so the
            // loop bounds stay valid.
            for (int i = 0; i <= lst1.Items.Count - 1; i++)
            {
                if (lst2.Items.Contains(lst1.Items[i]))
                {
                    // Remove duplicate
                    lst2.Items.Remove(lst1.Items[i]);
                }
            }
        }
        
        /// <summary>
        /// Insert a name into a Listbox alphabetically
        /// </summary>
        /// <param name="txt"></param>
        /// <param name="lst"></param>
        internal static void InsertInList(string txt, ListBox lst)
        {
            // Case-insensitive insertion that keeps an already sorted list sorted: "beta" into
            // [Alpha, Gamma] lands at index 1.
            for (int i = 0; i <= lst.Items.Count - 1; i++)
            {
                // The strict less-than places a new name after existing names that compare equal.
                if (txt.ToUpper().CompareTo(lst.Items[i].ToString().ToUpper()) < 0)
                {
                    // Insert before item
                    lst.Items.Insert(i, txt);
                    return;
                }
            }
            // Got to end of list without finding any in the list that should follow item
            lst.Items.Add(txt);
        }

        #endregion

        #region Generic Messages
        /// <summary>
        /// Returns a message for a null or empty value, or an empty string, so several checks can
        /// be joined into one report.
        /// </summary>
        internal static string MissingDataMsg(string sValue, string sName)
        {
            if (string.IsNullOrEmpty(sValue))
            {
                return (sName + " is missing\n");
            }
            return "";
        }

        internal static string NonNumericMsg(string sValue, string sName)
        {
            // Uses the Visual Basic numeric test, which accepts decimals; an empty string fails
            // and yields the message.
            if (Information.IsNumeric(sValue) == true)
            {
                return "";
            }
            return (sName + " is not a valid number\n");
        }

        internal static string NonIntegerMsg(string sValue, string sName)
        {
            // Accepts only whole numbers in Int32 range: "12" passes, while "12.0" and
            // "3000000000" give the message.
            int result;
            if (int.TryParse(sValue, out result))
            {
                return "";
            }
            return (sName + " is not a valid integer\n");
        }

        #endregion

        #region Temporary Files

        /// <summary>
        /// Each read creates the temp folder under the project output folder if needed, so callers
        /// can write into it at once.
        /// </summary>
        internal static string TempFolder
        {
            get
            {
                EnsureFolderExists(AFProject.OutputFolder + "temp\\");
                return AFProject.OutputFolder + "temp\\";
            }
        }

        /// <summary>
        /// Removes the whole temp folder and everything in it, ignoring any error such as files
        /// still in use.
        /// </summary>
        internal static void DeleteTempFolder()
        {
            // Final deletion = get rid of the directory
            try
            {
                System.IO.Directory.Delete(TempFolder, true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes temporary rasters and shapefiles by counting each counter down and rebuilding
        /// each name from its current value, so all suffixes from the counter to 1 are tried.
        /// </summary>
        internal static void ClearTempFolder()
        {
            // First get rid of rasters
            string gdbPath = AFProject.OutputFolder + "temp\\";
            while (FidRasterNo > 0)
            {
                try
                {
                    // DoEvents lets pending messages run before the delete, between repeated
                    // deletions.
                    System.Windows.Forms.Application.DoEvents();
                    // A raster still present after the dataset delete is also removed as a folder
                    // below.
                    IDataset ds = (IDataset)OpenRasterDataset(gdbPath, FidRasterName);
                    if(ds != null) ds.Delete();
                }
                catch
                {
                }
                // Direct deletion from folder appears to be necessary
                try
                {
                    // GRID rasters are stored as folders, so removing the folder clears what the
                    // dataset delete left behind.
                    if (System.IO.Directory.Exists(TempFolder + FidRasterName))
                    {
                        System.IO.Directory.Delete(TempFolder + FidRasterName, true);
                    }
                }
                catch
                {
                }
                FidRasterNo--;
            }
            // Same two-step removal for rasters named by NewTempRasterName.
            while (TempRasterNo > 0)
            {
                try
                {
                    System.Windows.Forms.Application.DoEvents();
                    IDataset ds = (IDataset)OpenRasterDataset(gdbPath, TempRasterName);
                    if (ds != null) ds.Delete();
                }
                catch
                {
                }
                try
                {
                    if (System.IO.Directory.Exists(TempFolder + TempRasterName))
                    {
                        System.IO.Directory.Delete(TempFolder + TempRasterName, true);
                    }
                }
                catch
                {
                }
                TempRasterNo--;
            }

            // Then shapefiles
            while (TempShapeNo > 0)
            {
                try
                {
                    // Errors are ignored so one stubborn shapefile does not stop the rest from
                    // being tried.
                    IFeatureDataset ds = OpenShapefileDataset(gdbPath, TempShapefileName);
                    if (ds != null) ds.Delete();
                 }
                catch
                {
                }
                TempShapeNo--;
            }

            // Next get rid of the info folder
            try
            {
                // The info folder is shared by GRID rasters in the workspace and is removed after
                // all of them.
                System.IO.Directory.Delete(gdbPath + "info", true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Advances the counter until no folder of that name exists in TempFolder: with the counter
        /// at 2 and fidraster3 present, the next name is fidraster4.
        /// </summary>
        internal static string NewFidRasterName
        {
            get
            {
                // Make sure name is unique
                FidRasterNo++;
                while (Directory.Exists(TempFolder + FidRasterName))
                {
                    FidRasterNo++;
                }
                return FidRasterName;
            }
        }

        /// <summary>
        /// Rebuilds the name from the current counter without advancing it, for reuse of the latest
        /// name.
        /// </summary>
        internal static string FidRasterName
        {
            get
            {
                return "fidraster" + FidRasterNo;
            }
        }

        /// <summary>
        /// Advances the counter past any existing tmpraster folder in TempFolder and returns the
        /// first free name.
        /// </summary>
        internal static string NewTempRasterName
        {
            get
            {
                // Make sure name is unique
                TempRasterNo++;
                while (Directory.Exists(TempFolder + TempRasterName))
                {
                    TempRasterNo++;
                }
                return "tmpraster" + TempRasterNo;
            }
        }

        /// <summary>
        /// Name for the current counter value; ClearTempFolder reads it while counting down.
        /// </summary>
        internal static string TempRasterName
        {
            get
            {
                return "tmpraster" + TempRasterNo;
            }
        }

        /// <summary>
        /// Advances the counter while any file starting with tmpshpN.shp sits in TempFolder, then
        /// returns the free name.
        /// </summary>
        internal static string NewTempShapefileName
        {
            get
            {
                TempShapeNo++;
                // The pattern "tmpshpN.shp*" catches the .shp file and names that extend it, but
                // not the .shx or .dbf files.
                while (Directory.GetFiles(TempFolder, TempShapefileName + ".shp*", SearchOption.TopDirectoryOnly).Length > 0)
                {
                    TempShapeNo++;
                }
                return "tmpshp" + TempShapeNo;
            }
        }

        /// <summary>
        /// Name for the current counter value, used by ClearTempFolder to find each shapefile.
        /// </summary>
        internal static string TempShapefileName
        {
            get
            {
                return "tmpshp" + TempShapeNo;
            }
        }

        #endregion

        #region FileGDB

        /// <summary>
        /// Returns an empty string when the path does not exist yet or is an unlocked file
        /// geodatabase, and a message for a locked geodatabase or an ordinary folder.
        /// </summary>
        internal static string GeodatabaseConflictMsg(string gdbPath)
        {
            // Make sure gdbPath exists, and that it is a valid geodatabase before checking for lock file
            if (System.IO.Directory.Exists(gdbPath))
            {
                // Get type of factory
                // Create factory
                IWorkspaceFactory workspaceFactory = (IWorkspaceFactory)Interaction.CreateObject("esriDataSourcesGDB.FileGDBWorkspaceFactory");
                if (workspaceFactory.IsWorkspace(gdbPath))
                {
                    // Any .lock file directly inside the geodatabase folder is taken to mean
                    // another process holds it.
                    string[] items = System.IO.Directory.GetFiles(gdbPath, "*.lock", SearchOption.TopDirectoryOnly);
                    if (items.Length > 0)
                    {
                        return gdbPath + " is locked. Please enter another name.\n";
                    }
                    return "";
                }
                return gdbPath + " is a folder, not a valid geodatabase. Please enter another name.\n";
            }
            return "";
        }

        /// <summary>
        /// Opens a raster dataset from a folder workspace, returning null when the folder is not a
        /// raster workspace or the open throws.
        /// </summary>
        internal static IRasterDataset OpenRasterDataset(string sPath, string sFilename)
        {
            try
            {
                // Get type of factory
                // Create factory
                IWorkspaceFactory workspaceFactory = (IWorkspaceFactory)Interaction.CreateObject("esriDataSourcesRaster.RasterWorkspaceFactory");

                if (workspaceFactory.IsWorkspace(sPath))
                {
                    // Open raster workspace
                    IRasterWorkspace pRasterWorkspace = (IRasterWorkspace)workspaceFactory.OpenFromFile(sPath, 0);
                    // Open raster dataset
                    return pRasterWorkspace.OpenRasterDataset(sFilename);
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Opens the named dataset from a shapefile workspace, returning null when the folder is
        /// not such a workspace or the open throws.
        /// </summary>
        internal static IFeatureDataset OpenShapefileDataset(string sPath, string sFilename)
        {
            try
            {
                // Get type of factory
                // Create factory
                IWorkspaceFactory workspaceFactory = (IWorkspaceFactory)Interaction.CreateObject("esriDataSourcesFile.ShapefileWorkspaceFactory");

                if (workspaceFactory.IsWorkspace(sPath))
                {
                    // Open feature workspace
                    IWorkspace pFWorkspace = workspaceFactory.OpenFromFile(sPath, 0);
                    IFeatureWorkspace pFeatureWS = pFWorkspace as IFeatureWorkspace;
                    // Open feature dataset
                    return pFeatureWS.OpenFeatureDataset(sFilename);
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Opens a shapefile as a feature class, returning null on any failure instead of throwing.
        /// </summary>
        internal static IFeatureClass OpenFeatureClass(string sPath, string sFilename)
        {
            try
            {
                // Get type of factory
                // Create factory
                IWorkspaceFactory workspaceFactory = (IWorkspaceFactory)Interaction.CreateObject("esriDataSourcesFile.ShapefileWorkspaceFactory");
                
                if (workspaceFactory.IsWorkspace(sPath))
                {
                    // Open feature workspace
                    IWorkspace pFWorkspace = workspaceFactory.OpenFromFile(sPath, 0);
                    IFeatureWorkspace pFeatureWS = pFWorkspace as IFeatureWorkspace;
                    // Open feature class
                    return pFeatureWS.OpenFeatureClass(sFilename);
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Similar but different from bDatasetExists
        /// </summary>
        /// <param name="sFolder"></param>
        /// <param name="sFilename"></param>
        /// <returns></returns>
        internal static bool bRasterExists(string sFolder, string sFilename)
        {
            // A raster counts as present if its .aux file exists or a folder of that name exists,
            // the folder being how a GRID is stored.
            if (System.IO.File.Exists(sFolder + sFilename + ".aux") || System.IO.Directory.Exists(sFolder + sFilename))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Similar but different from bDatasetExists
        /// </summary>
        /// <param name="sFolder"></param>
        /// <param name="sName"></param>
        /// <returns></returns>
        internal static string ShapefileConflictMsg(string sFolder, string sName)
        {
            // Returns a message ending in a newline when a shapefile of that name is present in
            // sFolder, else an empty string.
            if (bShapefileExists(sFolder, sName))
            {
                return "A shapefile already exists with the name:\n" + sName + "\n";
            }
            return "";
        }

        /// <summary>
        /// Similar but different from bDatasetExists
        /// </summary>
        /// <param name="sFolder"></param>
        /// <param name="sName"></param>
        /// <returns></returns>
        internal static bool bShapefileExists(string sFolder, string sName)
        {
            // Any one of the .shp, .shx or .dbf files is enough to count the shapefile as present,
            // so a partial leftover also blocks the name.
            if (System.IO.File.Exists(sFolder + sName + ".shp") || System.IO.File.Exists(sFolder + sName + ".shx") || System.IO.File.Exists(sFolder + sName + ".dbf"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Similar but different from bDatasetExists
        /// </summary>
        /// <param name="pWkspace"></param>
        /// <param name="sName"></param>
        /// <returns></returns>
        internal static bool bShapefileExists(IWorkspace pWkspace, string sName)
        {
            IEnumDatasetName enumDS;
            IDatasetName dsName;
            // Scans the names of every dataset type in the workspace and stops at the first exact
            // match.
            enumDS = pWkspace.get_DatasetNames(esriDatasetType.esriDTAny);
            enumDS.Reset();
            dsName = enumDS.Next();
            while (dsName != null)
            {
                // The comparison is case-sensitive, unlike the layer name lookup.
                if (dsName.Name == sName)
                    return true;
                dsName = enumDS.Next();
            }
            return false;
        }

        /// <summary>
        /// Returns a message when the geodatabase already holds a dataset with that name, else an
        /// empty string.
        /// </summary>
        internal static string DatasetConflictMsg(string gdbPath, string sName)
        {
            if (bDatasetExists(gdbPath, sName))
            {
                return "The geodatabase already contains a data set named:\n " + sName + "\n";
            }
            return "";
        }

        internal static bool bDatasetExists(string gdbPath, string sName)
        {
            // The search runs only when GeodatabaseConflictMsg reports no problem; a locked
            // geodatabase or a plain folder returns false.
            if (GeodatabaseConflictMsg(gdbPath) == "")
            {
                // Get type of factory
                // Create factory
                IWorkspaceFactory workspaceFactory = (IWorkspaceFactory)Interaction.CreateObject("esriDataSourcesGDB.FileGDBWorkspaceFactory");
                // create workspace
                IWorkspace pWkspace = workspaceFactory.OpenFromFile(gdbPath, 0);

                IEnumDatasetName enumDS;
                IDatasetName dsName;
                enumDS = pWkspace.get_DatasetNames(ESRI.ArcGIS.Geodatabase.esriDatasetType.esriDTAny);
                enumDS.Reset();
                dsName = enumDS.Next();
                while (dsName != null)
                {
                    // Case-sensitive match on the dataset's own name.
                    if (dsName.Name == sName)
                        return true;
                    dsName = enumDS.Next();
                }
            }
            return false;
        }

        #endregion

    }
}
