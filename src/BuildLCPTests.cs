/*
 * Drives the landscape-building agents end to end by filling the static settings on LCPOptions and
 * RasterOptions, making a stand-ID raster, setting up the raster mask and then running one agent.
 * Each run method follows the same order: assign options, produce StandIDRaster (plus the lookup
 * table when the source is an FVS database), call RasterMask.SetupMask, run the agent, then clear
 * the temporary folder. All inputs travel through shared static settings rather than arguments, so
 * whatever one method assigns stays in place for later calls. RunStandardTests only runs the
 * rasters-from-FVS path.
 */
namespace ArcFuels
{
    class BuildLCPTests
    {
        internal void RunStandardTests()
        {
            // RunRastersFromFVSTest never assigns Latitude itself, so it is set here before that
            // call.
            LCPOptions.Latitude = "45";
            RunRastersFromFVSTest();
        }

        internal void RunBuildLCPFromFVSTest()
        {
            // The agent constructed below takes no arguments, so the database, stand source, year
            // and scenario it works from must already be on LCPOptions.
            LCPOptions.StandIDSource = "shapefile";
            LCPOptions.FVSOutputDB = @"C:\Users\analyst\Documents\ArcFuels\ArcFuelsRun\Emily\outputs\NoTreatList.mdb";
            LCPOptions.Year = "2005";
            LCPOptions.Scenario = "1";
            LCPOptions.TargetLCPPath = @"C:\Users\analyst\Documents\ArcFuels\ArcFuelsRun\Emily\outputs\BuildLCP_FVSTest.lcp";
            // LookupTable is read from this same agent after MakeRasterAndMap returns, so the
            // stand raster and its lookup table stay paired.
            AttributeToRasterMapAgent ratm = new AttributeToRasterMapAgent(AFProject.StandIDAttribute, AFProject.StandShapefile, 30);
            LCPOptions.StandIDRaster = ratm.MakeRasterAndMap();
            LCPOptions.StandLookupTable = ratm.LookupTable;

            // In each method here the mask is set up only after every option is assigned and just
            // before the agent is created.
            RasterMask.SetupMask();
            LCPfromFVSAgent agent = new LCPfromFVSAgent();
            agent.BuildLCPFile();
            // Removes the temporary rasters left behind by the stand-ID conversion and the build.
            Utils.ClearTempFolder();
        }
        internal void RunBuildLCPFromRastersTest()
        {
            LCPOptions.TargetLCPPath = @"C:\Users\analyst\Documents\ArcFuels\ArcFuelsRun\Emily\outputs\BuildLCP_RastersTest.lcp";
            RasterMask.SetupMask();
            LCPfromRastersAgent agent = new LCPfromRastersAgent();
            agent.BuildLCPFile();
            // CleanUp is called only on the raster-based agent; the FVS and shapefile agents in
            // this file are not given it.
            agent.CleanUp();
            agent = null;
        }
        internal void RunBuildLCPFromShapefileTest()
        {
            LCPOptions.TargetLCPPath = @"C:\Users\analyst\Documents\ArcFuels\ArcFuelsRun\Emily\outputs\BuildLCP_ShapefileTest.lcp";

            // The temporary folder is deleted before ConvertFeatureLayerToRaster writes the new
            // stand raster into Utils.TempFolder.
            Utils.DeleteTempFolder();

            // The named map layer is cast to a feature layer, so a layer of any other kind throws
            // InvalidCastException here.
            ESRI.ArcGIS.Carto.IFeatureLayer layer = (ESRI.ArcGIS.Carto.IFeatureLayer)Utils.GetLayerByName("mt_emily_stands");
            LCPOptions.ShapeTable = layer.FeatureClass;
            LCPOptions.FMAttribute = "fml";
            // FindField returns -1 when the field is absent. Each attribute name is stored
            // together with its index so the agent can read feature values by position.
            LCPOptions.FMIndex = LCPOptions.ShapeTable.FindField("fml");
            LCPOptions.CCAttribute = "cc";
            LCPOptions.CCIndex = LCPOptions.ShapeTable.FindField("cc");
            LCPOptions.CHAttribute = "ch";
            LCPOptions.CHIndex = LCPOptions.ShapeTable.FindField("ch");
            LCPOptions.CBHAttribute = "cbh";
            LCPOptions.CBHIndex = LCPOptions.ShapeTable.FindField("cbh");
            LCPOptions.CBDAttribute = "cbd";
            LCPOptions.CBDIndex = LCPOptions.ShapeTable.FindField("cbd");

            ESRI.ArcGIS.Geodatabase.IRasterDataset raster = Utils.ConvertFeatureLayerToRaster("mt_emily_stands", Utils.TempFolder, Utils.NewFidRasterName, 30);
            // Shapefiles carry FID while geodatabase feature classes carry OBJECTID, so the second
            // name is tried only when the first gives -1. If both are absent, IDIndex stays -1.
            LCPOptions.IDIndex = LCPOptions.ShapeTable.FindField("FID");
            if (LCPOptions.IDIndex == -1)
            {
                LCPOptions.IDIndex = LCPOptions.ShapeTable.FindField("OBJECTID");
            }
            // CreateDefaultRaster turns the dataset produced by the conversion into the raster
            // object used as the stand-ID grid.
            LCPOptions.StandIDRaster = raster.CreateDefaultRaster();
            RasterMask.SetupMask();
            LCPfromShapefileAgent agent = new LCPfromShapefileAgent();
            agent.BuildLCPFile();
            Utils.ClearTempFolder();
        }

