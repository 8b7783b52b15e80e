// Stand-in for the ESRI.ArcGIS.GeoAnalyst part of ESRI ArcObjects, written for this add-in.
using System;
using System.IO;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.GeoAnalyst
{
    public enum esriRasterEnvSettingEnum { esriRasterEnvMaxOf, esriRasterEnvMinOf, esriRasterEnvValue }

    public interface IConversionOp
    {
        IGeoDataset ToRasterDataset(IGeoDataset geoDataset, string rasterFormat, IWorkspace outWorkspace, string outName);
    }

    public interface IRasterAnalysisEnvironment
    {
        void SetCellSize(esriRasterEnvSettingEnum envType, ref object cellSizeProvider);
    }

    public class RasterConversionOp : IConversionOp, IRasterAnalysisEnvironment, IRasterImportOp2
    {
        /// <summary>Makes the GRID outName of the features' OIDs at the environment's cell size (Overlay.Rasterize).</summary>
        public IGeoDataset ToRasterDataset(IGeoDataset geoDataset, string rasterFormat, IWorkspace outWorkspace, string outName)
        {
            return ((FolderWorkspace)outWorkspace).Add(outName, Overlay.Rasterize((FeatureClass)geoDataset, CellSize));
        }
        // the cell size the conversion works at, as set on the op's environment
        public double CellSize;
        public void SetCellSize(esriRasterEnvSettingEnum envType, ref object cellSizeProvider) { CellSize = Convert.ToDouble(cellSizeProvider); }

        /// <summary>Makes the GRID outName from the ASCII file (and the .prj beside it, if any).</summary>
        public IRasterDataset ImportFromASCII(string inFile, IWorkspace outWorkspace, string outName, string outFormat, bool isInteger)
        {
            string asc = AsciiGrid.Native(inFile);
            AsciiGrid g = AsciiGrid.Read(asc, Path.ChangeExtension(asc, ".prj"));
            if (isInteger) g.MakeInteger(); else g.IsInteger = false;
            return ((FolderWorkspace)outWorkspace).Add(outName, g);
        }
    }

    public class RasterConversionOpClass : RasterConversionOp { }
}
