/*
 * Turns one attribute of a polygon feature class into a single-band GRID or file geodatabase
 * raster. The feature class is first rasterized into a temporary raster whose cells are read as
 * feature IDs. A table from feature ID to attribute value is then read from the features. Each
 * cell of the ID raster is looked up and written to a new raster with the same origin, width and
 * height. The lookup must run before the target is created, because it sets mbInteger, which picks
 * long or float pixels. The two band fields carry state from the creation step to
 * CopyDataToRaster.
 */
using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Collections.Generic;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.GeoAnalyst;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Carto;

namespace ArcFuels
{
    /// <summary>
    /// Each instance keeps its lookup table and pixel-type flag between calls. MakeLookupTable
    /// clears the table, but mbInteger, once false, stays false for later conversions on the same
    /// instance.
    /// </summary>
    class AttributeToRasterAgent
    {
        /// <summary>
        /// Name of the attribute field whose values fill the output; it is found with FindField, so
        /// a name absent from the feature class gives index -1.
        /// </summary>
        protected string mAttribute;
        /// <summary>
        /// Layer name, used only when no feature class was passed in; MyFeatureClass resolves it on
        /// first use.
        /// </summary>
        protected string mShapefile;
        /// <summary>
        /// Used both for the ID raster conversion and for the target raster, as the same value in x
        /// and y.
        /// </summary>
        protected double mCellSize;
        /// <summary>
        /// First band of the ID raster; the target creation step sets it, CopyDataToRaster reads
        /// it, and the Make methods clear it afterwards.
        /// </summary>
        protected IRasterBand mRasterBand1;
        /// <summary>
        /// First band of the target raster; its NoData value fills unmatched cells, and its
        /// statistics are computed after the copy.
        /// </summary>
        protected IRasterBand mRasterBand2;
        
        protected IFeatureClass mFeatureClass = null;
        protected ISpatialReference mSpatialRef = null;
        /// <summary>
        /// Maps feature ID to attribute value, both as float, so an ID parsed from a raster cell
        /// can be looked up directly.
        /// </summary>
        protected Dictionary<float, float> mLookupTable = new Dictionary<float, float>();

        /// <summary>
        /// Starts true and becomes false as soon as one attribute value parses as a float but not
        /// as an int. It chooses PT_LONG or PT_FLOAT for the target and decides whether copied
        /// values are cast to int.
        /// </summary>
        protected bool mbInteger = true;

        /// <summary>
        /// Constructor for a layer given by name; the feature class is fetched lazily from the map.
        /// </summary>
        internal AttributeToRasterAgent(string attr,
                                        string shpfile,
                                        ISpatialReference spatref,
                                        double cellsz)
        {
            mAttribute = attr;
            mShapefile = shpfile;
            mSpatialRef = spatref;
            mCellSize = cellsz;            
        }
        /// <summary>
        /// Constructor for a feature class already in hand; mShapefile stays null and is never
        /// needed.
        /// </summary>
        internal AttributeToRasterAgent(string attr,
                                        IFeatureClass fc,
                                        ISpatialReference spatref,
                                        double cellsz)
        {
            mAttribute = attr;
            mFeatureClass = fc;
            mSpatialRef = spatref;
            mCellSize = cellsz;
        }

