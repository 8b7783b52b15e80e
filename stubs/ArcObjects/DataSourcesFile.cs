// Stand-in for the ESRI.ArcGIS.DataSourcesFile part of ESRI ArcObjects, written for this add-in.
using System;
using System.IO;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.DataSourcesFile
{
    // a shapefile workspace is a folder of shapefiles
    [ComVisible(true), ProgId("esriDataSourcesFile.ShapefileWorkspaceFactory")]
    public class ShapefileWorkspaceFactory : IWorkspaceFactory
    {
        public IWorkspaceName Create(string parentDirectory, string Name, IPropertySet ConnectionProperties, int hWnd) { throw new NotImplementedException(); }
        public bool IsWorkspace(string fileName) { return Directory.Exists(AsciiGrid.Native(fileName)); }
        public IWorkspace OpenFromFile(string fileName, int hWnd) { return new FolderWorkspace(fileName); }
    }

    // a text workspace is a folder of comma- or tab-separated text tables
    [ComVisible(true), ProgId("esriDataSourcesFile.TextFileWorkspaceFactory")]
    public class TextFileWorkspaceFactory : IWorkspaceFactory
    {
        public IWorkspaceName Create(string parentDirectory, string Name, IPropertySet ConnectionProperties, int hWnd) { throw new NotImplementedException(); }
        public bool IsWorkspace(string fileName) { return Directory.Exists(AsciiGrid.Native(fileName)); }
        public IWorkspace OpenFromFile(string fileName, int hWnd) { return new FolderWorkspace(fileName); }
    }
}
