// Stand-in for the ESRI.ArcGIS.GeoAnalyst part of ESRI ArcObjects, written for this add-in.
using System;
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
        public IGeoDataset ToRasterDataset(IGeoDataset geoDataset, string rasterFormat, IWorkspace outWorkspace, string outName) { throw new NotImplementedException(); }
        public void SetCellSize(esriRasterEnvSettingEnum envType, ref object cellSizeProvider) { throw new NotImplementedException(); }
        public IRasterDataset ImportFromASCII(string inFile, IWorkspace outWorkspace, string outName, string outFormat, bool isInteger) { throw new NotImplementedException(); }
    }

    public class RasterConversionOpClass : RasterConversionOp { }
}