        internal void RunRastersFromFVSTest()
        {
            LCPOptions.StandIDSource = "shapefile";
            LCPOptions.FVSOutputDB = @"C:\Users\analyst\Documents\ArcFuels\ArcFuelsRun\Emily\outputs\NoTreatList.mdb";
            LCPOptions.Year = "2005";
            LCPOptions.Scenario = "1";
            AttributeToRasterMapAgent ratm = new AttributeToRasterMapAgent(AFProject.StandIDAttribute, AFProject.StandShapefile, 30);
            LCPOptions.StandIDRaster = ratm.MakeRasterAndMap();
            LCPOptions.StandLookupTable = ratm.LookupTable;

            RasterMask.SetupMask();
            // The folder is the project output folder with a geodatabase name and a trailing
            // separator appended, so OutputFolder must already end in a separator; for example
            // "D:\run\" gives "D:\run\geoOutputs.gdb\".
            RasterOptions.RastersFolder = AFProject.OutputFolder + "geoOutputs.gdb\\";
            // Each output raster is named after the matching project field name.
            RasterOptions.FMRasterName = AFProject.FMField;
            RasterOptions.CCRasterName = AFProject.CCField;
            RasterOptions.CHRasterName = AFProject.CHField;
            RasterOptions.CBHRasterName = AFProject.CBHField;
            RasterOptions.CBDRasterName = AFProject.CBDField;
            RastersFromFVSAgent agent = new RastersFromFVSAgent();
            agent.MakeRasters();
            Utils.ClearTempFolder();
        }
        internal void RunRastersFromRastersTest()
        {
            // No options are assigned here, so the run depends entirely on TargetLCPPath and the
            // raster settings left by earlier calls.
            RasterMask.SetupMask();
            LCPfromRastersAgent agent = new LCPfromRastersAgent();
            agent.BuildLCPFile();
            agent.CleanUp();
            agent = null;
            Utils.ClearTempFolder();
        }
        internal void RunRastersFromShapefileTest()
        {
            Utils.DeleteTempFolder();

            ESRI.ArcGIS.Carto.IFeatureLayer layer = (ESRI.ArcGIS.Carto.IFeatureLayer)Utils.GetLayerByName("mt_emily_stands");
            LCPOptions.ShapeTable = layer.FeatureClass;
            LCPOptions.FMAttribute = "fml";
            LCPOptions.FMIndex = LCPOptions.ShapeTable.FindField("fml");
            LCPOptions.CCAttribute = "cc";
            LCPOptions.CCIndex = LCPOptions.ShapeTable.FindField("cc");
            LCPOptions.CHAttribute = "ch";
            LCPOptions.CHIndex = LCPOptions.ShapeTable.FindField("ch");
            LCPOptions.CBHAttribute = "cbh";
            LCPOptions.CBHIndex = LCPOptions.ShapeTable.FindField("cbh");
            LCPOptions.CBDAttribute = "cbd";
            LCPOptions.CBDIndex = LCPOptions.ShapeTable.FindField("cbd");

            ESRI.ArcGIS.Geodatabase.IRasterDataset raster = Utils.ConvertFeatureLayerToRaster("mt_emily_stands", Utils.TempFolder, Utils.NewFidRasterName, 30);
            // As in the shapefile build above, FID is tried first and OBJECTID second.
            LCPOptions.IDIndex = LCPOptions.ShapeTable.FindField("FID");
            if (LCPOptions.IDIndex == -1)
            {
                LCPOptions.IDIndex = LCPOptions.ShapeTable.FindField("OBJECTID");
            }
            LCPOptions.StandIDRaster = raster.CreateDefaultRaster();
            RasterMask.SetupMask();
            LCPfromShapefileAgent agent = new LCPfromShapefileAgent();
            agent.BuildLCPFile();
            Utils.ClearTempFolder();
        }
    }
}