        /// <summary>
        /// Builds a GRID in folder fldr and returns a new default raster on the written dataset. If
        /// any step throws, it shows a message and returns null.
        /// </summary>
        internal IRaster MakeRaster(string sName, string fldr)
        {
            try
            {
                // Features are rasterized first; the ID raster supplies the extent, the size and
                // the band read during the copy.
                IRaster fidRaster = CreateFIDRaster();
                // Must run before CreateTargetRaster, because it sets mbInteger, which picks the
                // pixel type.
                MakeLookupTable(MyFeatureClass);
                IRasterDataset targetData = CreateTargetRaster(sName, fldr, fidRaster);
                if (targetData != null)
                {
                    // The copy writes through a raster created from the new dataset;
                    // CopyDataToRaster releases that raster's edit interface, and the return below
                    // creates a separate default raster.
                    CopyDataToRaster(MyFeatureClass, 
                                     (targetData as IRasterDataset2).CreateDefaultRaster());
                }
                // Drops the ID band reference once the copy no longer needs it.
                mRasterBand1 = null;
                return (targetData as IRasterDataset2).CreateDefaultRaster();
            }
            catch
            {
                MessageBox.Show("Error generating raster " + sName, "Error");
                return null;
            }
        }
        /// <summary>
        /// Same sequence as MakeRaster, but the target is a raster dataset in the file geodatabase
        /// at fldr.
        /// </summary>
        internal IRaster MakeGdbRaster(string sName, string fldr)
        {
            try
            {
                IRaster fidRaster = CreateFIDRaster();
                MakeLookupTable(MyFeatureClass);
                IRasterDataset targetData = CreateGdbRaster(sName, fldr, fidRaster);
                if (targetData != null)
                {
                    CopyDataToRaster(MyFeatureClass,
                                     (targetData as IRasterDataset2).CreateDefaultRaster());
                }
                mRasterBand1 = null;
                return (targetData as IRasterDataset2).CreateDefaultRaster();
            }
            catch
            {
                MessageBox.Show("Error generating raster.", "Error");
                return null;
            }
        }
        /// <summary>
        /// When the constructor supplied no feature class, this finds the layer named mShapefile in
        /// the map and caches its feature class for later calls.
        /// </summary>
        protected IFeatureClass MyFeatureClass
        {
            get
            {
                if (mFeatureClass == null)
                {
                    IFeatureLayer shpLayer = Utils.GetLayerByName(mShapefile) as IFeatureLayer;
                    mFeatureClass = shpLayer.FeatureClass;
                }
                return mFeatureClass;
            }
        }
        /// <summary>
        /// Converts the whole feature class to a GRID in the temporary folder, under a new name
        /// from Utils, and returns its default raster. On failure it shows a message and returns
        /// null.
        /// </summary>
        protected IRaster CreateFIDRaster()
        {
            try
            {
                
                IRasterDataset fidRasterData =
                                ConvertFeatureClassToRaster(MyFeatureClass,
                                                            Utils.TempFolder,
                                                            Utils.NewFidRasterName,
                                                            mCellSize);
                return fidRasterData.CreateDefaultRaster();
            }
            catch
            {
                MessageBox.Show("Error creating Raster file", "Error");
                return null;
            }
        }
        /// <summary>
        /// Rasterizes fc into a GRID named from sRaster inside folder sFolder, at the given cell
        /// size. Returns null when Utils yields no valid target name.
        /// </summary>
        internal static RasterDataset ConvertFeatureClassToRaster(IFeatureClass fc,string sFolder, string sRaster, double CellSize)
        {
            String sRasterName = Utils.GetValidTargetRasterName(sFolder, sRaster);
            if (sRasterName == "")
            {
                return null;
            }
            IGeoDataset pFeatDataset = (IGeoDataset)fc;
            // Opens sFolder as a raster workspace so the conversion can write a GRID there.
            IWorkspaceFactory workspaceFactory =
                    (IWorkspaceFactory)Interaction.CreateObject("esriDataSourcesRaster.RasterWorkspaceFactory");
            IWorkspace outputWorkspace = workspaceFactory.OpenFromFile(
                                            sFolder, 0);
            //Convert the feature layer to a raster:
            RasterConversionOp rConversionOp = new RasterConversionOpClass();
            IRasterAnalysisEnvironment pRasterAnalEnv = (IRasterAnalysisEnvironment)rConversionOp;
            // SetCellSize takes a boxed object by reference, so the double is first stored in an
            // object local.
            object cellSize = CellSize;
            pRasterAnalEnv.SetCellSize(
                        esriRasterEnvSettingEnum.esriRasterEnvValue,
                        ref cellSize);
            IConversionOp convertOp = (IConversionOp)rConversionOp;
            // The cells of this raster are later read as feature IDs and matched against the
            // lookup table's keys.
            return (RasterDataset)convertOp.ToRasterDataset(
                pFeatDataset, "GRID", outputWorkspace, sRasterName);
        }

        /// <summary>
        /// Fills mLookupTable from every feature. The key is the ID from FID, or from OBJECTID when
        /// no FID field exists, and the value comes from mAttribute.
        /// </summary>
        protected virtual void MakeLookupTable(IFeatureClass shp)
        {
            
            mLookupTable.Clear();
            IFields flds = shp.Fields;
            int fidField = flds.FindField("FID");
            if (fidField == -1)
            {
                fidField = flds.FindField("OBJECTID");
            }
            int atrField = flds.FindField(mAttribute);
            // A null filter makes the cursor visit all features; false asks for a non-recycling
            // cursor.
            IFeatureCursor featCursor = shp.Search(null, false);
            IFeature pFeature = featCursor.NextFeature();
            while (pFeature != null)
            {
                float fFeatFID, fAttrValue;
                        
                int iVal;
                string sFID = pFeature.get_Value(fidField).ToString();
                string sValue = pFeature.get_Value(atrField).ToString();
                // Features whose ID or attribute text does not parse as a float are skipped, so
                // their cells later become NoData. For example, "12" adds 12 and keeps integer
                // mode, while "12.5" adds 12.5 and switches to float mode. A repeated ID makes
                // Dictionary.Add throw.
                if (float.TryParse(sFID, out fFeatFID) && float.TryParse(sValue, out fAttrValue))
                {
                    mLookupTable.Add(fFeatFID, fAttrValue);
                    if (!int.TryParse(sValue, out iVal))
                    {
                        mbInteger = false;
                    }
                }
                pFeature = featCursor.NextFeature();
            }
        }
        /// <summary>
        /// Creates an empty single-band GRID named sName in folder fldr, aligned with the ID raster
        /// ras: the same lower-left corner, width and height, with square cells of mCellSize. It
        /// also sets both band fields for the copy step.
        /// </summary>
        protected IRasterDataset CreateTargetRaster(string sName, string fldr, IRaster ras)
        {
            try
            {
                IRasterBandCollection tBands = ras as IRasterBandCollection;
                mRasterBand1 = tBands.Item(0);
                IRasterProps tProps = mRasterBand1 as IRasterProps;
                IEnvelope tEnv = tProps.Extent;
                IPoint tPoint = new ESRI.ArcGIS.Geometry.PointClass();
                tPoint.PutCoords(tEnv.LowerLeft.X, tEnv.LowerLeft.Y);
                rstPixelType rsType;
                if (mbInteger)
                {
                    rsType = rstPixelType.PT_LONG;
                }
                else
                {
                    rsType = rstPixelType.PT_FLOAT;
                }
                // Null when the folder cannot be opened; the creation call below then throws, and
                // the catch reports it.
                IRasterWorkspace2 tWorkspace = OpenRasterWorkspace(fldr);
                
                // Creates one band with the chosen pixel type and spatial reference mSpatialRef;
                // the last argument true makes the dataset permanent.
                IRasterDataset newRasterData = tWorkspace.CreateRasterDataset(sName,
                                                                      "GRID",
                                                                      tPoint,
                                                                      tProps.Width,
                                                                      tProps.Height,
                                                                      mCellSize,
                                                                      mCellSize,
                                                                      1,
                                                                      rsType,
                                                                      mSpatialRef,
                                                                      true);
                mRasterBand2 = (newRasterData as IRasterBandCollection).Item(0);
                IRasterProps tRasterProps = mRasterBand2 as IRasterProps;
                // Interfaces are compared by reference, so this runs whenever the band returns a
                // different object than mSpatialRef, even one that describes the same system.
                if (tRasterProps.SpatialReference != mSpatialRef)
                {
                    Utils.SetSpatialReference(newRasterData, mSpatialRef);
                }
                return newRasterData;
            }
            catch (Exception e)
            {
                MessageBox.Show("Error creating raster:\n" + e.Message);
                return null;
            }
        }
        /// <summary>
        /// Opens a folder as a raster workspace; if it cannot, it shows the error and returns null.
        /// </summary>
        private IRasterWorkspace2 OpenRasterWorkspace(string PathName)
        {
            try
            {
                IWorkspaceFactory workspaceFactory = (IWorkspaceFactory)Interaction.CreateObject("esriDataSourcesRaster.RasterWorkspaceFactory");
                return workspaceFactory.OpenFromFile(PathName, 0) as IRasterWorkspace2;
            }
            catch (Exception e)
            {
                MessageBox.Show("Error opening workspace:\n" + e.Message);
                return null;
            }
        }
        /// <summary>
        /// The file geodatabase variant; it takes the ID raster's origin, the cell size and the ID
        /// raster's NoData value.
        /// </summary>
        protected IRasterDataset CreateGdbRaster(string sName, string fldr, IRaster ras)
        {
            try
            {
                IRasterBandCollection tBands = ras as IRasterBandCollection;
                mRasterBand1 = tBands.Item(0);
                IRasterProps tProps = mRasterBand1 as IRasterProps;
                IEnvelope tEnv = tProps.Extent;
                IPoint tPoint = new ESRI.ArcGIS.Geometry.PointClass();
                tPoint.PutCoords(tEnv.LowerLeft.X, tEnv.LowerLeft.Y);
                rstPixelType rsType;
                if (mbInteger)
                {
                    rsType = rstPixelType.PT_LONG;
                }
                else
                {
                    rsType = rstPixelType.PT_FLOAT;
                }
                // Null if the geodatabase cannot be opened, which makes the creation call throw
                // into the catch.
                IRasterWorkspaceEx tWorkspace = OpenGdbRasterWorkspace(fldr);
                // For this format the origin and the cell size go through a storage definition
                // rather than through creation arguments.
                IRasterStorageDef rasterStorageDef = new RasterStorageDefClass();
                rasterStorageDef.Origin = tPoint;
                IPnt tCellSize = new ESRI.ArcGIS.Geodatabase.PntClass();
                tCellSize.SetCoords(mCellSize, mCellSize);
                rasterStorageDef.CellSize = tCellSize;
                IRasterDef rasterDef = new RasterDefClass();
                // The dataset starts with an unknown coordinate system; the check after creation
                // then applies mSpatialRef through Utils when the references differ.
                rasterDef.SpatialReference = new UnknownCoordinateSystemClass();

                IRasterDataset newRasterData = tWorkspace.CreateRasterDataset(sName,
                                                                      1,
                                                                      rsType,
                                                                      rasterStorageDef,
                                                                      "#",
                                                                      rasterDef,
                                                                      null);
                 mRasterBand2 = (newRasterData as IRasterBandCollection).Item(0);
                IRasterProps tRasterProps = mRasterBand2 as IRasterProps;
                // The target takes the ID band's NoData value, which CopyDataToRaster writes for
                // unmatched cells.
                tRasterProps.NoDataValue = tProps.NoDataValue;
                if (tRasterProps.SpatialReference != mSpatialRef)
                {
                    Utils.SetSpatialReference(newRasterData, mSpatialRef);
                }
                return newRasterData;
            }
            catch (Exception e)
            {
                MessageBox.Show("Error creating raster:\n" + e.Message);
                return null;
            }
        }
        /// <summary>
        /// Opens a file geodatabase path as a raster workspace; on failure it shows the error and
        /// returns null.
        /// </summary>
        private IRasterWorkspaceEx OpenGdbRasterWorkspace(string gdbPath)
        {
            try
            {
                IWorkspaceFactory workspaceFactory = (IWorkspaceFactory)Interaction.CreateObject("esriDataSourcesGDB.FileGDBWorkspaceFactory");
                return (IRasterWorkspaceEx)workspaceFactory.OpenFromFile(gdbPath, 0);
            }
            catch (Exception e)
            {
                MessageBox.Show("Error opening workspace:\n" + e.Message);
                return null;
            }
        }
        /// <summary>
        /// Copies the ID raster into ras2 row by row, replacing each ID with its attribute through
        /// mLookupTable. It returns false after a message if anything throws, and it needs both
        /// band fields set by the creation step.
        /// </summary>
        protected bool CopyDataToRaster(IFeatureClass shp, IRaster ras2)
        {
            try
            {
                
                IRasterProps outProps = mRasterBand1 as IRasterProps;
                IPnt oPnt1 = new ESRI.ArcGIS.Geodatabase.PntClass();
                oPnt1.SetCoords(0, 0);
                IPnt oPnt2 = new ESRI.ArcGIS.Geodatabase.PntClass();
                // The whole ID band is read at once into one block of width by height pixels,
                // starting at (0,0).
                oPnt2.SetCoords(outProps.Width, outProps.Height);
                IRawPixels outPix = mRasterBand1 as IRawPixels;
                IPixelBlock rPixelBlock = outPix.CreatePixelBlock(oPnt2);
                outPix.Read(oPnt1, rPixelBlock);
                IRasterProps tRasterProps = mRasterBand2 as IRasterProps;
                IRawPixels tPix = mRasterBand2 as IRawPixels;
                // Output is written one row at a time, so the write block is width by 1.
                oPnt2.SetCoords(outProps.Width, 1);

                IPixelBlock3 rPixelBlock3 = (IPixelBlock3)ras2.CreatePixelBlock(oPnt2);
                // This band-0 array is reused for every row; each row overwrites its columns
                // before being written.
                System.Array o = ((Array)rPixelBlock3.get_PixelData(0));
                IRasterEdit tRasterEdit = ras2 as IRasterEdit;
                float iVal;
                
                // j is the row. GetVal takes band, column and row, while the write array is
                // indexed by column first, with row 0.
                for (int j = 0; j < outProps.Height; j++)
                {
                    // Both branches walk the row the same way; integer mode casts the float
                    // attribute to int for PT_LONG storage, so 7.0 becomes 7.
                    if (mbInteger)
                    {
                        for (int i = 0; i < outProps.Width; i++)
                        {
                            iVal = 0;
                            // Null cells of the ID raster get the target's NoData value, as do IDs
                            // missing from the table.
                            if (rPixelBlock.GetVal(0, i, j) == null)
                            {
                                o.SetValue(tRasterProps.NoDataValue, i, 0);
                            }
                            else
                            {
                                // Cell text is parsed as a float to match the float keys; a cell
                                // reading 42 looks up key 42.
                                if (float.TryParse(rPixelBlock.GetVal(0, i, j).ToString(), out iVal))
                                {
                                    if (mLookupTable.ContainsKey(iVal))
                                    {
                                        o.SetValue((int)mLookupTable[iVal], i, 0);
                                    }
                                    else
                                    {
                                        o.SetValue(tRasterProps.NoDataValue, i, 0);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < outProps.Width; i++)
                        {
                            iVal = 0;
                            if (rPixelBlock.GetVal(0, i, j) == null)
                            {
                                o.SetValue(tRasterProps.NoDataValue, i, 0);
                            }
                            else
                            {
                                if (float.TryParse(rPixelBlock.GetVal(0, i, j).ToString(), out iVal))
                                {
                                    if (mLookupTable.ContainsKey(iVal))
                                    {
                                        o.SetValue(mLookupTable[iVal], i, 0);
                                    }
                                    else
                                    {
                                        o.SetValue(tRasterProps.NoDataValue, i, 0);
                                    }
                                }
                            }
                        }
                    }
                    rPixelBlock3.set_PixelData(0, o);
                    IPnt oPt = new ESRI.ArcGIS.Geodatabase.PntClass();
                    // The one-row block is written at column 0 of row j.
                    oPt.SetCoords(0, j);
                    tRasterEdit.Write(oPt, (IPixelBlock)rPixelBlock3);
                }
                // Statistics and the histogram are computed only after all rows are written.
                mRasterBand2.ComputeStatsAndHist();
                // Releases the COM object behind the edit interface of ras2 once writing is
                // finished.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(tRasterEdit);
                return true;
            }
            catch
            {
                MessageBox.Show("Error transferring data from " + mAttribute, "Error");
                return false;
            }
        }
    }
}
